/*
 * SetParameters fills the labels and editors from the card response and the enrolment request, and
 * leaves Register disabled until the terms box is ticked. Register checks the e-mail address and
 * age, and copies the edited values into the request. It then enrols through a fidelity engine
 * created for the card barcode and raises PayBackCardRegisterFinished with true. Cancel raises it
 * with false. On a failure the error is logged to disk and shown, and the event is not raised.
 */
using System;
using System.Text.RegularExpressions;
using BbcCore;
using NorvoVik.Properties;
using PromoEngine;
using PromoEngine.Fidelity.FidelityInterfaces;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Registers a customer's Payback card: shows the card and its points, asks for the e-mail
    /// address, the terms and the consents, and enrols the customer at the card's service.
    /// </summary>
    public partial class PaybackUserControl : BaseUserControl
    {
        /// <summary>
        /// Must be set by SetParameters before Register is clicked; otherwise the null reference
        /// ends up in the catch block and is shown as a registration error.
        /// </summary>
        private EnrollRequest enrollRequest;

        public event PayBackCardRegisterFinished PayBackCardRegisterFinished;

        public PaybackUserControl()
        {
            InitializeComponent();
            gcRegister.Text = Resources.PaybackUserControlRegisterRegionTitle;
            ceTerms.Text = Resources.PaybackUserControlCheckBoxText;
            ceMarketing.Text = Resources.PaybackUserControlMarketingConsent;
            ceProfiling.Text = Resources.PaybackUserControlProfilingConsent;
            sbRegister.Text = Resources.GeneralOk;
            sbCancel.Text = Resources.GeneralCancel;
        }

        public void SetParameters(FidelityResponse cardInfoResponse, EnrollRequest enrollRequest)
        {
            this.enrollRequest = enrollRequest;
            lcCardNo.Text = Resources.PaybackUserControlCardNo + ": " + enrollRequest.barcode;
            // Shows 0 points when the response has no card info.
            lcPoints.Text = Resources.PaybackUserControlAvailablePoints + ": " + (cardInfoResponse.CardInfo?.AvailablePointsAmount ?? 0);
            teEmail.Text = enrollRequest.email;
            ceTerms.Checked = false;
            ceMarketing.Checked = enrollRequest.marketingContent;
            ceProfiling.Checked = enrollRequest.profilingContent;
            sbRegister.Enabled = false;
        }

        private void ceTerms_CheckedChanged(object sender, EventArgs e)
        {
            sbRegister.Enabled = ceTerms.Checked;
        }

        private void sbRegister_Click(object sender, EventArgs e)
        {
            try
            {
                string email = teEmail.Text?.Trim();
                if (string.IsNullOrEmpty(email))
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlEmailIsMandatory);
                    return;
                }
                if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlInvalidEmailFormat);
                    return;
                }
                DateTime birthDate;
                // A birth date that is missing or unparsable does not block the enrolment; only a
                // parsable date under 18 years does. Someone whose 18th birthday is today passes,
                // because AddYears(18) equals Today and is not later than it.
                if (DateTime.TryParse(enrollRequest.birthDate, out birthDate) && birthDate.AddYears(18) > DateTime.Today)
                {
                    Messages.ShowMessageExclamation(Resources.PaybackUserControlContactMustBeMajor);
                    return;
                }

                enrollRequest.email = email;
                enrollRequest.marketingContent = ceMarketing.Checked;
                enrollRequest.profilingContent = ceProfiling.Checked;
                // The using block disposes of the engine even when Enroll throws.
                using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(enrollRequest.barcode))
                {
                    FidelityResponse response = ((IEnrollCustomer)engine).Enroll(enrollRequest);
                    // A service error is turned into an exception so that it takes the same
                    // log-and-show path as other failures.
                    if (response.Error != null)
                        throw new Exception(response.Error.SystemErrorMessage);
                }
                PayBackCardRegisterFinished?.Invoke(this, true);
            }
            catch (Exception ex)
            {
                ErrorHandling.WriteExceptionToDisk(ex);
                Messages.ShowMessageError($"{Resources.GeneralRegisterClientError}({ex.Message}).");
            }
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            PayBackCardRegisterFinished?.Invoke(this, false);
        }
    }
}
