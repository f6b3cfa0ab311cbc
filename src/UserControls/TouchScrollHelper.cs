using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Lets a finger drag scroll a grid on a touch screen: a row's height of drag moves it one row.
    /// HasScrolled tells the grid's MouseUp that the press scrolled, so it picks no row.
    /// </summary>
    public class TouchScrollHelper
    {
        private int? dragY;

        public bool HasScrolled { get; private set; }

        public TouchScrollHelper(GridView view)
        {
            DataGridView grid = view.GridControl?.Controls.OfType<DataGridView>().FirstOrDefault();
            if (grid == null)
                return;
            grid.MouseDown += (s, e) =>
            {
                dragY = e.Y;
                HasScrolled = false;
            };
            grid.MouseUp += (s, e) => dragY = null;
            grid.MouseMove += (s, e) =>
            {
                int rows = dragY == null ? 0 : (dragY.Value - e.Y) / grid.RowTemplate.Height;
                if (rows == 0 || grid.RowCount == 0)
                    return;
                grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(grid.RowCount - 1, grid.FirstDisplayedScrollingRowIndex + rows));
                dragY -= rows * grid.RowTemplate.Height;
                HasScrolled = true;
            };
        }
    }
}
