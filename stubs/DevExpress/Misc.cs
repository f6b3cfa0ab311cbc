// Stand-in for DevExpress (not served here): the wait-form manager, the error provider, behaviors
// (smart paste), the gauge components of the main window and the namespaces the program imports
// without naming a type from them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows the given wait form (or a plain "Please wait" window) over its owner, on the UI thread.</summary>
    public class SplashScreenManager : Component
    {
        readonly Control owner;
        readonly Type splashFormType;
        Form waitForm;

        public SplashScreenManager(Control owner, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.owner = owner;
            this.splashFormType = splashFormType;
        }

        public SplashScreenManager(Control owner, Type splashFormType, bool useFadeIn, bool useFadeOut, Type parentType)
            : this(owner, splashFormType, useFadeIn, useFadeOut)
        {
        }

        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible { get { return waitForm != null && waitForm.Visible; } }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible)
                throw new InvalidOperationException("The wait form is already shown.");
            waitForm = CreateWaitForm();
            waitForm.StartPosition = FormStartPosition.CenterParent;
            waitForm.ShowInTaskbar = false;
            waitForm.Show(owner?.FindForm());
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            waitForm?.Close();
            waitForm?.Dispose();
            waitForm = null;
        }

        Form CreateWaitForm()
        {
            if (splashFormType != null && typeof(Form).IsAssignableFrom(splashFormType))
                return (Form)Activator.CreateInstance(splashFormType);
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ControlBox = false, Size = new Size(240, 90), Text = "" };
            form.Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            return form;
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
        public Control Target { get; internal set; }
    }

    /// <summary>Attaches behaviors to controls and keeps them.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        readonly List<Behavior> behaviors = new List<Behavior>();

        public BehaviorManager()
        {
        }

        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        public void Attach<T>(Control target, Action<T> setup, params object[] args) where T : Behavior, new()
        {
            var behavior = new T { Target = target };
            setup?.Invoke(behavior);
            behaviors.Add(behavior);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.AIIntegration.WinForms
{
    /// <summary>What a form field (a layout item or control) holds, told to the AI that fills the form.</summary>
    public class AIItemDescription
    {
        public AIItemDescription(object item, string description)
        {
            Item = item;
            Description = description;
        }

        public object Item { get; }
        public string Description { get; }
    }

    public class SmartPasteBehaviorProperties
    {
        public DefaultBoolean ProcessClipboardImage { get; set; }
        public string PromptAugmentation { get; set; }
        public List<AIItemDescription> ItemDescriptions { get; } = new List<AIItemDescription>();

        /// <summary>Layout items or controls that pasting never fills.</summary>
        public List<object> ExcludedItems { get; } = new List<object>();
    }

    /// <summary>Keeps its settings; no AI service is registered here, so pasting fills nothing.</summary>
    public class SmartPasteBehavior : Utils.Behaviors.Behavior
    {
        public SmartPasteBehaviorProperties Properties { get; } = new SmartPasteBehaviorProperties();
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    public class LabelComponent : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    public class DigitalBackgroundLayerComponent : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Linear
{
    public class LinearScaleComponent : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LinearScaleBackgroundLayerComponent : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LinearScaleLevelComponent : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

// Namespaces imported by the program with no type named from them: an internal marker each.
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Office.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010 { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.XtraLayout.Resizing { internal static class NamespaceMarker { } }
