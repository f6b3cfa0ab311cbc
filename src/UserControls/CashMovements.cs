using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using BbcCore;
using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The till's manual money movements that the cash screens record and list on the store
    /// server: the opening float (OPENDAYCASH), the bank deposits (CHOUT) and the store expenses (EXP).
    /// </summary>
    internal static class CashMovements
    {
        /// <summary>Records a movement of the type between two accounts; the payment type is given by its code or its id.</summary>
        public static void Save(string type, string source, string destination, decimal amount, string paymentTypeCode, int? posPaymentTypeId, string notes)
        {
            SqlCommand command = Command("POSGenerateMoneyMovement_1_9_25");
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
            command.Parameters.AddWithValue("@Amount", amount);
            command.Parameters.AddWithValue("@SourceAccountTypeCode", source);
            command.Parameters.AddWithValue("@DestinationAccountTypeCode", (object)destination ?? DBNull.Value);
            command.Parameters.AddWithValue("@MoneyMovementType", type);
            command.Parameters.AddWithValue("@PaymentTypeCode", (object)paymentTypeCode ?? DBNull.Value);
            command.Parameters.AddWithValue("@PosPaymentTypeId", (object)posPaymentTypeId ?? DBNull.Value);
            command.Parameters.AddWithValue("@Notes", string.IsNullOrWhiteSpace(notes) ? DBNull.Value : (object)notes.Trim());
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>The till's movements of the type that no day close has taken yet.</summary>
        public static DataTable Load(string type)
        {
            SqlCommand command = Command("POSMoneyMovementsGetByType");
            command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
            command.Parameters.AddWithValue("@Code", type);
            return DatabaseOperations.SqlFillDataTable(command);
        }

        public static void Update(Guid moneyMovementId, decimal amount, int posPaymentTypeId)
        {
            SqlCommand command = Command("POSMoneyMovementsUpdate");
            command.Parameters.AddWithValue("@MoneyMovementId", moneyMovementId);
            command.Parameters.AddWithValue("@Amount", amount);
            command.Parameters.AddWithValue("@PosPaymentTypeId", posPaymentTypeId);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        /// <summary>The amount typed in the editor (by hand or on the keypad), or null when it is not a number.</summary>
        public static decimal? Amount(TextEdit edit)
        {
            decimal value;
            return decimal.TryParse(edit.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : (decimal?)null;
        }

        private static SqlCommand Command(string procedure)
        {
            return new SqlCommand(procedure, new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
        }
    }
}
