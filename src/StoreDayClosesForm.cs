/*
 * Hosts a full-window day-close control and, on load, either starts a new day close or opens an
 * existing one, chosen by the id given to the constructor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BbcCore;
using BbcCore.Utilities.HotButtonUtils;
using NorvoVik.Properties;

namespace NorvoVik
{
    public partial class StoreDayClosesForm : XtraForm
    {
        private Guid? storeDayCloseId;
        /// <summary>
        /// A null id means a new day close is created.
        /// </summary>
        public StoreDayClosesForm(Guid? storeDayCloseId)
        {
            InitializeComponent();
            this.storeDayCloseId = storeDayCloseId;           
            this.Text = Resources.GeneralCloseFiscalDay;

        }
      

        /// <summary>
        /// Any exception from maximising or from the control's create or load call goes to
        /// ErrorHandling.HandleException instead of escaping the Load event.
        /// </summary>
        private void StoreDayClosesForm_Load(object sender, EventArgs e)
        {

            try
            {
                WindowState = FormWindowState.Maximized;
                if (!storeDayCloseId.HasValue)
                {
                    storeDayCloseUserControl1.CreateNewStoreDayClose();
                }
                else
                {                   
                    storeDayCloseUserControl1.LoadExistingStoreDayClose(storeDayCloseId.Value);                  
                }

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
