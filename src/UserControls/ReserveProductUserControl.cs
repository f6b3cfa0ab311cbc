/*
 * Runs a reservation form for one contact. SetParameters stores the contact, resets the fields
 * and, for a non-null contact, fills name, phone and e-mail from a database lookup. The add button
 * raises SearchClient so the host can choose a client. The host then calls SetParameters again.
 * Save checks that a contact and an expiry time are set, then raises OnReserveProduct with the
 * field values. The contact field is the state shared between these steps, so SetParameters must
 * run before Save or the user only gets a warning.
 */
using System;
using System.Windows.Forms;
using BbcCore;
using NorvoVik.DataSources.ReservationsDataSetTableAdapters;

namespace NorvoVik.UserControls
{
    public partial class ReserveProductUserControl : BaseUserControl
    {
        public event EventHandler SearchClient;
        /// <summary>
        /// Set by SetParameters and read by SaveData, where null means no client has been chosen
        /// yet.
        /// </summary>
        public Contact contact;
        
        public ReserveProductUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized resource texts replace the captions
            // set in the designer.
            SetCaptions();
        }

        private void SetCaptions()
        {
            labelPhone.Text = Properties.Resources.GeneralPhone;
            simpleButtonAddClient.Text = Properties.Resources.ReserveProductUserControl_simpleButtonAddClient_Text;
            simpleButtonSaveReservation.Text = Properties.Resources.GeneralSave;
            labelControlName.Text = Properties.Resources.GeneralName;
            labelControlEmail.Text = Properties.Resources.ReserveProductUserControl_labelControlEmail_Text;
            labelControlExpireTime.Text = Properties.Resources.ReserveProductUserControl_labelControlExpireTime_Text;
        }
        
        public void SetParameters(Contact contact)
        {
            this.contact = contact;
            // Clearing first means a null contact, or a contact with no info row, leaves empty
            // fields rather than the previous client's data.
            ClearControls();

            if(contact != null)
                GetClientInformation();
        }
        
        private void ClearControls()
        {
            textEditName.Text = string.Empty;
            textEditPhone.Text = string.Empty;
            textEditEmail.Text = string.Empty;
            // Defaults the expiry to the same time on the next day, e.g. opened at 14:30 gives
            // 14:30 tomorrow.
            dateEditExpireTime.EditValue = DateTime.Now.AddDays(1);
        }

        private void GetClientInformation()
        {
            try
            {
                ReserveProductGetClientInfoTableAdapter tableAdapter = new ReserveProductGetClientInfoTableAdapter();
                DataSources.ReservationsDataSet.ReserveProductGetClientInfoDataTable clientGetInfoDataTable = tableAdapter.GetClientInfo(contact.ContactId);

                // Only the first row is used; with no rows the fields stay empty.
                if (clientGetInfoDataTable.Rows.Count > 0)
                {
                    DataSources.ReservationsDataSet.ReserveProductGetClientInfoRow clientGetInfoRow = clientGetInfoDataTable.Rows[0] as DataSources.ReservationsDataSet.ReserveProductGetClientInfoRow;
                    textEditName.EditValue = clientGetInfoRow.ClientName;
                    // A null Tel or Email column becomes an empty string, while ClientName is read
                    // without a null check.
                    textEditPhone.EditValue = clientGetInfoRow.IsTelNull() ? string.Empty : clientGetInfoRow.Tel;
                    textEditEmail.EditValue = clientGetInfoRow.IsEmailNull() ? string.Empty : clientGetInfoRow.Email;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
        
        public delegate void ReserveProductEventHandler(object sender, ReserveProductEventArgs reserveProductEventArgs);
        public event ReserveProductEventHandler OnReserveProduct;

        private void simpleButtonSaveReservation_Click(object sender, EventArgs e)
        {
            try
            {
                SaveData();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void SaveData()
        {
            if (contact == null)
                Messages.ShowMessageExclamation(Properties.Resources.ReservationMessage2);
            else
            {
                // With no subscriber nothing happens and no message is shown. Name and phone come
                // from EditValue, e-mail from Text, and the expiry is cast from EditValue only
                // after the null check.
                if (OnReserveProduct != null)
                    if (dateEditExpireTime.EditValue != null)
                        OnReserveProduct(this, new ReserveProductEventArgs(textEditName.EditValue.ToString(), textEditPhone.EditValue.ToString(), textEditEmail.Text, (DateTime)dateEditExpireTime.EditValue));
                    else
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.ReservationMessage1);
                    }
            }
        }

        public void simpleButtonAddClient_Click(object sender, EventArgs e)
        {
            // The event is raised with null EventArgs, so handlers must not read e.
            if (SearchClient != null)
                SearchClient(this, null);
        }
    }

    /// <summary>
    /// Carries the reservation values from SaveData to OnReserveProduct subscribers.
    /// </summary>
    public class ReserveProductEventArgs : EventArgs
    {
        public string ClientName;
        public string Phone;
        public string Email;
        public DateTime ExpireTime;

        public ReserveProductEventArgs(string clientName, string phone, string email, DateTime expireTime)
        {
            ClientName = clientName;
            Phone = phone;
            Email = email;
            ExpireTime = expireTime;
        }
    }
}
