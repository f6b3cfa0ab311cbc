// Stand-in for DevExpress (not served here): appearance, format, image and tooltip types of
// DevExpress.Utils. Appearances keep their values and say when they change; controls apply the
// colours and font that are set, nothing is skinned.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum SvgImageColorizationMode { Default, None, Full }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Setting an alignment or word wrap here leaves Options.UseTextOptions unchanged, unlike
        /// DevExpress, where changing a text option turns that flag on.
        /// </summary>
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; owner.OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
    }

    /// <summary>Font, colours and text options of one element. Values left unset stay empty/null.</summary>
    public partial class AppearanceObject
    {
        Font font;
        Color foreColor, backColor, backColor2, borderColor;
        LinearGradientMode gradientMode;

        public AppearanceObject()
        {
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        /// <summary>
        /// Setting Font, ForeColor, BackColor or BorderColor here leaves the matching Options flag
        /// unchanged, unlike DevExpress, where such a setter turns on UseFont, UseForeColor,
        /// UseBackColor or UseBorderColor; ApplyTo in this stub reads the values without looking at
        /// the flags.
        /// </summary>
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the font and colours that are set on a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }

        internal ContentAlignment Align(ContentAlignment fallback)
        {
            if (TextOptions.HAlignment == HorzAlignment.Default && TextOptions.VAlignment == VertAlignment.Default)
                return fallback;
            int column = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>How a value is turned into text: "c2", "N2", "dd/MM/yyyy" and the like.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                if (value is IFormattable formattable)
                    return FormatString.Contains("{") ? string.Format(FormatString, value) : formattable.ToString(FormatString, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class SuperToolTip
    {
    }

    /// <summary>Image, its place and its alignment on a control, button or caption.</summary>
    public class ImageOptions
    {
        Image image;
        public event EventHandler Changed;

        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
        public XtraEditors.ImageLocation Location { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
    }

    /// <summary>Images kept by key, as a designer's image list.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            Images.Insert(Math.Min(index, Images.Count), image);
            Images.SetKeyName(index, name);
        }

        public void InsertGalleryImage(string name, string galleryPath, Image image, int index)
        {
            InsertImage(image, name, null, index);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ImageCollectionImages : Collection<Image>
    {
        readonly Collection<string> keys = new Collection<string>();

        public void SetKeyName(int index, string name)
        {
            while (keys.Count < Count)
                keys.Add(null);
            if (index >= 0 && index < keys.Count)
                keys[index] = name;
        }

        public Image this[string key]
        {
            get { int i = keys.IndexOf(key); return i < 0 || i >= Count ? null : this[i]; }
        }
    }

    /// <summary>The serialized images of a designer's image list; its images are not read here.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }
}

namespace DevExpress.Images
{
    /// <summary>DevExpress's image gallery is not here: every gallery path gives a blank image.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string path)
        {
            return new Bitmap(16, 16);
        }
    }
}
