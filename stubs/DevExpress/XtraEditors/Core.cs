// Stand-in for DevExpress XtraEditors (not served here): the base form and user control, label,
// buttons, panels, group and split containers and the message box, each on the matching WinForms
// control. Appearances set on them are applied as plain font and colours.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, TopCenter }

    /// <summary>What an editor's StyleController can be (the layout control here).</summary>
    public interface IStyleController
    {
    }

    public class FormIconOptions
    {
        readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon { get { return form.Icon; } set { form.Icon = value; } }
        /// <summary>
        /// Image is only stored here and never reaches the form. In DevExpress, an XtraForm shows
        /// IconOptions.Image as its window icon.
        /// </summary>
        public Image Image { get; set; }
    }

    public partial class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl
    {
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    static class ImagePlacement
    {
        /// <summary>Where an image sits on a button or label for the given DevExpress setting.</summary>
        public static ContentAlignment Of(ImageLocation location, ImageAlignToText toText, ContentAlignment fallback)
        {
            switch (location)
            {
                case ImageLocation.MiddleCenter: return ContentAlignment.MiddleCenter;
                case ImageLocation.MiddleLeft: return ContentAlignment.MiddleLeft;
                case ImageLocation.TopCenter: return ContentAlignment.TopCenter;
            }
            switch (toText)
            {
                case ImageAlignToText.LeftTop: return ContentAlignment.TopLeft;
                case ImageAlignToText.LeftCenter: return ContentAlignment.MiddleLeft;
            }
            return fallback;
        }
    }

    public partial class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        ImageAlignToText imageAlignToText;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); TextAlign = Appearance.Align(ContentAlignment.TopLeft); };
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; ImageAlign = ImagePlacement.Of(ImageLocation.Default, imageAlignToText, ImageOptions.Alignment); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// LineStyle and LineVisible are only stored here and draw nothing. The DevExpress label
        /// draws a line beside its text when LineVisible is set.
        /// </summary>
        public DashStyle LineStyle { get; set; }
        public bool LineVisible { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        public ImageAlignToText ImageAlignToText
        {
            get { return imageAlignToText; }
            set { imageAlignToText = value; ImageAlign = ImagePlacement.Of(ImageLocation.Default, value, ImageAlign); }
        }
    }

    public partial class SimpleButton : Button
    {
        ImageLocation imageLocation;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += (s, e) => PlaceImage();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// ButtonStyle, StyleController and ToolTip are only stored and change nothing in this
        /// stub. On the DevExpress button, they set the border look, apply the controller's
        /// appearance and show a tool tip on hover.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get; set; }

        /// <summary>False: a click leaves the focus where it is (a keypad's key, say, in the editor it types into).</summary>
        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>Clicks the button when it is shown and enabled, one that takes no focus too.</summary>
        public new void PerformClick()
        {
            if (Visible && Enabled)
                OnClick(System.EventArgs.Empty);
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set { imageLocation = value; PlaceImage(); }
        }

        /// <summary>Shows ImageOptions.Image; by default left of the text, else where ImageLocation says.</summary>
        void PlaceImage()
        {
            if (ImageOptions.Image != null)
                Image = ImageOptions.Image;
            ImageAlign = ImagePlacement.Of(imageLocation == ImageLocation.Default ? ImageOptions.Location : imageLocation, ImageOptions.ImageToTextAlignment, ContentAlignment.MiddleLeft);
            TextImageRelation = ImageAlign == ContentAlignment.MiddleLeft || ImageAlign == ContentAlignment.TopLeft ? TextImageRelation.ImageBeforeText
                : ImageAlign == ContentAlignment.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
        }
    }

    /// <summary>A button that stays pressed: a check box drawn as a button.</summary>
    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            ImageOptions.Changed += (s, e) => Image = ImageOptions.Image;
        }

        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public BorderStyles ButtonStyle { get; set; }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel with a caption: a group box whose caption can be hidden.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        string caption = "";
        bool showCaption = true;

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; base.Text = value ? caption : ""; }
        }

        public override string Text
        {
            get { return caption; }
            set { caption = value ?? ""; base.Text = showCaption ? caption : ""; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SplitContainerControl : SplitContainer
    {
    }

    public static partial class XtraMessageBox
    {
        /// <summary>
        /// Both overloads show the plain WinForms message box. DevExpress shows its own skinned
        /// dialog instead.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, Office2003, Style3D }
}
