/*
 * Runs the steps that follow a sale on the main POS form. It prints extra non-fiscal slips such as
 * return-product tickets, vouchers, gift cards and a fixed invoice layout. It commits the sale
 * through a stored procedure inside a connection and transaction supplied by the caller, and
 * creates store-server vouchers and gift card movements in a transaction of its own. It also
 * chains receipt signatures and marks orders as processed. The methods read shared form state
 * (mainPosDataSet, ticketType, MixedTransaction, newReceiptId, nextReceiptNumber, the voucher
 * lists), so that state must be filled first; Try-prefixed methods absorb exceptions, while
 * SaveInfo and ExecuteStoreServerDatabaseOperations can throw to the caller.
 */
using BbcCore;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using IPosXPO;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.FiscalServers;
using NorvoVik.Properties;
using NorvoVik.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        /// <summary>
        /// Prints one separate non-fiscal slip for each qualifying return row: the reason, the
        /// store and register with the next receipt number, the current time, the product, its
        /// description and a CODE39 barcode of the return barcode. Each slip is logged to disk by
        /// barcode.
        /// </summary>
        private void PrintReturnProductNonFiscalInfo()
        {
            // When the setting is off, nothing is printed and the rows are not read at all.
            if (!PosApp.PosAllowPrintReturnProduct)
                return;

            foreach (MainPosDataSet.TicketRowsRow ticketRow in this.mainPosDataSet.TicketRows.Rows)
            {
                // Reading a column of a Deleted or Detached DataRow throws, so these rows must be
                // skipped before any field is touched.
                if (ticketRow.RowState == DataRowState.Deleted || ticketRow.RowState == DataRowState.Detached) { continue; }

                // Only ProductReturn rows that carry a return reason qualify; a row of any other
                // type, or one with no reason, never gets a slip.
                if (ticketRow.RowTypeId != (int)TicketRowTypeId.ProductReturn || ticketRow.IsReturnProductReasonIdNull())
                    continue;
                // A null IsInventoriable counts as inventoriable; only a row explicitly marked
                // false is skipped.
                if (!ticketRow.IsIsInventoriableNull() && !ticketRow.IsInventoriable)
                    continue;

                // On a serial-port printer the loop waits 200 ms before opening each slip, so a
                // ticket with three returns adds about 600 ms.
                if (PosApp.basicFiscalPrinter.PortType == PosApp.PortType.Serial)
                    System.Threading.Thread.Sleep(200);
                // Begin and End bracket every slip. An exception between them leaves the document
                // open and escapes to the caller; TryPrintReturnProductNonFiscalInfo catches it.
                PosApp.basicFiscalPrinter.BeginNonFiscal();
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0}", ticketRow.ReturnProductReason), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0}, {1} {2} Tk. {3}", PosApp.StoreName, Resources.GeneralCashRegister, PosApp.CashRegister, nextReceiptNumber), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm")), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(ticketRow.Product, 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(ticketRow.Description, 1);
                PosApp.basicFiscalPrinter.PrintBarcode(PosApp.BarcodeType.CODE39, ticketRow.ReturnProductBarcode);
                PosApp.basicFiscalPrinter.EndNonFiscal();
                LogHandling.LogMessageToDisk("Printed return product: " + ticketRow.ReturnProductBarcode);
            }
        }

        /// <summary>
        /// Prints a fixed invoice-from-receipt layout as a single non-fiscal document. No line
        /// reads ticket data, so the printed content is the same on every call. Any printer
        /// exception goes to ErrorHandling and is not rethrown.
        /// </summary>
        private void TryPrintInvoiceOnFiscalPrinter()
        {
            try
            {
                PosApp.basicFiscalPrinter.BeginNonFiscal();
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("ESEMPIO NEGOZI SRL", 4);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Via Esempio, 1", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("00000 Citta Esempio (XX)", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Capitale sociale: 10.000.000.00", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Società unipersonale", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("P.IVA e C.F. e REA IT00000000000", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("PEC: info@pec.negozio.example", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Società, con unico socio soggetta a", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("direzione", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("e coordinamento di Esempio Holding Spa", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                // Right-aligns the title in a 22-character field. The title has 20 characters, so
                // it gets two leading spaces.
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,22}", "FATTURA DA SCONTRINO"), 2);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("UNITA LOCALE 1003", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Esempio Negozi srl Filiale", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Via Esempio 2", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("FATTURA N. 12", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Data Fattura: 2015-08-17", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Valuta: EUR", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Scontrino Nr. 54", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("del 2015-08-17", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Cassa 3", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("CLIENTE", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Codice: 17344", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("Cognome Nome: CLIENTE ESEMPIO", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("C.SO ESEMPIO 3", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("PARTITA IVA/CODICE FISCALE:", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("00000000000/00000000000", 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("",1);
                // Column widths 13, 3, 8, 4 and 10 plus two spaces give 38 columns of padding.
                // Alignment pads but never truncates, so "Qta " (4 chars) in a width-3 slot pushes
                // this header one column past the item rows below it.
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-13}{1,-3} {2,-8}{3,-4} {4,-10}","Descrizione  ","Qta ","Prezzo","%Sc","Importo"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-35} {1,4}", "EAN  ", "IVA% "), 1);
                // Item rows reuse the header layout: "PRIMO ARTIC" (11 chars) is padded to 13 and
                // "1" to 3, so the price column lines up under "Prezzo".
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-13}{1,-3} {2,-8}{3,-4} {4,-10}","PRIMO ARTIC","1","10.00","0","10.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-35} {1,-4}", "1234567890121", "10 "), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-13}{1,-3} {2,-8}{3,-4} {4,-10}","SECONDO ART","2","20.00","0","40.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-35} {1,-4}", "1234567890122", "20 "), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-13}{1,-3} {2,-8}{3,-4} {4,-10}","TERZO ARTIC","3","30.00","0","90.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-35} {1,-4}", "1234567890123", "0 "), 1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("----------------------------------------",1);
                // Totals use a 30-column label, a space and a 10-column left-aligned value, so
                // each value starts at column 32.
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","TOTALE", "140.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IMPORTO SCONTO", "0"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IMPORTO NETTO", "140.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","CONTANTE", "140.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("",1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IMPONIBILE 1", "9.09"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IVA 10", "0.91"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IMPONIBILE 2", "33.33"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IVA 20", "6.67"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IMPONIBILE 3", "90.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","IVA ES. ART.10 633/72", "0.00"),1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("",1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","TOTALE FATTURA", "140.00"),2);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("",1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-30} {1,-10}","NETTO A PAGARE", "140.00"),2);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage("",1);
                PosApp.basicFiscalPrinter.PrintNonFiscalMessage(String.Format("{0,-40}","CONTRIBUTO AMBIENTALE CONAI ASSOLTO"),1);
                PosApp.basicFiscalPrinter.EndNonFiscal();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the store-server connection, asking the user to retry until it succeeds or they
        /// cancel. It then creates gift cards, vouchers and their movements in one transaction and
        /// commits them together. If a step throws, Commit is never reached and the exception
        /// reaches the caller. The finally block closes the connection on every path, including the
        /// early return.
        /// </summary>
        private void ExecuteStoreServerDatabaseOperations(List<Voucher> storeServerVouchersList)
        {
            SqlConnection con = new SqlConnection(PosApp.RemoteConnectionString);
            try
            {
                bool retry = false;

                //no se consigue conectar al Store Server, y el logo indica que tiene que ser asi. 
                //Aviso y Espero que reintente o cancele.
                do
                {
                    try
                    {
                        LogHandling.LogMessageToDisk("StoreServer connection needed");
                        // On success retry is reset to false, so the do-while exits and the
                        // transaction step runs.
                        con.Open();
                        retry = false;
                        LogHandling.LogMessageToDisk("StoreServer connection established");
                    }
                    catch (Exception ex)
                    {
                        //intento de reconectar al StoreServer fracasado. Avisar y opcion
                        string message = Resources.ErrorCreateCoupons;
                        // The Retry/Cancel answer drives the loop: Retry runs another pass of
                        // Open, and Cancel falls into the handling below.
                        retry = System.Windows.Forms.MessageBox.Show(message + Environment.NewLine, "NorvoVik",
                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) ==
                                    DialogResult.Retry;

                        if (!retry)
                        {
                            //no reintentar. Buscar cupon InstantWin.
                            Voucher instantWinVoucher = null;
                            // Takes the first voucher whose generator code is "IW"; if there are
                            // several, only that first one is acted on.
                            foreach (Voucher voucher in storeServerVouchersList)
                            {
                                if (voucher.VoucherGeneratorCode == "IW")
                                {
                                    instantWinVoucher = voucher;
                                    break;
                                }
                            }
                            //si hay InstantWin, le aviso que no se puede generar el codigo.
                            if (instantWinVoucher != null)
                            {
                                // The user is warned and the voucher is taken out of
                                // financialVouchersList. The method then returns without opening a
                                // transaction, so the sale continues with no store-server records
                                // written.
                                Messages.ShowMessageExclamationAndBeep(Resources.MainPosCannotGenerateInstantWinCodeStoreServer);
                                LogHandling.LogMessageToDisk("Cannot generate InstantWin Code " + ex.Message);
                                //sacar el cupon InstantWin que esta en la lista
                                financialVouchersList.Remove(instantWinVoucher);
                                //continuar sin cupon; terminar si retry = false
                                return;
                            }
                            else
                            {
                                // If the user cancels and there is no "IW" voucher, the sale
                                // cannot go on: this exception leaves the method after the finally
                                // block closes the connection.
                                throw new Exception(Resources.MainPosMessage20);
                            }
                        }
                    }
                } while (retry);

                SqlTransaction transaction = con.BeginTransaction();

                // The condition reduces to "not a mixed refund". For example, MixedTransaction
                // true with ticketType Refund skips these four generation calls, and every other
                // combination runs them.
                if (!MixedTransaction || (MixedTransaction && ticketType != TicketType.Refund))
                {
                    GenerateEconomicIPOSGiftCards(con, transaction);
                    GenerateEconomicIPOSGiftCardMovements(con, transaction);
                    GenerateFinancialVouchers(con, transaction, storeServerVouchersList);
                    GenerateFinancialVoucherMovements(con, transaction, storeServerVouchersList);
                }
                // The movement call with the extra true flag runs in every case, including mixed
                // refunds, and shares the same transaction as the calls above.
                GenerateEconomicIPOSGiftCardMovements(con, transaction, true);
                // One commit covers every step above, so either all of the store-server records
                // are saved or none of them are.
                transaction.Commit();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns true as soon as any ticket row, store-server voucher or trigger voucher
        /// generator is flagged CanIssueOnLocal or has IsolationLevel "STORE". If all three sources
        /// are empty or none is flagged, it returns false.
        /// </summary>
        private bool IsStoreServerConnectionRequired(List<Voucher> storeServerVouchersList)
        {
            UnitOfWork uow = Defaults.CreateUnitOfWork(PosApp.LocalConnectionString);
            // A mixed refund is checked against returnProductDataSet, the same case in which
            // ExecuteStoreServerDatabaseOperations skips generation; every other ticket is checked
            // against mainPosDataSet.
            MainPosDataSet chosenDataSet = (MixedTransaction && ticketType == TicketType.Refund) ? returnProductDataSet : mainPosDataSet;
            foreach (MainPosDataSet.TicketRowsRow ticketRow in chosenDataSet.TicketRows.Rows)
            {
                // Looks up the generator for each row's style in the local database. If several
                // generators share a style, only the first match returned is checked.
                VoucherGenerators currentVoucherGenerator = uow.Query<VoucherGenerators>().FirstOrDefault(x => x.StyleId.StyleId == ticketRow.StyleId);
                if (currentVoucherGenerator != null && (currentVoucherGenerator.CanIssueOnLocal || currentVoucherGenerator.IsolationLevel == "STORE"))
                {
                    return true;
                }
            }
            // Voucher objects in the list are checked with the same two flags as the generators
            // above.
            foreach (Voucher currentVoucher in storeServerVouchersList)
            {
                if (currentVoucher.IsolationLevel == "STORE" || currentVoucher.CanIssueOnLocal)
                {
                    return true;
                }
            }
            foreach (Voucher currentVoucher in triggerVoucherGenerators)
            {
                if (currentVoucher.IsolationLevel == "STORE" || currentVoucher.CanIssueOnLocal)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps PrintReturnProductNonFiscalInfo so that any printer or data exception goes to
        /// ErrorHandling instead of aborting the sale.
        /// </summary>
        private void TryPrintReturnProductNonFiscalInfo()
        {
            try
            {
                PrintReturnProductNonFiscalInfo();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Wraps PrintFinancialVouchers and passes any exception to ErrorHandling instead of
        /// rethrowing it.
        /// </summary>
        private void TryPrintFinancialVouchers()
        {
            try
            {
                PrintFinancialVouchers();
            }
            catch (Exception ex) //non blocco l'operazione perche uso un altro componente per la stampante
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Wraps PrintGiftCards in the same way, so a gift card printing failure does not stop the
        /// caller.
        /// </summary>
        private void TryPrintGiftCards()
        {
            try
            {
                PrintGiftCards();
            }
            catch (Exception ex) //non blocco l'operazione perche uso un altro componente per la stampante
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Calls the order-commit stored procedure on the remote database for the current order and
        /// action, with the store, register and new receipt id. Failures go to ErrorHandling, so
        /// the sale is not blocked.
        /// </summary>
        private void TryMarkOrderActionAsProcessed()
        {
            try
            {
                //Marko la action e la rete come proccesati in la base ci dati
                if (orderHeaderRow != null && orderActionRow != null)
                {
                    // Logs the order number and action type before the call, and the full
                    // parameter set on the next line, so a failed attempt can be traced on disk.
                    LogHandling.LogMessageToDisk(String.Format("Trying to mark order {0} as processed. Action: {1}", orderHeaderRow.OrderNumber, orderActionRow.ActionType));
                    LogHandling.LogMessageToDisk(String.Format("Parameters used to process the order: StoreId {0}, CashRegister {1}, ReceiptId {2}, OrderId {3}, OrderActionId {4}", PosApp.StoreId, PosApp.CashRegister, newReceiptId, orderHeaderRow.OrderId, orderActionRow.OrderActionId));
                    // The command gets its own new remote connection rather than a transaction, so
                    // this update is not tied to the sale commit made in SaveInfo.
                    SqlCommand cmd = new SqlCommand("POSCommitOrderSale_1_10_3", new SqlConnection(PosApp.RemoteConnectionString));
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    cmd.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                    cmd.Parameters.AddWithValue("@ReceiptId", newReceiptId);
                    cmd.Parameters.AddWithValue("@OrderId", orderHeaderRow.OrderId);
                    cmd.Parameters.AddWithValue("@OrderActionId", orderActionRow.OrderActionId);
                    DatabaseOperations.SqlExecuteNonQuery(cmd);
                    LogHandling.LogMessageToDisk(String.Format("Order {0} marked as processed.", orderHeaderRow.OrderNumber));
                }
            }
            catch (Exception ex) //non blocco l'operazione perche avro eseuite a mano
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void PrintChangeVoucherToMoneyTicket()
        {
        }

        /// <summary>
        /// Passes the new receipt id to the export stored procedure. Any failure is only written to
        /// the disk log; unlike the other Try methods, nothing is shown through ErrorHandling.
        /// </summary>
        private void TryNotifyFinishedReceipt()
        {
            try
            {
                SqlCommand command = new SqlCommand("[IPOS_IMP_1].[dbo].ExportDocTestateBis");
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@ReceiptId", this.newReceiptId);

                DatabaseOperations.SqlExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk(ex.Message);
                //non faccio niente in particolare
            }
        }

        /// <summary>
        /// Fills and saves the work tables and then runs the commit-sale stored procedure, all on
        /// the caller's connection and transaction. If the caller rolls back, the work rows and the
        /// sale go together. Any exception is rethrown with the print-ticket error text in front of
        /// the original message.
        /// </summary>
        private void SaveInfo(decimal restValue, SqlConnection conn, SqlTransaction tran, bool? allowSendToHealthEnsuranceCard)
        {
            try
            {
                // The work tables must be built, given the receipt id and saved in this order
                // before the stored procedure runs, since the procedure is called for the same
                // sale afterwards.
                CreateWorkReceiptRowsTable();
                CreateWorkReceiptRowsDiscountsTable();

                SetReceiptIdWorkTables();

                SaveWorkTables(conn, tran);

                int pointsUsed = 0;
                DataRow[] works = this.mainPosDataSet.WorkReceiptDiscounts.Select("DiscountCauseId = " + PosApp.PointsDiscountCauseId.ToString());
                if (works.Length > 0)
                {
                    foreach (DataRow work in works)
                        pointsUsed += ((MainPosDataSet.WorkReceiptDiscountsRow)work).PointsUsed;
                }

                // Voucher, change-voucher-to-money, advance and return-advance tickets get type
                // "F"; every other ticket gets "E".
                String receiptType = ((ticketType == TicketType.FinancialVoucher || ticketType == TicketType.ChangeVoucherToMoney || ticketType == TicketType.AdvancePayment || ticketType == TicketType.ReturnAdvance)) ? "F" : "E";
                // An advance ticket with the setting "MLT" is set back to "E": for example,
                // AdvancePayment first gets "F" and then ends up as "E".
                if ((ticketType == TicketType.AdvancePayment || ticketType == TicketType.ReturnAdvance) && PosApp.POSWorkOrderAdvanceType == "MLT")
                    receiptType = "E";

                SqlCommand command = new SqlCommand("POSCommitSale1_17_0", conn, tran);
                // Allows 90 seconds instead of the default command timeout.
                command.CommandTimeout = 90;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@StoreId", System.Data.SqlDbType.Int).Value = PosApp.StoreId;
                command.Parameters.Add("@CashRegister", System.Data.SqlDbType.TinyInt).Value = PosApp.CashRegister;
                command.Parameters.Add("@CashierId", System.Data.SqlDbType.UniqueIdentifier).Value = PosApp.User.UserId;
                command.Parameters.Add("@ReceiptNumber", System.Data.SqlDbType.Int).Value = this.nextReceiptNumber;
                // Receipts of type "F" always send 0. Type "E" sends the printer's receipt number
                // only when canAllowReceiptToBeIssued is set, and 0 otherwise.
                command.Parameters.Add("@PosReceiptNumber", System.Data.SqlDbType.Int).Value = (receiptType == "F") ? 0 : (canAllowReceiptToBeIssued ? GetReceiptFiscalNumber() : 0);
                // The rest value sent is 0 on the negative side of a mixed transaction
                // (transactionSign -1); otherwise it is restValue as passed in.
                command.Parameters.Add("@RestValue", System.Data.SqlDbType.Money).Value = (MixedTransaction && transactionSign == -1) ? decimal.Zero : restValue;
                command.Parameters.Add("@ContactId", System.Data.SqlDbType.UniqueIdentifier).Value = this.contact == null ? DBNull.Value : (Object)this.contact.ContactId;
                command.Parameters.Add("@TaxRate", System.Data.SqlDbType.Money).Value = PosApp.TaxRate;
                command.Parameters.Add("@CreditNoteNumber", System.Data.SqlDbType.Int).Value = this.nextCreditNoteNumber;
                command.Parameters.Add("@TransactionSign", System.Data.SqlDbType.Int).Value = this.transactionSign;
                command.Parameters.Add("@ReceiptType", System.Data.SqlDbType.Char, 1).Value = receiptType;
                // A null Value, unlike the DBNull.Value used for ContactId, makes ADO.NET leave
                // the argument out of the call entirely.
                command.Parameters.Add("@OrderId", System.Data.SqlDbType.UniqueIdentifier).Value = this.orderHeaderRow == null ? (object)null : this.orderHeaderRow.OrderId;
                command.Parameters.Add("@OrderActionId", System.Data.SqlDbType.UniqueIdentifier).Value = this.orderActionRow == null ? (object)null : this.orderActionRow.OrderActionId;
                command.Parameters.Add("@ClientPostalCode", System.Data.SqlDbType.VarChar, 10).Value = this.clientPostalCode;
                command.Parameters.Add("@AllowSendToHealthEnsuranceCard", System.Data.SqlDbType.Bit).Value = allowSendToHealthEnsuranceCard;
                command.Parameters.Add("@NewReceiptId", System.Data.SqlDbType.UniqueIdentifier).Value = this.newReceiptId;

                command.Parameters.Add("@BoardingPass", System.Data.SqlDbType.VarChar).Value = this.boardingPass;
                // Joins the two codes with " | " when COD_AENACLI is set: for example, "A1" and
                // "P9" become "A1 | P9". Otherwise it sends null.
                command.Parameters.Add("@Metadata", System.Data.SqlDbType.VarChar).Value = (!string.IsNullOrEmpty(COD_AENACLI) ? (COD_AENACLI + " | " + COD_CLIE_PAX) : null);

                // Uses the code of the first voucher whose action is Creation. The ?. operator
                // yields null when there is none.
                command.Parameters.Add("@IssuedVoucherCode", System.Data.SqlDbType.VarChar).Value = financialVouchersList.FirstOrDefault(x => x.VoucherAction == VoucherStates.Creation)?.VoucherCode;


                // Sent as the inverse of the setting: true when returns do not include the
                // discount in the gross price.
                command.Parameters.Add("@GenerateReturnMovementDiscounts", System.Data.SqlDbType.Bit).Value = !PosApp.POSReturnsIncludeDiscountInGrossPrice;

                bool isBlock = false;

                // For a sale receipt the flag is true when there is no payment control or when a
                // lottery code was entered. Tickets of any other type keep it false.
                if (ticketType == TicketType.Receipt) isBlock = paymentUserControl == null || !string.IsNullOrEmpty(paymentUserControl.LotteryCode);
                else if (ticketType == TicketType.Refund)
                {
                    isBlock = paymentUserControl == null || !string.IsNullOrEmpty(paymentUserControl.LotteryCode);
                    // A refund is also flagged when the original receipt had a lottery code and
                    // was printed on this same printer, matched by serial number.
                    if (!isBlock && receiptHasLotteryCode.HasValue && receiptHasLotteryCode.Value && PosApp.basicFiscalPrinter != null && this.ReceiptFiscalPrinterSN == PosApp.basicFiscalPrinter.FiscalPrinterSN) isBlock = true;
                }

                command.Parameters.Add("@HasLotteryCode", System.Data.SqlDbType.Bit).Value = isBlock;

                if (this.fidelityCard != null)
                {
                    // Exactly one of id and barcode carries a value: with no card id, the barcode
                    // is sent and the id is DBNull; with an id, it is the other way round.
                    command.Parameters.Add("@FidelityCardId", System.Data.SqlDbType.UniqueIdentifier).Value = this.fidelityCard.FidelityCardId == null ? DBNull.Value : (Object)this.fidelityCard.FidelityCardId;
                    command.Parameters.Add("@FidelityCardBarcode", System.Data.SqlDbType.VarChar, 50).Value = this.fidelityCard.FidelityCardId == null ? (Object)this.fidelityCard.FidelityCardCode : DBNull.Value;
                    if (PosApp.CanRetryFidelityOperations(fidelityCard.FidelityCardCode))
                    {
                        // Sends the current time when the points update succeeded (flag equals
                        // false), and the fixed date 1900-01-01 otherwise. The parameter is added
                        // only when the card passes CanRetryFidelityOperations.
                        command.Parameters.Add("@FidelityPointsExportTime", System.Data.SqlDbType.DateTime).Value = this.unableToUpdateFidelityPoints == false ? DateTime.Now : new DateTime(1900, 1, 1);
                    }
                }

                //Receipt lines improvement
                string lines = "";
                // Receipt lines are sent only for a connected EpsonNonFiscalPrinter, and only when
                // its ReceiptLines text is not empty.
                if (PosApp.IsPrinterConnected && PosApp.basicFiscalPrinter is EpsonNonFiscalPrinter)
                {
                    lines = (PosApp.basicFiscalPrinter as EpsonNonFiscalPrinter).ReceiptLines;
                    if (!String.IsNullOrEmpty(lines))
                        command.Parameters.Add("@ReceiptLines", System.Data.SqlDbType.VarChar).Value = lines;
                }

                // ZReportNumber is converted with Convert.ToInt32, so a value that is not numeric
                // throws here and gets wrapped by the catch below.
                if (PosApp.IsPrinterConnected && PosApp.basicFiscalPrinter.ZReportNumber != null)
                    command.Parameters.Add("@ZReportNumber", System.Data.SqlDbType.Int).Value = Convert.ToInt32(PosApp.basicFiscalPrinter.ZReportNumber);

                if (PosApp.IsPrinterConnected && !string.IsNullOrEmpty(PosApp.basicFiscalPrinter.FiscalPrinterSN))
                    command.Parameters.Add("@FiscalPrinterSN", System.Data.SqlDbType.VarChar).Value = PosApp.basicFiscalPrinter.FiscalPrinterSN;

                // The fiscal-server fields are added only when a fiscal server is connected and a
                // transaction result exists.
                if (PosApp.IsFiscalServerConnected && fiscalServerTransactionResult != null)
                {
                    command.Parameters.Add("@TransactionStartTime", System.Data.SqlDbType.DateTime).Value = fiscalServerTransactionResult.StartTime;
                    command.Parameters.Add("@TransactionEndTime", System.Data.SqlDbType.DateTime).Value = fiscalServerTransactionResult.EndTime;
                    command.Parameters.Add("@TransactionNumber", System.Data.SqlDbType.Int).Value = fiscalServerTransactionResult.TransactionNumber;
                    command.Parameters.Add("@FiscalServerSN", System.Data.SqlDbType.VarChar).Value = fiscalServerTransactionResult.SerialNumber;
                    command.Parameters.Add("@SignatureCounter", System.Data.SqlDbType.Int).Value = fiscalServerTransactionResult.SignatureCounter;
                    command.Parameters.Add("@Signature", System.Data.SqlDbType.VarChar).Value = fiscalServerTransactionResult.Signature;
                    command.Parameters.Add("@ProcessData", System.Data.SqlDbType.VarChar).Value = fiscalServerTransactionResult.ProcessData;
                }

                // For Spain with VeriFactu, the Contains check adds @TransactionStartTime with
                // 1900-01-01 only when the fiscal-server block did not already add it, so the name
                // is never added twice.
                if (PosApp.IsVeriFactuEnabled && PosApp.CountryCode == "ESP")
                {
                    if (!command.Parameters.Contains("@TransactionStartTime"))
                        command.Parameters.Add("@TransactionStartTime", System.Data.SqlDbType.DateTime).Value = new DateTime(1900, 1, 1);
                    // In this branch the client fiscal code comes only from the invoice contact
                    // input. Without that input, no @ClientFiscalCode is sent at all.
                    if (this.spainInvoiceContactImput != null)
                    {
                        command.Parameters.Add("@InvoiceContactName", System.Data.SqlDbType.VarChar).Value = this.spainInvoiceContactImput.FullName;
                        command.Parameters.Add("@ClientFiscalCode", System.Data.SqlDbType.VarChar).Value = this.spainInvoiceContactImput.FiscalCode;
                        command.Parameters.Add("@InvoiceContactDocumentType", System.Data.SqlDbType.Int).Value = this.spainInvoiceContactImput.DocumentType;
                        command.Parameters.Add("@InvoiceContactCountryId", System.Data.SqlDbType.Int).Value = this.spainInvoiceContactImput.CountryId;
                    }
                }
                else
                {
                    // Outside that Spain branch, the fiscal code is always sent, typed as VarChar
                    // of size 20.
                    command.Parameters.Add("@ClientFiscalCode", System.Data.SqlDbType.VarChar, 20).Value = (object)fiscalCode;
                }

                command.ExecuteScalar();
                LogHandling.LogMessageToDisk("Save data completed");
            }
            catch (Exception ex)
            {
                // Only the message text of the original exception is kept in the new one.
                throw new Exception(Resources.MainPosFormPrintTiketError + ex.Message);
            }
        }

        /// <summary>
        /// Reads the most recent RECEIPT signature hash for this store and register and passes it,
        /// with the new receipt id, to SignTransaction on the given connection and transaction.
        /// Each signature is thereby linked to the previous one. Failures go to ErrorHandling and
        /// are not rethrown.
        /// </summary>
        public void TrySignReceipt(Guid receiptId, SqlConnection con, SqlTransaction tra)
        {
            try
            {
                Byte[] previousSignatureHash = null;
                // UPPER makes the Type match case-insensitive. TOP 1 with CreateTime descending
                // picks the newest row for this register.
                SqlCommand command = new SqlCommand("SELECT TOP 1 SignatureHash FROM TransactionsSignatures " +
                                                    "WHERE StoreId = @StoreId AND CashRegister = @CashRegister AND " +
                                                    "UPPER(Type) = 'RECEIPT' " +
                                                    "ORDER BY CreateTime desc");

                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);

                Object obj = DatabaseOperations.SqlExecuteScalar(command);

                // When no row exists the previous hash stays null, which is how the first receipt
                // of a register starts the chain.
                if (obj != null)
                    previousSignatureHash = (Byte[])obj;

                BbcCore.Signing.SignTransactionClass.SignTransaction(PosApp.StoreId, PosApp.CashRegister, receiptId, previousSignatureHash, "RECEIPT", con, tra);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the fiscal receipt number as a boxed int for use as a parameter Value. It is 0
        /// when no printer is connected, when the dialog is cancelled, or when an error occurs.
        /// </summary>
        private Object GetReceiptFiscalNumber()
        {
            try
            {
                int number = 0;
                // With a P4DNPosPrinter in Romania ("ROU"), the number is typed in by the user
                // rather than read from the device. Pressing anything but OK leaves it at 0.
                if (PosApp.basicFiscalPrinter is P4DNPosPrinter && PosApp.CountryCode == "ROU")
                {
                    using(var frm = new ReceiptNumberEditorForm())
                    {
                        if(frm.ShowDialog()==DialogResult.OK)
                            number = frm.ReceiptNumber;
                    }
                }
                else
                    number = PosApp.IsPrinterConnected ? PosApp.basicFiscalPrinter.PrinterReceiptNumber : 0;
                return number;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                // After the error is reported, 0 is returned so that SaveInfo can still build its
                // parameter.
                return 0;
            }
        }

    }
}
