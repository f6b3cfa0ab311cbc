// Stand-in for DevExpress (not served here): the skin, look-and-feel and report settings that the
// program's start configures. Skins are not drawn; the calls keep their values so they can be read.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace DevExpress.XtraReports.UI
{
    public enum DataBindingMode { Bindings, Expressions, ExpressionsAdvanced }
}

namespace DevExpress.XtraReports.Configuration
{
    public class UserDesignerOptions
    {
        public DevExpress.XtraReports.UI.DataBindingMode DataBindingMode { get; set; } = DevExpress.XtraReports.UI.DataBindingMode.Expressions;
    }

    public class Settings
    {
        public static Settings Default { get; } = new Settings();
        public bool AllowCodeDomLayoutDeserialization { get; set; }
        public UserDesignerOptions UserDesignerOptions { get; } = new UserDesignerOptions();
    }
}

namespace DevExpress.Utils
{
    public static class DeserializationSettings
    {
        static readonly List<Assembly> trusted = new List<Assembly>();
        public static IReadOnlyList<Assembly> TrustedAssemblies { get { return trusted; } }

        public static void RegisterTrustedAssembly(Assembly assembly)
        {
            if (!trusted.Contains(assembly))
                trusted.Add(assembly);
        }
    }

    public partial class AppearanceObject
    {
        static Font defaultFont = System.Windows.Forms.Control.DefaultFont;
        public static Font DefaultFont { get { return defaultFont; } set { defaultFont = value; } }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
            DevExpress.Skins.SkinManager.Default.AddSkins("Foggy", "Office 2019 Colorful", "The Bezier");
        }
    }

    /// <summary>The program's own skin project: its assembly is registered with the skin manager.</summary>
    public class OfficeBlackProject
    {
    }
}

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public static bool FormSkinsEnabled { get; private set; }
        readonly List<string> skins = new List<string> { "DevExpress Style" };
        readonly List<Assembly> assemblies = new List<Assembly>();

        internal IReadOnlyList<string> SkinNames { get { return skins; } }

        internal void AddSkins(params string[] names)
        {
            foreach (string name in names)
                if (!skins.Contains(name))
                    skins.Add(name);
        }

        public void RegisterAssembly(Assembly assembly)
        {
            if (!assemblies.Contains(assembly))
                assemblies.Add(assembly);
        }

        /// <summary>Returns the name when that skin is registered, else the default skin's name.</summary>
        public string GetValidSkinName(string name)
        {
            return skins.Contains(name) ? name : skins[0];
        }

        public static void EnableFormSkins()
        {
            FormSkinsEnabled = true;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat }

    /// <summary>The application's look and feel (Default) and each control's own one.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}
