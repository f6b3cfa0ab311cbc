/*
 * Starts the application by setting report and deserialization options, routing unhandled
 * exceptions to ErrorHandling, applying the skin and default font, and then showing the login
 * dialog. Only a successful login yields a start form, which Application.Run keeps alive as the
 * main window until it closes. A cancelled login or a startup exception ends Main without a
 * message loop.
 */
using System;
using BbcCore;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.UI;
using Settings = DevExpress.XtraReports.Configuration.Settings;

namespace NorvoVik
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Report layouts stored in the CodeDom format run the code they hold, so they stay refused.
            Settings.Default.AllowCodeDomLayoutDeserialization = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DeploymentShortcutHelper.EnsureSyncClientShortcut();
            // Types from these two data-set assemblies are allowed when report data sources are
            // deserialized.
            DeserializationSettings.RegisterTrustedAssembly(typeof(BbcCore.DataSources.InvoicingDataSet).Assembly);
            DeserializationSettings.RegisterTrustedAssembly(typeof(BackOffice.DataSources.InvoicingDataSet).Assembly);
            // CatchException sends UI-thread exceptions to ThreadException instead of ending the
            // process, while exceptions on other threads reach only the AppDomain handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            BonusSkins.Register();
            Settings.Default.UserDesignerOptions.DataBindingMode = DataBindingMode.Bindings;

            SkinManager.Default.RegisterAssembly(typeof(OfficeBlackProject).Assembly);
            // GetValidSkinName returns a registered skin name, so the style set below is valid
            // even if the requested skin is absent.
            string skin = SkinManager.Default.GetValidSkinName("Foggy");

            UserLookAndFeel.Default.SetSkinStyle(skin);
            SkinManager.EnableFormSkins();
            // Only the font family changes, and the current default size is kept.
            AppearanceObject.DefaultFont = new System.Drawing.Font("Segoe UI", AppearanceObject.DefaultFont.Size);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            XtraForm startForm = null;
            try
            {
                // Stored connection strings are applied before the login form opens, so the login
                // uses them.
                DatabaseConnectionForm.ApplyUserDefinedConnectionStrings();
                using (LoginForm loginForm = new LoginForm(true))
                {
                    if (loginForm.ShowDialog() == DialogResult.OK)
                        startForm = loginForm.StartForm;
                    else
                    {
                        Application.Exit();
                        return;
                    }

                }

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            if (startForm != null)
                Application.Run(startForm);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so its text is wrapped in a new Exception for
            // the shared handler.
            ErrorHandling.HandleException(new Exception(e.ExceptionObject.ToString()));
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ErrorHandling.HandleException(e.Exception);
        }
    }
}
