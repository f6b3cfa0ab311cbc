// Stand-in for DevExpress XtraLayout (not served here): a layout control that places each item's
// control at the item's designed Location and Size (inside its groups), left of it the item's
// caption in TextSize. As DevExpress's layout, the items stretch or shrink sideways to the width
// the control is given (the designed root width is fitted to its client width); docked at a side, the
// control is no wider than its parent, so nothing scrolls sideways. Hidden items (Visibility Never,
// HiddenItems, collapsed groups) hide their controls; the others keep their designed rows
// (nothing reflows).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeItem { UseParentOptions, CustomSize }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        Point location;
        Size size;
        LayoutVisibility visibility;
        bool textVisible = true;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        /// <summary>
        /// MinSize and MaxSize are only stored here, and item sizes come from Size fitted to the
        /// width. DevExpress keeps items within them when SizeConstraintsType is Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Point Location { get { return location; } set { location = value; Changed(); } }
        public Size Size { get { return size; } set { size = value; Changed(); } }
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; Changed(); } }

        /// <summary>The group that holds the item (null for the root).</summary>
        internal LayoutControlGroup Parent { get; set; }

        /// <summary>The layout control whose Root (directly or through groups) holds the item.</summary>
        internal LayoutControl Owner
        {
            get { return Parent != null ? Parent.Owner : OwnerOfRoot; }
        }

        internal LayoutControl OwnerOfRoot { get; set; }

        protected void Changed()
        {
            Owner?.Relayout();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        bool enabled = true;
        internal bool? shown;

        public Control Control { get { return control; } set { control = value; shown = null; Changed(); } }
        public ContentAlignment ControlAlignment { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public TextAlignModeItem TextAlignMode { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (control != null) control.Enabled = value; }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>
    /// This stub draws nothing for a separator, where DevExpress draws a line.
    /// </summary>
    public class SimpleSeparator : BaseLayoutItem
    {
    }

    public class LayoutItemTextOptions
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = group;
            group.Owner?.Relayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            group.Owner?.Relayout();
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        bool expanded = true, groupBordersVisible = true;

        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        public LayoutItemTextOptions OptionsItemText { get; } = new LayoutItemTextOptions();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// This stub never draws an expand button, whatever this is set to. DevExpress shows one in
        /// the group caption when it is true.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; Changed(); } }

        /// <summary>Height of the caption bar of a group drawn with borders.</summary>
        internal int CaptionHeight(Font font)
        {
            return GroupBordersVisible ? (TextVisible ? font.Height + 8 : 4) : 0;
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool AllowHotTrack { get; set; }
        public bool HighlightFocusedItem { get; set; }
    }

    public class LayoutHiddenItemCollection : Collection<BaseLayoutItem>
    {
        internal Action Changed;

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
    }

    public class LayoutControl : Panel, IStyleController, ISupportInitialize
    {
        LayoutControlGroup root;
        int initCount, designedWidth;
        float fit = 1;

        public LayoutControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            HiddenItems.Changed = Relayout;
            designedWidth = Width;
        }

        public LayoutHiddenItemCollection HiddenItems { get; } = new LayoutHiddenItemCollection();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null)
                    root.OwnerOfRoot = null;
                root = value;
                if (root != null)
                    root.OwnerOfRoot = this;
                Relayout();
            }
        }

        internal void Relayout()
        {
            if (initCount > 0)
                return;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root != null && initCount == 0)
            {
                // Under Mono the client size takes in the vertical scroll bar.
                int width = ClientSize.Width - (VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);
                fit = root.Size.Width > 0 ? (float)width / root.Size.Width : 1;
                Arrange(root, AutoScrollPosition, true);
            }
        }

        /// <summary>Docked at a side, the control takes its designed width, but no more than its parent's.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if ((specified & BoundsSpecified.Width) != 0)
                designedWidth = width;
            if ((Dock == DockStyle.Left || Dock == DockStyle.Right) && Parent != null && Parent.ClientSize.Width > 0)
                width = Math.Min(designedWidth, Parent.ClientSize.Width);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>A designed x (or right edge) fitted to the width given.</summary>
        int Fit(int x)
        {
            return (int)Math.Round(x * fit);
        }

        bool IsShown(BaseLayoutItem item, bool parentShown)
        {
            return parentShown && item.Visibility == LayoutVisibility.Always && !HiddenItems.Contains(item);
        }

        /// <summary>The place of a group's items: inside its borders, caption and padding.</summary>
        Point Inner(LayoutControlGroup group, Point origin)
        {
            return new Point(origin.X + Fit(group.Location.X) + group.Padding.Left + (group.GroupBordersVisible ? 2 : 0),
                origin.Y + group.Location.Y + group.Padding.Top + group.CaptionHeight(Font));
        }

        void Arrange(LayoutControlGroup group, Point origin, bool shown)
        {
            shown = IsShown(group, shown);
            Point inner = Inner(group, origin);
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup child)
                    Arrange(child, inner, shown && group.Expanded);
                else if (item is LayoutControlItem controlItem && controlItem.Control != null)
                    Place(controlItem, inner, IsShown(item, shown && group.Expanded));
            }
        }

        void Place(LayoutControlItem item, Point origin, bool shown)
        {
            Control control = item.Control;
            if (control.Parent != this)
                Controls.Add(control);
            var bounds = new Rectangle(origin.X + Fit(item.Location.X), origin.Y + item.Location.Y, Fit(item.Location.X + item.Size.Width) - Fit(item.Location.X), item.Size.Height);
            int left = bounds.X + 2 + (item.TextVisible ? CaptionWidth(item) + item.TextToControlDistance : 0);
            control.Bounds = new Rectangle(left, bounds.Y + 2, Math.Max(1, bounds.Right - 2 - left), Math.Max(1, bounds.Height - 4));
            if (item.shown != shown)
            {
                item.shown = shown;
                control.Visible = shown;
            }
        }

        int CaptionWidth(LayoutControlItem item)
        {
            if (item.TextSize.Width > 0)
                return item.TextSize.Width;
            return TextRenderer.MeasureText(item.Text, CaptionFont(item)).Width;
        }

        Font CaptionFont(BaseLayoutItem item)
        {
            for (BaseLayoutItem current = item; current != null; current = current.Parent)
                if (current.AppearanceItemCaption.Font != null)
                    return current.AppearanceItemCaption.Font;
            return Font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null)
                PaintGroup(e.Graphics, root, AutoScrollPosition, true);
        }

        /// <summary>Draws group borders and captions and the items' captions.</summary>
        void PaintGroup(Graphics graphics, LayoutControlGroup group, Point origin, bool shown)
        {
            shown = IsShown(group, shown);
            if (!shown)
                return;
            var bounds = new Rectangle(origin.X + Fit(group.Location.X), origin.Y + group.Location.Y, Fit(group.Location.X + group.Size.Width) - Fit(group.Location.X), group.Size.Height);
            if (group.GroupBordersVisible && group != root)
            {
                ControlPaint.DrawBorder(graphics, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                // This stub draws the group caption in the AppearanceItemCaption font found up the
                // groups. DevExpress draws it with AppearanceGroup.
                if (group.TextVisible)
                    TextRenderer.DrawText(graphics, group.Text, CaptionFont(group), new Rectangle(bounds.X + 4, bounds.Y + 2, bounds.Width - 8, group.CaptionHeight(Font) - 2), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            if (!group.Expanded)
                return;
            Point inner = Inner(group, origin);
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup child)
                    PaintGroup(graphics, child, inner, shown);
                else if (item is LayoutControlItem controlItem && controlItem.TextVisible && IsShown(item, shown) && controlItem.Control != null)
                {
                    var caption = new Rectangle(inner.X + Fit(item.Location.X) + 2, inner.Y + item.Location.Y, CaptionWidth(controlItem), item.Size.Height);
                    TextRenderer.DrawText(graphics, item.Text, CaptionFont(item), caption, controlItem.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                Relayout();
        }
    }
}
