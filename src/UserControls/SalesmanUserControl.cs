/*
 * Builds one button per employee of the store and, on a click, raises one of two events with that
 * employee's UserId and UserName. SetParameters must run first to create the buttons. Its
 * forGiftCard flag is kept in a field and picks the event for every later click, until the next
 * call.
 */
using System;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>The store's employees, one button each, to pick the salesman of a row or of a gift card.</summary>
    public partial class SalesmanUserControl : BaseUserControl
    {
        public event SalesmanSelectedEventHandler SalesmanSelected;
        public event SalesmanSelectedForGiftCardEventHandler SalesmanSelectedForGiftCard;

        private bool forGiftCard;

        public SalesmanUserControl()
        {
            InitializeComponent();
            Caption = Resources.SalesmanSelectSalesman;
        }

        /// <summary>
        /// Lists the employees of the store; the one picked is raised with SalesmanSelectedForGiftCard
        /// when forGiftCard, else with SalesmanSelected.
        /// </summary>
        public void SetParameters(bool forGiftCard)
        {
            this.forGiftCard = forGiftCard;
            // Disposing a child also removes it from the panel, so index 0 is always the next
            // button and the loop ends when the panel is empty. This clears the buttons of an
            // earlier call.
            while (flowLayoutPanelSalesmen.Controls.Count > 0)
                flowLayoutPanelSalesmen.Controls[0].Dispose();
            try
            {
                // A failed fill is only reported. The loop below still runs over whatever
                // EmployeesView holds at that point, so the list may be empty or stale.
                employeesViewTableAdapter.Fill(mainPosDataSet.EmployeesView, PosApp.StoreId);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            foreach (MainPosDataSet.EmployeesViewRow employee in mainPosDataSet.EmployeesView)
            {
                // The row is kept in Tag, so the click handler reads the id and name back without
                // a lookup.
                SimpleButton button = new SimpleButton { Name = "sb" + employee.UserCode, Text = employee.UserName, Tag = employee, Width = 140, Height = 70 };
                button.Click += button_Click;
                flowLayoutPanelSalesmen.Controls.Add(button);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            MainPosDataSet.EmployeesViewRow employee = (MainPosDataSet.EmployeesViewRow)((SimpleButton)sender).Tag;
            if (forGiftCard)
                SalesmanSelectedForGiftCard?.Invoke(this, new SalesmanSelectedForGiftCardEventArgs(employee.UserId, employee.UserName));
            else
                SalesmanSelected?.Invoke(this, new SalesmanSelectedEventArgs(employee.UserId, employee.UserName));
        }
    }
}
