// Stand-in for DevExpress XtraEditors (not served here): the tile control, shown as a flow of
// buttons (one per tile, group after group), and the image slider. A left click selects the tile
// (when AllowSelectedItem) and raises its ItemClick; a right click raises the control's
// RightItemClick and leaves the selection as it is.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { Default, MiddleCenter, MiddleRight }
    public enum TileControlScrollMode { Default, ScrollButtons }
    public enum TileItemImageScaleMode { Default, Squeeze }
    public enum TileItemSize { Default, Wide }
    public enum TileControlImageToTextAlignment { None, Top }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item)
        {
            Item = item;
        }

        public TileItem Item { get; }
    }

    public class TileItemElement
    {
        public string Text { get; set; }
        public Point ImageLocation { get; set; }
        public Point TextLocation { get; set; }
    }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class TileItem
    {
        string text;
        Image image;
        TileItemSize itemSize;
        internal Action Changed;

        public TileItem()
        {
            Appearance.Changed += (s, e) => Changed?.Invoke();
            AppearanceItem.Normal.Changed += (s, e) => Changed?.Invoke();
        }

        public event TileItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(); } }
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public TileItemSize ItemSize { get { return itemSize; } set { itemSize = value; Changed?.Invoke(); } }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();

        /// <summary>The text shown: Text, or the elements' texts when Text is empty.</summary>
        internal string ShownText
        {
            get { return !string.IsNullOrEmpty(text) ? text : string.Join(Environment.NewLine, Elements.ConvertAll(e => e.Text)); }
        }

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new TileItemEventArgs(this));
        }
    }

    public class TileItemCollection : Collection<TileItem>
    {
        internal Action Changed;

        protected override void InsertItem(int index, TileItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, TileItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class TileGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public TileItemCollection Items { get; } = new TileItemCollection();
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        internal Action Changed;

        protected override void InsertItem(int index, TileGroup item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>
    /// Each tile is shown as a WinForms Button in a FlowLayoutPanel, one per tile, with a row break
    /// after each group. DevExpress TileControl draws its tiles itself.
    /// </summary>
    public class TileControl : FlowLayoutPanel
    {
        readonly Dictionary<TileItem, Button> buttons = new Dictionary<TileItem, Button>();
        TileItem selectedItem;
        int itemSize = 120;

        public TileControl()
        {
            AutoScroll = true;
            Groups.Changed = Rebuild;
        }

        public event TileItemClickEventHandler RightItemClick;

        public TileGroupCollection Groups { get; } = new TileGroupCollection();
        public int ItemSize { get { return itemSize; } set { itemSize = value; Rebuild(); } }
        /// <summary>
        /// ColumnCount, MaxId, AllowDrag and the alignment, image scale and scroll mode settings
        /// below are only stored and nothing here reads them. So tiles cannot be dragged and no
        /// scroll buttons appear, unlike DevExpress, where AllowDrag lets the user move tiles and
        /// ScrollButtons mode shows them.
        /// </summary>
        public int ColumnCount { get; set; }
        public int MaxId { get; set; }
        public bool AllowDrag { get; set; }
        public bool AllowSelectedItem { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public TileItemContentAlignment ItemImageAlignment { get; set; }
        public TileItemImageScaleMode ItemImageScaleMode { get; set; }
        public TileControlScrollMode ScrollMode { get; set; }

        public TileItem SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; foreach (var pair in buttons) Show(pair.Key, pair.Value); }
        }

        /// <summary>Makes one button per tile, group after group, each group starting a new row.</summary>
        void Rebuild()
        {
            SuspendLayout();
            foreach (Button old in buttons.Values)
                old.Dispose();
            buttons.Clear();
            Controls.Clear();
            if (selectedItem != null && !Groups.Any(g => g.Items.Contains(selectedItem)))
                selectedItem = null;
            foreach (TileGroup group in Groups)
            {
                group.Items.Changed = Rebuild;
                Button last = null;
                foreach (TileItem item in group.Items)
                {
                    TileItem current = item;
                    var button = new Button { FlatStyle = FlatStyle.Flat, UseMnemonic = false, Tag = current };
                    button.Click += (s, e) => OnTileClick(current, false);
                    button.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) OnTileClick(current, true); };
                    current.Changed = () => Show(current, button);
                    Show(current, button);
                    buttons[current] = button;
                    Controls.Add(button);
                    last = button;
                }
                if (last != null)
                    SetFlowBreak(last, true);
            }
            ResumeLayout();
        }

        void Show(TileItem item, Button button)
        {
            button.Text = item.ShownText;
            button.Image = item.Image;
            button.TextImageRelation = item.ImageToTextAlignment == TileControlImageToTextAlignment.Top ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            button.TextAlign = item.TextAlignment == TileItemContentAlignment.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            button.Size = new Size(item.ItemSize == TileItemSize.Wide ? itemSize * 2 + 8 : itemSize, itemSize);
            Color back = !item.Appearance.BackColor.IsEmpty ? item.Appearance.BackColor : item.AppearanceItem.Normal.BackColor;
            button.BackColor = back.IsEmpty ? SystemColors.Highlight : back;
            // The text is always white and no appearance's ForeColor is read, whereas DevExpress
            // takes a tile's text colour from its appearance settings.
            button.ForeColor = Color.White;
            button.FlatAppearance.BorderSize = item == selectedItem ? 3 : 1;
        }

        void OnTileClick(TileItem item, bool right)
        {
            if (AllowSelectedItem && !right)
                SelectedItem = item;
            if (right)
                RightItemClick?.Invoke(this, new TileItemEventArgs(item));
            else
                item.RaiseItemClick();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Shows one of its images at a time; a click moves to the next.</summary>
    public class ImageSlider : PictureBox
    {
        int currentImageIndex;

        public ImageSlider()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Click += (s, e) => { if (Images.Count > 0) CurrentImageIndex = (currentImageIndex + 1) % Images.Count; };
            Images.CollectionChanged += (s, e) => CurrentImageIndex = currentImageIndex;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// BorderStyle is only stored and hides PictureBox.BorderStyle, so no border is drawn
        /// whatever value is set, unlike DevExpress ImageSlider, which draws the chosen border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public ObservableCollection<Image> Images { get; } = new ObservableCollection<Image>();

        public int CurrentImageIndex
        {
            get { return currentImageIndex; }
            set { currentImageIndex = value; Image = value >= 0 && value < Images.Count ? Images[value] : null; }
        }
    }
}
