/*
 * Hosts an embedded web browser that signs in to the Global Blue web application and passes the
 * issuing events its page raises back to the caller. The constructor validates its inputs, stores
 * the issue model in the shared IssuingDetails, checks the browser-emulation registry values and
 * opens the client's web URL behind a loading label. The first completed page, skipping
 * about:blank, triggers LoadGlobalBlueForm. That method fills IssuingDetails, fetches a session
 * token and POSTs the auto-login form to the integra endpoint, and the next completed page reveals
 * the browser. Page script calls JSB_SendEvent, injected on every navigation, which reaches
 * ReceiveEvent and then the caller's handler.
 */
using System;
using System.Reflection;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using BbcCore;
using BbcCore.TaxFree;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;


namespace NorvoVik.TaxFree
{
    [ComVisible(true)]
    public partial class GlobalBlueForm : Form
    {
        readonly string invoiceNumber;
        readonly string language = "en-gb";

        /// <summary>
        /// Set only by the three-argument constructor; the parameterless one leaves both null, and
        /// the load and event paths below dereference them.
        /// </summary>
        readonly GlobalBlueClient globalBlueClient;
        readonly GlobalBlueResponseHandler globalBlueResponseHandler;

        public GlobalBlueForm()
        {
            InitializeComponent();
            // Exposes this form's public methods, ReceiveEvent among them, to page script as
            // window.external; the ComVisible attribute on the class lets the browser reach them.
            wbGlobalBluePage.ObjectForScripting = this;
        }

