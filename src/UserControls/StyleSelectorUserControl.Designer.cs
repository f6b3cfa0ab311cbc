using System.Windows.Forms;

namespace NorvoVik.UserControls
{
    partial class StyleSelectorUserControl
    {
        private void InitializeComponent()
        {
            flowLayoutPanelStyles = new FlowLayoutPanel { Name = "flowLayoutPanelStyles", Dock = DockStyle.Fill, AutoScroll = true };
            SuspendLayout();
            Controls.Add(flowLayoutPanelStyles);
            Name = "StyleSelectorUserControl";
            Size = new System.Drawing.Size(600, 400);
            ResumeLayout(false);
        }

        private FlowLayoutPanel flowLayoutPanelStyles;
    }
}
