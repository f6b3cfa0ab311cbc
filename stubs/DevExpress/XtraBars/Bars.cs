// Stand-in for DevExpress XtraBars (not served here): a bar manager whose bars are WinForms tool
// strips on its form (a bottom bar is a status strip). Each bar item is one tool strip item that
// shows its Caption, hides for Visibility Never and raises ItemClick (and CheckedChanged).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarDockStyle { Top, Bottom }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public abstract class BarItem : Component
    {
        string caption = "";
        BarItemVisibility visibility;
        ToolStripItem stripItem;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; if (stripItem != null) stripItem.Text = caption; } }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; if (stripItem != null) stripItem.Visible = value == BarItemVisibility.Always; }
        }

        /// <summary>The tool strip item that shows this bar item.</summary>
        internal ToolStripItem StripItem
        {
            get
            {
                if (stripItem == null)
                {
                    stripItem = CreateStripItem();
                    stripItem.Text = caption;
                    stripItem.Visible = visibility == BarItemVisibility.Always;
                    stripItem.Click += (s, e) => OnClick();
                }
                return stripItem;
            }
        }

        internal abstract ToolStripItem CreateStripItem();

        internal virtual void OnClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateStripItem()
        {
            return new ToolStripButton();
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateStripItem()
        {
            return new ToolStripLabel();
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                ((ToolStripButton)StripItem).Checked = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal override ToolStripItem CreateStripItem()
        {
            return new ToolStripButton { Checked = isChecked };
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    /// <summary>A menu of the registered skins; choosing one sets the default look and feel's skin.</summary>
    public class SkinBarSubItem : BarItem
    {
        internal override ToolStripItem CreateStripItem()
        {
            var button = new ToolStripDropDownButton();
            button.DropDownOpening += (s, e) =>
            {
                button.DropDownItems.Clear();
                foreach (string skin in Skins.SkinManager.Default.SkinNames)
                {
                    string name = skin;
                    var choice = new ToolStripMenuItem(name) { Checked = name == LookAndFeel.UserLookAndFeel.Default.SkinName };
                    choice.Click += (s2, e2) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(name);
                    button.DropDownItems.Add(choice);
                }
            };
            return button;
        }
    }

    public class Bar
    {
        ToolStrip strip;
        string text = "";

        public string Text { get { return text; } set { text = value ?? ""; if (strip != null) strip.Text = text; } }
        /// <summary>
        /// DockStyle is read only when Strip is first made, so changing it afterwards leaves the
        /// strip where it is. In DevExpress, setting a bar's DockStyle moves the bar to that side.
        /// </summary>
        public BarDockStyle DockStyle { get; set; }
        internal BarManager Manager { get; set; }

        internal ToolStrip Strip
        {
            get
            {
                if (strip == null)
                {
                    strip = DockStyle == BarDockStyle.Bottom ? new StatusStrip() : new ToolStrip();
                    strip.Text = text;
                    strip.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
                }
                return strip;
            }
        }

        public void AddItem(BarItem item)
        {
            Strip.Items.Add(item.StripItem);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                AddItem(item);
        }
    }

    public class BarCollection : Collection<Bar>
    {
        readonly BarManager manager;

        internal BarCollection(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            manager.Show(item);
        }
    }

    /// <summary>Puts its bars on Form as tool strips.</summary>
    public class BarManager : Component
    {
        Control form;

        public BarManager()
        {
            Bars = new BarCollection(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarCollection Bars { get; }

        public Control Form
        {
            get { return form; }
            set { form = value; foreach (Bar bar in Bars) Show(bar); }
        }

        internal void Show(Bar bar)
        {
            if (form != null && bar.Strip.Parent != form)
                form.Controls.Add(bar.Strip);
        }
    }

    /// <summary>The strip along one side of a form where bars dock; here a plain placeholder control.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