        public GlobalBlueForm(string issueModel, GlobalBlueClient globalBlueClient, GlobalBlueResponseHandler globalBlueResponseHandler) : this()
        {
            if (globalBlueClient == null)
            {
                throw new ArgumentNullException("Global client null error!");
            }
            if (globalBlueResponseHandler == null)
            {
                throw new ArgumentNullException("Internal delegate error!");
            }
            if (string.IsNullOrEmpty(issueModel))
            {
                throw new ArgumentNullException("Issue model null error!");
            }

            this.globalBlueClient = globalBlueClient;
            this.globalBlueResponseHandler = globalBlueResponseHandler;

            // Kept in the process-wide IssuingDetails rather than in a field;
            // PrepareAutoLoginContent reads it back when the login POST is built.
            IssuingDetails.IssueModel = issueModel;

            try
            {
                // Must finish before any navigation: it checks, and if needed writes, the
                // emulation values for this executable's file name, e.g. an assembly named Pos
                // gives Pos.exe. Any failure is rethrown carrying only the message, so
                // construction fails and no page loads.
                SetIE11KeyforWebBrowserControl(Assembly.GetExecutingAssembly().GetName().Name + ".exe");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            // The label covers the view until IssuingPageLoadCompleted swaps it for the browser,
            // so the first page and the login POST stay hidden.
            lbLoading.Show();
            wbGlobalBluePage.Hide();

            // Subscribed before Navigate so the first completion is not missed; the handler
            // unsubscribes itself after one real page.
            wbGlobalBluePage.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(InitialDocumentLoadCompleted);
            wbGlobalBluePage.Navigate(new Uri(globalBlueClient.WebUrl));
        }

        public void InitialDocumentLoadCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Completions for about:blank return early and leave the handler subscribed, so only
            // the first real page starts the login.
            if (sender is WebBrowser && ((WebBrowser)sender).Url == new Uri("about:blank"))
            {
                return;
            }

            // The localStorage clear is queued on the current thread's dispatcher instead of
            // running inline, and any script error is swallowed; the login below goes ahead either
            // way.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
            {
                try
                {
                    _ = wbGlobalBluePage.Document.InvokeScript("eval", new object[] { "window.localStorage.clear();" });
                }
                catch (System.Exception)
                {
                }
            }));
            // Removed before LoadGlobalBlueForm starts the POST navigation; otherwise completion
            // of the posted page would run this handler again and send a second login.
            wbGlobalBluePage.DocumentCompleted -= InitialDocumentLoadCompleted;
            LoadGlobalBlueForm();
        }

        public void IssuingPageLoadCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Stays subscribed after it fires, so later completions only repeat this show and
            // hide.
            lbLoading.Hide();
            wbGlobalBluePage.Show();
        }
        public void LoadGlobalBlueForm()
        {
            IssuingDetails.Username = globalBlueClient.Username;
            IssuingDetails.Password = globalBlueClient.Password;
            IssuingDetails.ApiURL = globalBlueClient.ApiUrl;
            IssuingDetails.IntegraWebUrl = globalBlueClient.WebUrl;
            IssuingDetails.Language = language;
            // The login POST reads all of these from IssuingDetails; GetToken is called on each
            // load, and its token becomes the sessiontoken field.
            IssuingDetails.SessionToken = globalBlueClient.GetToken();

            // Subscribed before LoadIC2 navigates, so completion of the posted page is what
            // reveals the browser.
            wbGlobalBluePage.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(IssuingPageLoadCompleted);
            LoadIC2();
        }

        /// <summary>
        /// Called from page script through window.external with the JSON text built by
        /// JSB_SendEvent; it must stay public for COM interop to see it.
        /// </summary>
        public void ReceiveEvent(string data)
        {
            OnReceivedEvent(data);
        }
        private void wbGlobalBluePage_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Defined again after every navigation because each new document starts without it;
            // page code calls JSB_SendEvent(obj), and obj arrives in ReceiveEvent as stringified
            // JSON.
            ExecJavaScript("function JSB_SendEvent(data){window.external.ReceiveEvent(JSON.stringify(data));}");
        }

        private void ExecJavaScript(string jsCode)
        {
            // Evaluation is queued on the dispatcher, so it runs after the current handler
            // returns; a failure, such as a missing Document, is logged and not rethrown.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
            {
                try
                {
                    _ = wbGlobalBluePage.Document.InvokeScript("eval", new object[] { jsCode });
                }
                catch (System.Exception ex) {
                    LogHandling.LogMessageToDisk(ex.Message);
                }
            }));
        }

        private void LoadIC2()
        {
            var url = IssuingDetails.IntegraWebUrl;
            var content = PrepareAutoLoginContent();

            // Append/check on slash at the end of the URL
            url += url.EndsWith("/") ? "integra" : "/integra";

            // Perform the POST request and direct the navigate object to resulting HTML
            PostForm(url, content);
        }

        private void OnReceivedEvent(string rawJson)
        {
            // Invoke is synchronous, so the page's script call waits until the caller's handler,
            // which may set this form's DialogResult, has returned.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() =>
                globalBlueResponseHandler(rawJson));
        }
        private void PostForm(string url, IEnumerable<KeyValuePair<string, string>> content)
        {
            // Pairs are joined as key=value separated by &, e.g. action=issue&application=integra.
            // Values are appended as given, so any that needs escaping must arrive already
            // escaped, as issuemodel does; an empty set gives an empty body.
            StringBuilder encodedParameters = new StringBuilder();
            byte[] postData;

            foreach (KeyValuePair<string, string> pair in content)
            {
                if (encodedParameters.Length > 0)
                {
                    _ = encodedParameters.Append("&");
                }

                _ = encodedParameters.Append(pair.Key).Append("=").Append(pair.Value);
            }

            LogHandling.LogMessageToDisk("POST " + url);

            postData = Encoding.UTF8.GetBytes(encodedParameters.ToString());
            // Navigating with post data makes the control send a POST with the form-encoded header
            // and render the response in place, so the resulting page raises DocumentCompleted
            // like any other navigation.
            wbGlobalBluePage.Navigate(new Uri(url), string.Empty, postData, "Content-Type: application/x-www-form-urlencoded");
        }

        private Dictionary<string, string> PrepareAutoLoginContent()
        {
            // Create the content for the POST request.
            var content = new Dictionary<string, string>()
            {
                { "sessiontoken", IssuingDetails.SessionToken },
                { "action", "issue" },
                { "application", "integra" },
                { "language", IssuingDetails.Language },
                { "shellmode" , "true" },
                { "version", "1.0" }
            };

            // The issue model is sanitized and logged in that form, then percent-encoded because
            // PostForm joins values without escaping; e.g. an & inside the JSON becomes %26 and
            // cannot split the body.
            string sanitizedIssueModel = JsonUtilities.BasicIssueModelBuilder.SanitizeIssueModelJSON(IssuingDetails.IssueModel);
            LogHandling.LogMessageToDisk("JSON ISSUE Model: " + sanitizedIssueModel);
            sanitizedIssueModel = Uri.EscapeDataString(sanitizedIssueModel);
            content.Add("issuemodel", sanitizedIssueModel);
            return content;
        }

        private void SetIE11KeyforWebBrowserControl(string appName)
        {
            // Both branches name the same feature key; on a 64-bit OS the Wow6432Node path is
            // used. The key is opened read-only, so any write goes through the elevated cmd.exe
            // below.
            string FEATURE_BROWSER_EMULATION = "";
            string APP_NAME = appName;
            Microsoft.Win32.RegistryKey Key = null;
            System.Diagnostics.Process p = new System.Diagnostics.Process();

            try
            {
                if (Environment.Is64BitOperatingSystem)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", false);
                    FEATURE_BROWSER_EMULATION = "SOFTWARE\\Wow6432Node\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION";
                }
                else
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", false);
                    FEATURE_BROWSER_EMULATION = "SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION";
                }

                // A missing key is fatal because the values can be neither read nor compared, and
                // the user is told to run as Administrator.
                if (Key == null)
                    throw new Exception("ERROR! Could not activate Feature Browser emulation required by Global Blue! Please run IPOS as Administrator and retry.");

                string featureControl = Convert.ToString(Key.GetValue(APP_NAME));
                string executableEmulation = Convert.ToString(Key.GetValue("I1.IC2.Shell.exe"));

                // The early return needs both the host executable and I1.IC2.Shell.exe to hold
                // 11001; any other pair, including a missing value that Convert.ToString turns
                // into an empty string, leads to the elevated write.
                if (featureControl == "11001" && executableEmulation == "11001")
                {
                    Key.Close();
                    return;
                }
                else
                {
                    // The runas verb with UseShellExecute requests elevation, and a declined
                    // prompt makes Start throw, which the catch below rethrows. Piping y into each
                    // REG ADD overwrites an existing value without prompting, writing 11001 as
                    // REG_DWORD for I1.IC2.Shell.exe and for appName.
                    p.StartInfo = new System.Diagnostics.ProcessStartInfo
                    {
                        Arguments = "start /C echo y | REG ADD \"HKLM\\" + FEATURE_BROWSER_EMULATION + "\" /v I1.IC2.Shell.exe /t REG_DWORD /d 11001 " +
                                    "& echo y | REG ADD \"HKLM\\" + FEATURE_BROWSER_EMULATION + "\" /v " + APP_NAME + " /t REG_DWORD /d 11001",
                        CreateNoWindow = true,
                        FileName = "cmd.exe",
                        UseShellExecute = true,
                        Verb = "runas",
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden
                    };

                    p.Start();
                    p.WaitForExit();

                    // Read again through the same key after the process exits; if either value
                    // still differs, the method fails with the same message as a missing key.
                    featureControl = Convert.ToString(Key.GetValue(APP_NAME));
                    executableEmulation = Convert.ToString(Key.GetValue("I1.IC2.Shell.exe"));

                    if (featureControl != "11001" || executableEmulation != "11001")
                        throw new Exception("ERROR! Could not activate Feature Browser emulation required by Global Blue! Please run IPOS as Administrator and retry.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Releases the key on every path out of the method, including after exceptions.
                if (Key != null)
                {
                    Key.Close();
                }
            }
        }

        private void GlobalBlueForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a result other than OK prompts. HandleIssuingResponse in TaxFreeBuilder sets OK
            // when the PDF arrives, which closes the dialog with no question. Yes records Cancel
            // and lets the close go ahead, while No sets e.Cancel and keeps the form open.
            if (this.DialogResult != DialogResult.OK)
            {
                var dialogResult = Messages.ShowCustomMessageQuestionYesNo(NorvoVik.Properties.Resources.GeneralConfirmationMessage, NorvoVik.Properties.Resources.GeneralYes, NorvoVik.Properties.Resources.GeneralNo);

                if (dialogResult == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
