/*
 * Drives a P17 card payment terminal over a raw TCP socket. Each public operation (payment,
 * refund, void, closure, terminal totals) opens a fresh connection, sends a receipt-routing frame,
 * sends one request frame and decodes the reply by fixed character offsets, then disconnects in a
 * finally block. Frames are STX, payload, ETX and one XOR checksum character; each sent frame must
 * be answered by a three-byte ACK, and each received frame is checked and answered with ACK or
 * NAK. Progress frames that arrive while waiting are shown as status messages. When the inherited
 * PrintTicket2ECR flag is set, receipt chunks after the reply are collected and cut into
 * 24-character lines, and for totals and reversals they are also scanned for acquirer and host
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using BbcCore;
using static NorvoVik.PosApp;
using NorvoVik.Properties;

namespace NorvoVik.PaymentTerminals
{
    /// <summary>
    /// Concurrent calls on one instance would share and replace the same _client and _stream
    /// fields, because Connect starts by tearing down whatever connection exists.
    /// </summary>
    internal class P17Terminal : PaymentTerminalBase, IDisposable
    {
        /// <summary>
        /// Frame delimiters: a sent frame is STX, payload, ETX, then one checksum character. EOF
        /// here is the escape character 0x1B, which TryReadTicketResponse treats as the last-chunk
        /// marker.
        /// </summary>
        private const char STX = '\x02';
        private const char ETX = '\x03';
        private const char ACK = '\x06';
        private const char NAK = '\x15';
        private const char EOF = '\x1B';
        /// <summary>
        /// Used both as the wait for the TCP connect in Connect and as the stream write timeout.
        /// </summary>
        private const int DefaultConnectTimeoutMs = 10000;
        /// <summary>
        /// Each ReceiveMessage read takes at most this many bytes, and that single read is treated
        /// as one whole frame.
        /// </summary>
        private const int DefaultReadBufferSize = 2048;
        /// <summary>
        /// An acknowledgement frame is three bytes: ACK, ETX and the checksum of those two.
        /// </summary>
        private const int AckLength = 3;

        /// <summary>
        /// Created by Connect and cleared by Disconnect. EnsureConnected refuses to send or read
        /// unless both this and _stream are set and the client reports connected.
        /// </summary>
        private TcpClient _client;
        private NetworkStream _stream;
        /// <summary>
        /// Set once by Dispose; EnsureNotDisposed checks it at the start of every public operation.
        /// </summary>
        private bool _disposed;

        private const string NoCardInsert = "0";
        private const string AutoCardRecognition = "0";
        /// <summary>
        /// Read timeouts passed to ReceiveMessage, one per request type. When a timeout expires,
        /// the stream read throws, and the public operation's handlers map that exception.
        /// </summary>
        private const int PaymentResponseTimeoutMs = 125000;
        private const int ClosureResponseTimeoutMs = 120000;
        private const int TerminalTotalsResponseTimeoutMs = 30000;
        private const int RefundResponseTimeoutMs = 30000;
        private const int ReversalResponseTimeoutMs = 30000;
        /// <summary>
        /// The wait between receipt chunks: three seconds without a chunk ends the ticket read
        /// without an error.
        /// </summary>
        private const int TicketChunkTimeoutMs = 3000;

        /// <summary>
        /// Initializes a new P17Terminal with the specified terminal identifier for direct socket communication.
        /// </summary>
        /// <param name="terminalId">The terminal identifier (TID) assigned by the Acquirer.</param>
        /// <param name="companyCode">The company identifier (CID) used for multi-POS environments.</param>
        public P17Terminal(string terminalId, string companyCode = null)
        {
            // Only the identifiers are set here. The port type and Ethernet parameters stay as the
            // base class leaves them, and Connect throws unless they describe an Ethernet link.
            this.TerminalId = terminalId;
            this.CodiceAzienda = companyCode;
        }

        /// <summary>
        /// Initializes a new instance of P17Terminal with Ethernet (raw socket) configuration.
        /// </summary>
        /// <param name="iPAddress">The terminal IP address or hostname.</param>
        /// <param name="port">The raw socket port used by the P17 terminal.</param>
        /// <param name="terminalId">The terminal identifier (TID).</param>
        /// <param name="codiceAzienda">The company identifier (CID) for the transaction request.</param>
        public P17Terminal(string iPAddress, short port, string terminalId, string codiceAzienda)
        {
            this.TerminalId = terminalId;
            this.CodiceAzienda = codiceAzienda;
            this.PortType = PosApp.PortType.Ethernet;
            // The short port is widened to int, so ports above 32767 cannot be passed through this
            // signature.
            this.PortEthernetParams = new PortEthernetParams(iPAddress, (int)port);
        }

        /// <summary>
        /// Initializes a new P17Terminal using name-value settings stored for the terminal code.
        /// </summary>
        /// <param name="terminalCode">The POS terminal code used to resolve payment terminal settings.</param>
        public P17Terminal(string terminalCode)
        {
            // Each setting is looked up by terminal code, and the fourth argument is the default
            // used when nothing is stored.
            this.TerminalId = PosApp.GetSettingFromDataBase(terminalCode, "TerminalId", "Payment Terminal Ingienico TerminalID", "", false, null, null, null);
            this.CodiceAzienda = PosApp.GetSettingFromDataBase(terminalCode, "CodiceAzienda", "Payment Terminal Ingienico CompanyCode for multipos environments", "97000", false, null, null, null);
            string portType = PosApp.GetSettingFromDataBase(terminalCode, "PortType", "Payment Terminal Ingienico Communication Port [ETHERNET/COM]", "ETHERNET", false, null, null, null);
            string ipAddress = PosApp.GetSettingFromDataBase(terminalCode, "EthernetIP", "Payment Terminal Ingienico IP Address for Amount Exchange", "", false, null, null, null);
            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // above 32767, so a bad stored port aborts construction.
            short ePort = Convert.ToInt16(PosApp.GetSettingFromDataBase(terminalCode, "EthernetPort", "Payment Terminal Ingienico Port for Amount Exchange", "12346", false, null, null, null));
            short COMPort = Convert.ToInt16(PosApp.GetSettingFromDataBase(terminalCode, "COMPort", "Payment Terminal Ingienico Serial Port for Amount Exchange", "4", false, null, null, null));

            // The comparison is exact and case-sensitive; any value other than ETHERNET or COM
            // leaves the port settings unchanged.
            if (portType == "ETHERNET")
            {
                this.PortType = PosApp.PortType.Ethernet;
                this.PortEthernetParams = new PortEthernetParams(ipAddress, (int)ePort);
            }
            else if (portType == "COM")
            {
                // Connect accepts only Ethernet, so an instance configured here for a serial port
                // ends every operation with a communication exception.
                this.PortType = PosApp.PortType.Serial;
                int baudrate = 4;
                int dataBits = 1;
                System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
                int stopBits = 1;
                this.PortSerialParams = new PortSerialParams(COMPort, baudrate, parity, dataBits, stopBits);
            }
        }

        /// <summary>
        /// Performs an EFT-POS payment transaction. The operation first connects to the terminal,
        /// validates reachability, sends the payment request and waits for the payment response.
        /// The amount is provided in the POS currency and converted to minor units before transmission.
        /// </summary>
        /// <param name="totalAmount">The amount to authorize as a positive POS currency value.</param>
        /// <returns>A transaction result containing transaction identifiers, status and optional receipt data.</returns>
        /// <exception cref="PTCommunicationException">Thrown when the device is unreachable or socket communication fails.</exception>
        /// <exception cref="PTTransactionException">Thrown when the terminal reports an unexpected or failed payment response.</exception>
        public override PTTransactionResult ExchangeAmount(decimal totalAmount)
        {
            // The order is: dispose check, fresh connection, receipt-routing frame (which must be
            // acknowledged), ping check, status message, then the payment frame and its reply. The
            // finally block disconnects on every path, so no connection outlives the call.
            EnsureNotDisposed();
            try
            {
                Connect();
                SendEnableReceiptOnECR(PosApp.PrintPOSTicketToFiscalPrinter);
                // The ping runs only after the connection and the first frame have succeeded, and
                // it never stops the operation.
                ValidateTerminalReachability();
                ReportTerminalStatusMessage(Resources.P17TerminalWaitingForTransactionToFinishNotificationMessage);
                // Example: 12.345 becomes 1235 minor units, because ToMinorUnits rounds half away
                // from zero.
                int amountInCents = ToMinorUnits(totalAmount);
                var result = SendPaymentRequest(amountInCents);
                return result;
            }
            catch (PTTransactionCancelledException)
            {
                throw;
            }
            catch (PTTransactionException)
            {
                throw;
            }
            catch (PTCommunicationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unexpected error during payment command: " + ex.Message);
                throw new PTTransactionException(Resources.P17TerminalPaymentErrorMessage);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Performs an EFT-POS refund transaction. The operation first connects to the terminal,
        /// validates reachability, sends the refund request and waits for the refund response.
        /// The amount is provided in the POS currency and converted to minor units before transmission.
        /// </summary>
        /// <param name="totalAmount">The amount to refund as a positive POS currency value.</param>
        /// <returns>A transaction result containing transaction identifiers, status and optional receipt data.</returns>
        /// <exception cref="PTCommunicationException">Thrown when the device is unreachable or socket communication fails.</exception>
        /// <exception cref="PTTransactionException">Thrown when the terminal reports an unexpected or failed refund response.</exception>
        public override PTTransactionResult Refund(decimal totalAmount)
        {
            // Same sequence as ExchangeAmount, except that the amount goes out in a refund frame
            // and the refund read timeout applies.
            EnsureNotDisposed();
            try
            {
                Connect();
                SendEnableReceiptOnECR(PosApp.PrintPOSTicketToFiscalPrinter);
                ValidateTerminalReachability();
                ReportTerminalStatusMessage(Resources.P17TerminalWaitingForTransactionRefundNotificationMessage);
                int amountInCents = ToMinorUnits(totalAmount);
                var result = SendRefundRequest(amountInCents);
                return result;
            }
            catch (PTTransactionCancelledException)
            {
                throw;
            }
            catch (PTTransactionException)
            {
                throw;
            }
            catch (PTCommunicationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unexpected error during refund command: " + ex.Message);
                throw new PTTransactionException(Resources.P17TerminalRefundErrorMessage);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Voids or reverses a previous transaction on the P17 terminal.
        /// </summary>
        /// <param name="totalAmount">The amount of the transaction to void.</param>
        /// <param name="STAN">The System Trace Audit Number (STAN) of the transaction to void.</param>
        /// <param name="ticket2ECR">Whether to request the terminal to send the ticket receipt to the ECR/POS printer.</param>
        /// <returns>A transaction result containing transaction identifiers, status and optional receipt data.</returns>
        /// <exception cref="PTCommunicationException">Thrown when the terminal cannot be reached or communication fails.</exception>
        /// <exception cref="PTTransactionException">Thrown when the voiding transaction fails.</exception>
        public override PTTransactionResult Void(decimal totalAmount, string STAN, bool ticket2ECR)
        {
            // The reversal frame identifies the original transaction only by STAN, and the status
            // message shown is the refund one.
            EnsureNotDisposed();
            try
            {
                Connect();
                SendEnableReceiptOnECR(PosApp.PrintPOSTicketToFiscalPrinter);
                ValidateTerminalReachability();
                ReportTerminalStatusMessage(Resources.P17TerminalWaitingForTransactionRefundNotificationMessage);
                var result = SendReversalRequest(STAN);
                return result;
            }
            catch (PTTransactionCancelledException)
            {
                throw;
            }
            catch (PTTransactionException)
            {
                throw;
            }
            catch (PTCommunicationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unexpected error during void command: " + ex.Message);
                throw new PTCommunicationException(Resources.P17TerminalVoidErrorMessage);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Performs the P17 terminal closure transaction. This command triggers the closure process on the terminal
        /// and instructs it to send the closure ticket to the POS.
        /// </summary>
        /// <returns>A transaction result containing the closure response, including ticket receipt data if available.</returns>
        /// <exception cref="PTCommunicationException">Thrown when terminal reachability validation fails or the terminal cannot be contacted.</exception>
        /// <exception cref="PTTransactionException">Thrown when the closure transaction is rejected or fails unexpectedly.</exception>
        public override PTTransactionResult Closure()
        {
            // No ping check is made here, and false is sent for receipt routing. No ticket read
            // follows the closure reply.
            EnsureNotDisposed();
            try
            {
                Connect();
                SendEnableReceiptOnECR(false);
                ReportTerminalStatusMessage(Resources.P17TerminalWaitingForTransactionClosureNotificationMessage);
                var result = SendClosureRequest();
                return result;
            }
            catch (PTTransactionException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unexpected error during closure command: " + ex.Message);
                throw new PTTransactionException(Resources.P17TerminalClosureErrorMessage);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Performs the P17 terminal balance transaction. This command retrieves the terminal totals directly from the terminal.
        /// </summary>
        /// <returns>A transaction result containing the terminal totals, including ticket receipt data if available.</returns>
        /// <exception cref="PTCommunicationException">Thrown when terminal reachability validation fails or the terminal cannot be contacted.</exception>
        /// <exception cref="PTTransactionException">Thrown when the terminal balance transaction is rejected or fails unexpectedly.</exception>
        public override PTTransactionResult TerminalBalance()
        {
            // Sends false for receipt routing, then pings and requests the totals. Whether the
            // follow-up ticket is read still depends on PrintTicket2ECR.
            EnsureNotDisposed();
            try
            {
                Connect();
                SendEnableReceiptOnECR(false);
                ValidateTerminalReachability();
                ReportTerminalStatusMessage(Resources.P17TerminalWaitingForTerminalDataNotificationMessage);

                var result = SendTerminaTotalsRequest();
                return result;
            }
            catch (PTCommunicationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unexpected error during terminal balance: " + ex.Message);
                throw new PTTransactionException(Resources.P17TerminalTerminalBalanceErrorMessage);
            }
            finally
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Releases the raw socket connection and any underlying network stream resources.
        /// </summary>
        public override void Dispose()
        {
            // Repeated calls do nothing. After the first call, every public operation throws
            // ObjectDisposedException.
            if (_disposed) return;
            Disconnect();
            _disposed = true;
            GC.SuppressFinalize(this);
        }

        private void EnsureNotDisposed()
        {
            if (_disposed) throw new ObjectDisposedException("P17Terminal");
        }

        private void Connect()
        {
            // Dropping any earlier connection first means each operation starts on a new socket.
            Disconnect();
            // Only Ethernet is supported, so a serial or missing configuration is rejected before
            // any socket is created.
            if (PortType != PosApp.PortType.Ethernet || PortEthernetParams == null)
            {
                LogHandling.LogMessageToDisk("P17 Terminal Ethernet parameters are not properly configured.");
                throw new PTCommunicationException(Resources.P17TerminalEthernetParametersInvalidConfigurationMessage);
            }

            string ipAddress = PortEthernetParams.IPAddress;
            int port = PortEthernetParams.Port;

            if (string.IsNullOrWhiteSpace(ipAddress))
            {
                LogHandling.LogMessageToDisk("P17 Terminal IP address is not configured.");
                throw new PTCommunicationException(Resources.P17TerminalConnectionFailMessage);
            }

            _client = new TcpClient();
            try
            {
                // The asynchronous connect is waited on synchronously for up to ten seconds. A
                // refused connection faults the task, Wait throws, and the general catch below
                // maps the error.
                var connectTask = _client.ConnectAsync(ipAddress, port);
                if (!connectTask.Wait(DefaultConnectTimeoutMs))
                {
                    LogHandling.LogMessageToDisk($"P17 Terminal timeout connecting to terminal {ipAddress}:{port}.");
                    throw new PTCommunicationException(Resources.P17TerminalConnectionFailMessage);
                }

                _stream = _client.GetStream();
                // ReceiveMessage replaces this initial read timeout before each of its reads, but
                // ReceiveAckNak sets none, so acknowledgement reads use whichever timeout was set
                // last.
                _stream.ReadTimeout = PaymentResponseTimeoutMs;
                _stream.WriteTimeout = DefaultConnectTimeoutMs;
            }
            catch (PTCommunicationException)
            {
                Disconnect();
                throw;
            }
            catch (Exception ex)
            {
                Disconnect();
                LogHandling.LogMessageToDisk($"P17 Terminal error connecting to terminal {ipAddress}:{port} - {ex.Message}");
                throw new PTCommunicationException(Resources.P17TerminalConnectionFailMessage);
            }
        }

        private void Disconnect()
        {
            // Each release sits in its own try, so a failure disposing the stream still closes the
            // client. The fields are nulled in finally blocks, so repeated calls have no further
            // effect and EnsureConnected fails afterwards.
            try { _stream?.Dispose(); } catch { }
            finally { _stream = null; }
            try { _client?.Close(); } catch { }
            finally { _client = null; }
        }

        private void EnsureConnected()
        {
            // TcpClient.Connected reflects the state as of the last socket operation. This check
            // catches a closed or never-opened link, but not a peer that vanished silently.
            if (_client == null || !_client.Connected || _stream == null)
            {
                LogHandling.LogMessageToDisk("P17 terminal connection check failed. Connection is not open.");
                throw new PTCommunicationException(Resources.P17TerminalConnectionCheckFailMessage);
            }
        }

        /// <summary>
        /// Validates communication reachability with the configured P17 terminal over Ethernet using Ping
        /// before starting the transaction command flow.
        /// </summary>
        private void ValidateTerminalReachability()
        {
            // With no address configured, the ping check is skipped entirely.
            if (PortEthernetParams == null || string.IsNullOrWhiteSpace(PortEthernetParams.IPAddress))
                return;

            try
            {
                using (var ping = new Ping())
                {
                    // Waits up to five seconds for an ICMP echo. A failure only logs and shows a
                    // status message, so the operation continues; any exception from Ping is
                    // swallowed.
                    var reply = ping.Send(PortEthernetParams.IPAddress, 5000);
                    if (reply == null || reply.Status != IPStatus.Success)
                    {
                        LogHandling.LogMessageToDisk("P17 Terminal ping check failed. Terminal at " + PortEthernetParams.IPAddress + " is not reachable.");
                        ReportTerminalStatusMessage(Resources.P17TerminalConnectionFailMessage);
                    }
                }
            }
            catch { }
        }

        private void SendEnableReceiptOnECR(bool sohuldBePrintedOnECR)
        {
            // Sends '1' when the flag is true and '2' when it is false. Like any other request,
            // this frame must be acknowledged before the method returns.
            var sohuldBePrintedOnECRchar = sohuldBePrintedOnECR ? "1" : "2";
            var Payload = TerminalId + "0E" + sohuldBePrintedOnECRchar;
            SendMessage(Payload);

        }

        /// <summary>
        /// Payload layout: terminal id, type 0P, the eight-character cash register string, one flag
        /// character, four zeros, the eight-digit amount, 128 spaces and eight zeros. Example: 1235
        /// minor units is sent as 00001235.
        /// </summary>
        private PTTransactionResult SendPaymentRequest(int amountInCents, bool provideGTAdditionalData = false)
        {
            var MessageType = "0P";
            var CashRegisterString = GetCashRegisterString();
            var amountSpec = amountInCents.ToString("D8", CultureInfo.InvariantCulture);
            var TransactionIDBlank = new string(' ', 128);
            var FreeDataBlank = "00000000";
            var AdditionalGTFieldsFlag = provideGTAdditionalData ? "1" : "0";
            var AdditionalGTFields = "0000";
            var PayLoad = TerminalId + MessageType + CashRegisterString + AdditionalGTFieldsFlag + AdditionalGTFields +
                          amountSpec + TransactionIDBlank + FreeDataBlank;
            SendMessage(PayLoad);
            // This literal status is shown after the localized waiting message that ExchangeAmount
            // has already reported.
            ReportTerminalStatusMessage("Waiting for POS Transaction to finish..");
            string response;
            try
            {
                // A read failure drops the connection immediately and rethrows; the caller's
                // finally then calls Disconnect again, which does nothing more.
                response = ReceiveMessage(PaymentResponseTimeoutMs);
            }
            catch
            {
                Disconnect();
                throw;
            }

            // Offset 11 counts from the first received character, framing included. A reply of
            // twelve characters or fewer gives an empty or one-character code and falls to the
            // default branch.
            var paymentResult = SafeSubstring(response, 11, 2);
            PTTransactionResult result;
            switch (paymentResult)
            {
                case "00":
                    result = DecodePositivePaymentMessage(response);
                    break;
                case "01":
                    result = DecodeNegativePaymentMessage(response);
                    break;
                // Any code other than 00 or 01 is reported as a failed result rather than thrown,
                // with the received code included in the message.
                default:
                    result = new PTTransactionResult()
                    {
                        TerminalId = TerminalId,
                        IsTransactionOK = false,
                        TransactionMessage = "There was an error during the payment. (Payment result code '" + paymentResult + "' unexpected. Expecting 00 or 01)"
                    };
                    break;
            }

            // The ticket chunks follow the reply as separate frames, and each one is checksummed
            // and acknowledged inside ReceiveMessage.
            if (PrintTicket2ECR)
            {
                string[] ticket = TryReadTicketResponse();
                result.Ticket = ticket;
                result = ParseTransactionReceipt(result);
            }

            return result;
        }

        /// <summary>
        /// Request layout: terminal id, type 0T, cash register string and eight zeros. Only result
        /// code 00 is decoded; every other code yields a failed result with a fixed message.
        /// </summary>
        private PTTransactionResult SendTerminaTotalsRequest()
        {
            var MessageType = "0T";
            var CashRegisterString = GetCashRegisterString();
            var FreeDataBlank = "00000000";
            var PayLoad = TerminalId + MessageType + CashRegisterString + FreeDataBlank;
            SendMessage(PayLoad);

            string response;
            try
            {
                response = ReceiveMessage(TerminalTotalsResponseTimeoutMs);
            }
            catch
            {
                Disconnect();
                throw;
            }

            var paymentResult = SafeSubstring(response, 11, 2);
            PTTransactionResult result;
            switch (paymentResult)
            {
                case "00":
                    result = DecodePositiveTerminalTotalsMessage(response);
                    break;
                default:
                    result = new PTTransactionResult()
                    {
                        TerminalId = TerminalId,
                        IsTransactionOK = false,
                        TransactionMessage = "Payment unexpected"
                    };
                    break;
            }

            if (PrintTicket2ECR)
            {
                string[] ticket = TryReadTicketResponse();
                result.Ticket = ticket;
                // Totals tickets go through the acquirer-aware parser, which can overwrite
                // TerminalBalance with the host total found on the receipt.
                result = ParseTerminalBalanceReceipt(result);
            }

            return result;
        }

        /// <summary>
        /// Request layout: terminal id, type 0S, cash register string, the STAN exactly as given
        /// with no padding, and two zeros. Codes 00 and 01 decode to success and failure; other
        /// codes still extract card type, acquirer and STAN from the fixed offsets.
        /// </summary>
        private PTTransactionResult SendReversalRequest(string STAN)
        {
            var MessageType = "0S";
            var CashRegisterString = GetCashRegisterString();
            var FreeDataBlank = "00";
            var PayLoad = TerminalId + MessageType + CashRegisterString + STAN + FreeDataBlank;
            SendMessage(PayLoad);

            string response;
            try
            {
                response = ReceiveMessage(ReversalResponseTimeoutMs);
            }
            catch
            {
                Disconnect();
                throw;
            }

            var reversalResult = SafeSubstring(response, 11, 2);
            PTTransactionResult result;
            switch (reversalResult)
            {
                case "00":
                    result = DecodePositiveReversalMessage(response);
                    break;
                case "01":
                    result = DecodeNegativeReversalMessage(response);
                    break;
                default:
                    result = new PTTransactionResult()
                    {
                        TerminalId = TerminalId,
                        IsTransactionOK = false,
                        TransactionMessage = "There was an error during the reversal (void). (Reversal result code '" + reversalResult + "' unexpected. Expecting 00 or 01)",
                        CardType = ParseCardType(SafeSubstring(response, 48, 1)),
                        AcquirerId = SafeSubstring(response, 49, 11).Trim(),
                        STAN = SafeSubstring(response, 60, 6).Trim()
                    };
                    break;
            }

            if (PrintTicket2ECR)
            {
                string[] ticket = TryReadTicketResponse();
                result.Ticket = ticket;
                // Reversal tickets use the same parser as totals, so AcquirerValues and
                // TerminalBalance may be filled from the receipt text.
                result = ParseTerminalBalanceReceipt(result);
            }

            return result;
        }

        /// <summary>
        /// Request layout: terminal id, type 0A, cash register string, five zeros, the eight-digit
        /// amount and eight zeros. Both 00 and 01 go to DecodeRefundMessage, which sets
        /// IsTransactionOK from the code.
        /// </summary>
        private PTTransactionResult SendRefundRequest(int amountInCents)
        {
            var MessageType = "0A";
            var CashRegisterString = GetCashRegisterString();
            var amountSpec = amountInCents.ToString("D8", CultureInfo.InvariantCulture);
            var AdditionalGTFields = "00000";
            var FreeDataBlank = "00000000";
            var PayLoad = TerminalId + MessageType + CashRegisterString + AdditionalGTFields + amountSpec + FreeDataBlank;
            SendMessage(PayLoad);

            string response;
            try
            {
                response = ReceiveMessage(RefundResponseTimeoutMs);
            }
            catch
            {
                Disconnect();
                throw;
            }

            var paymentResult = SafeSubstring(response, 11, 2);
            PTTransactionResult result;
            switch (paymentResult)
            {
                case "00":
                case "01":
                    result = DecodeRefundMessage(response);
                    break;
                default:
                    result = new PTTransactionResult()
                    {
                        TerminalId = TerminalId,
                        IsTransactionOK = false,
                        TransactionMessage = "There was an error during the refund. (Refund result code '" + paymentResult + "' unexpected. Expecting 00 or 01)"
                    };
                    break;
            }

            if (PrintTicket2ECR)
            {
                string[] ticket = TryReadTicketResponse();
                result.Ticket = ticket;
                result = ParseTransactionReceipt(result);
            }

            return result;
        }

        /// <summary>
        /// Request layout: terminal id, type 0C, cash register string and eight zeros. The read has
        /// no local catch, and Closure's finally still disconnects on failure.
        /// </summary>
        private PTTransactionResult SendClosureRequest()
        {
            var MessageType = "0C";
            var CashRegisterString = GetCashRegisterString();
            var FreeDataBlank = "00000000";
            var Payload = TerminalId + MessageType + CashRegisterString + FreeDataBlank;
            SendMessage(Payload);

            var response = ReceiveMessage(ClosureResponseTimeoutMs);
            var paymentResult = SafeSubstring(response, 11, 2);
            PTTransactionResult result;
            switch (paymentResult)
            {
                case "00":
                    result = DecodePositiveClosureMessage(response);
                    break;
                case "01":
                    // A 01 reply never returns a result here, because DecodeNegativeClosureMessage
                    // throws a PTTransactionException.
                    result = DecodeNegativeClosureMessage(response);
                    break;
                default:
                    result = new PTTransactionResult()
                    {
                        TerminalId = TerminalId,
                        IsTransactionOK = false,
                        TransactionMessage = "There was an error during closure. (Result code '" + paymentResult + "' unexpected. Expecting 00 or 01)"
                    };
                    break;
            }

            return result;
        }

        private void SendMessage(string payload)
        {
            // Every send is followed by a blocking wait for the three-byte acknowledgement, so
            // only one request is in flight at a time. A rejected or missing ACK raises
            // PTCommunicationException.
            EnsureConnected();
            string messageToSend = CreateMessageEnvelope(payload);
            var bytes = Encoding.ASCII.GetBytes(messageToSend);
            try
            {
                _stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Disconnect();
                LogHandling.LogMessageToDisk("P17 Terminal error sending message to terminal - " + ex.Message);
                throw new PTCommunicationException(Resources.P17SendMessageErrorMessage);
            }
            // Flush and the acknowledgement read sit outside the try, so their failures are not
            // converted here and reach the public operation's handlers as they are.
            _stream.Flush();
            ReceiveAckNak(payload);
        }

        /// <summary>
        /// Loops until a non-progress frame arrives. Progress frames are reported and skipped; any
        /// other frame must carry a valid trailing checksum and is answered with ACK, or with NAK
        /// followed by an exception. The returned string keeps its framing and checksum characters.
        /// </summary>
        private string ReceiveMessage(int timeoutMs)
        {
            EnsureConnected();
            // The timeout applies to each Read, so a steady flow of progress frames keeps the wait
            // going indefinitely.
            _stream.ReadTimeout = timeoutMs;

            while (true)
            {
                var buffer = new byte[DefaultReadBufferSize];
                // The result of one Read is treated as exactly one frame, whatever TCP delivered
                // in it.
                var bytesRead = _stream.Read(buffer, 0, buffer.Length);
                // Zero bytes means the terminal closed the connection.
                if (bytesRead <= 0)
                {
                    LogHandling.LogMessageToDisk("Did not receive a response from the POS terminal.");
                    throw new PTCommunicationException(Resources.P17TerminalReceieveMessageErrorMessage);
                }

                string response = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                if (bytesRead < 2)
                {
                    LogHandling.LogMessageToDisk("Invalid response received from the POS terminal: " + response);
                    throw new PTCommunicationException(Resources.P17TerminalReceieveMessageErrorMessage);
                }

                // Progress frames are exactly 22 characters, start with 0x01 and end with 0x04;
                // the 20 characters between them are the text shown.
                if (IsProgressUpdateMessage(response))
                {
                    var progressMessage = response.Substring(1, 20).Trim();
                    ReportTerminalStatusMessage(progressMessage);
                    continue;
                }

                // The checksum covers every character before the last one, including the framing
                // characters.
                string data = response.Substring(0, bytesRead - 1);
                var expectedChecksum = CheckSum(data);
                var actualChecksum = (int)response[bytesRead - 1];
                if (expectedChecksum == actualChecksum)
                {
                    SendAckNak(true);
                }
                else
                {
                    SendAckNak(false);
                    LogHandling.LogMessageToDisk($"Checksum error in response from POS terminal. Expected: {expectedChecksum}, Actual: {actualChecksum}, Full response: {response}");
                    throw new PTCommunicationException(Resources.P17TerminalReceieveMessageErrorMessage);
                }

                return response;
            }
        }

        /// <summary>
        /// Reads until exactly three bytes have arrived, looping over short reads. An end of stream
        /// at any point raises PTCommunicationException.
        /// </summary>
        private void ReceiveAckNak(string originalPayload)
        {
            EnsureConnected();
            byte[] buffer = new byte[AckLength];
            int offset = 0;
            while (offset < AckLength)
            {
                int read = _stream.Read(buffer, offset, AckLength - offset);
                if (read <= 0) throw new PTCommunicationException(Resources.P17TerminalReceieveMessageErrorMessage);
                offset += read;
            }

            // 0x7A is the checksum of ACK and ETX: 0x06 XOR 0x03 = 0x05, then 0x05 XOR 0x7F =
            // 0x7A. A NAK or any other three bytes is treated as a communication failure.
            byte[] expectedAck = new byte[] { 0x06, 0x03, 0x7A };
            if (buffer[0] != expectedAck[0] || buffer[1] != expectedAck[1] || buffer[2] != expectedAck[2])
            {
                LogHandling.LogMessageToDisk("P17 Terminal invalid ACK message received from POS terminal.");
                throw new PTCommunicationException(Resources.P17TerminalReceieveMessageErrorMessage);
            }
        }

        private bool IsProgressUpdateMessage(string message)
        {
            // Length is checked first, so indexes 0 and 21 are always in range when they are read.
            return message.Length == 22 && message[0] == 0x01 && message[21] == 0x04;
        }

        private void SendAckNak(bool success)
        {
            EnsureConnected();
            // Builds the same three-byte shape that ReceiveAckNak expects: ACK or NAK, ETX,
            // checksum. For NAK, 0x15 XOR 0x03 = 0x16, and 0x16 XOR 0x7F gives 0x69.
            string ack = success ? $"{(char)0x06}{(char)0x03}" : $"{(char)0x15}{(char)0x03}";
            ack += ((char)CheckSum(ack)).ToString();
            var bytes = Encoding.ASCII.GetBytes(ack);
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }

        private string CreateMessageEnvelope(string payload)
        {
            // The checksum is taken over STX, payload and ETX together and appended as a single
            // character.
            string message = string.Format("{0}{1}{2}", STX, payload, ETX);
            message += ((char)CheckSum(message)).ToString();
            return message;
        }

        private int CheckSum(string message)
        {
            // XORs every character code, then flips the low seven bits with 0x7F. Index 0 is read
            // unconditionally, so every caller must pass at least one character.
            int checksum = message[0];
            for (int i = 1; i < message.Length; i++)
            {
                checksum ^= message[i];
            }
            return checksum ^ 0x7F;
        }

        /// <summary>
        /// Collects receipt chunks until one contains the EOF marker, a read fails or times out
        /// after three seconds, or a frame is too short. Each chunk drops the first 11 and last 2
        /// characters: a 40-character frame yields characters 11 through 37, 27 in all. Returns
        /// null when nothing was collected.
        /// </summary>
        private string[] TryReadTicketResponse()
        {
            var ticketParts = new List<string>();
            while (true)
            {
                string ticketMessage;
                try
                {
                    ticketMessage = ReceiveMessage(TicketChunkTimeoutMs);
                }
                catch
                {
                    break;
                }

                if (ticketMessage.Length < 13)
                {
                    break;
                }

                string chunk = ticketMessage.Substring(11, ticketMessage.Length - 13);
                ticketParts.Add(chunk);
                // Checking the whole frame as well also finds an EOF that sits in the trimmed-off
                // characters.
                bool isLastChunk = chunk.IndexOf(EOF) >= 0 || ticketMessage.IndexOf(EOF) >= 0;
                if (isLastChunk)
                {
                    break;
                }
            }

            return ticketParts.Count == 0 ? null : ticketParts.ToArray();
        }

        /// <summary>
        /// Positive payment offsets: PAN at 13 (19 chars), date/time text at 41 (7), card type at
        /// 48 (1), acquirer at 49 (11), STAN at 60 (6). Short replies give empty strings through
        /// SafeSubstring instead of throwing.
        /// </summary>
        private PTTransactionResult DecodePositivePaymentMessage(string response)
        {
            var tr = new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = true,
                PAN = SafeSubstring(response, 13, 19).Trim(),
                TransactionMessage = "Payment successful",
                STAN = SafeSubstring(response, 60, 6).Trim(),
                AcquirerId = SafeSubstring(response, 49, 11).Trim(),
                TransactionTime = BuildTransactionDateTime(response, 41),
                CardType = ParseCardType(SafeSubstring(response, 48, 1))
            };
            return tr;
        }

        private PTTransactionResult DecodeNegativePaymentMessage(string response)
        {
            // Offsets 13 to 36 carry the terminal's failure text, which is appended to the fixed
            // prefix; no PAN or time is read.
            var errorMessage = SafeSubstring(response, 13, 24).Trim();
            var cardTypeCode = SafeSubstring(response, 48, 1);
            var acquirerId = SafeSubstring(response, 49, 11).Trim();
            var stan = SafeSubstring(response, 60, 6).Trim();
            return new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = false,
                TransactionMessage = "Payment unsuccessful " + errorMessage,
                STAN = stan,
                AcquirerId = acquirerId,
                CardType = ParseCardType(cardTypeCode)
            };
        }

        private PTTransactionResult DecodePositiveReversalMessage(string response)
        {
            var tr = new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = true,
                TransactionMessage = "Reversal (void) successful",
                PAN = SafeSubstring(response, 13, 19).Trim(),
                TransactionTime = BuildTransactionDateTime(response, 41),
                CardType = ParseCardType(SafeSubstring(response, 48, 1)),
                AcquirerId = SafeSubstring(response, 49, 11).Trim(),
                STAN = SafeSubstring(response, 60, 6).Trim()
            };
            return tr;
        }

        private PTTransactionResult DecodeNegativeReversalMessage(string response)
        {
            // Unlike the negative payment decoder, this keeps PAN and time from the same offsets
            // used for success, and the failure text is appended untrimmed.
            var tr = new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = false,
                PAN = SafeSubstring(response, 13, 19).Trim(),
                TransactionTime = BuildTransactionDateTime(response, 41),
                TransactionMessage = "Reversal (void) failed: " + SafeSubstring(response, 13, 24),
                CardType = ParseCardType(SafeSubstring(response, 48, 1)),
                AcquirerId = SafeSubstring(response, 49, 11).Trim(),
                STAN = SafeSubstring(response, 60, 6).Trim()
            };
            return tr;
        }

        private PTTransactionResult DecodePositiveTerminalTotalsMessage(string result)
        {
            // Offset 13 carries a 16-digit amount in minor units: 0000000000012345 gives 123.45.
            var rawBalance = SafeSubstring(result, 13, 16);
            var terminalBalance = ParseProtocolAmount16(rawBalance);
            var tr = new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = true,
                TerminalBalance = terminalBalance,
                TransactionMessage = "Terminal balance retrieved successfully"
            };
            return tr;
        }

        private PTTransactionResult DecodePositiveClosureMessage(string response)
        {
            // The two 16-digit totals sit back to back at offsets 13 and 29. They are formatted
            // with two decimals in invariant culture, so 12345 minor units prints as 123.45.
            var closureTotal = SafeSubstring(response, 13, 16);
            var ecrTotal = SafeSubstring(response, 29, 16);
            var closureAmount = ParseProtocolAmount16(closureTotal);
            var ecrAmount = ParseProtocolAmount16(ecrTotal);

            return new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = true,
                TransactionMessage = $"Close POS session successful.\r\n" +
                                     $"EFT-POS Total Amount: {closureAmount.ToString("0.00", CultureInfo.InvariantCulture)}\r\n" +
                                     $"Host Total Amount: {ecrAmount.ToString("0.00", CultureInfo.InvariantCulture)}"
            };
        }

        /// <summary>
        /// Always throws, so a negative closure never produces a result object. The text from
        /// offset 37 (12 chars) is labelled AcquirerId in the message.
        /// </summary>
        private PTTransactionResult DecodeNegativeClosureMessage(string response)
        {
            var errorMessage = SafeSubstring(response, 13, 24).Trim();
            var ecrErrorMessage = SafeSubstring(response, 37, 12).Trim();
            var stan = SafeSubstring(response, 49, 6).Trim();
            throw new PTTransactionException($"Closure unsuccessful. Error: {errorMessage}, AcquirerId: {ecrErrorMessage}, STAN: {stan}");
        }

        private PTTransactionResult DecodeRefundMessage(string response)
        {
            // Refund offsets: result code at 11, message at 13 (24 chars), PAN at 37 (19),
            // acquirer at 41 (11), time at 57 (7).
            return new PTTransactionResult()
            {
                TerminalId = TerminalId,
                IsTransactionOK = SafeSubstring(response, 11, 2) == "00",
                TransactionMessage = SafeSubstring(response, 13, 24).Trim(),
                PAN = SafeSubstring(response, 37, 19).Trim(),
                AcquirerId = SafeSubstring(response, 41, 11).Trim(),
                TransactionTime = BuildTransactionDateTime(response, 57)
            };
        }

        /// <summary>
        /// Returns the seven raw characters trimmed, with no date parsing; a short reply gives an
        /// empty string.
        /// </summary>
        private string BuildTransactionDateTime(string response, int startPosition)
        {
            var transactionDate = SafeSubstring(response, startPosition, 7);
            return transactionDate.Trim();
        }

        private BankCardType ParseCardType(string code)
        {
            // Code 1 maps to debit and 2 to credit; 3, an empty code and anything else map to
            // Other.
            switch (code)
            {
                case "1":
                    return BankCardType.DebitCard;
                case "2":
                    return BankCardType.CreditCard;
                case "3":
                    return BankCardType.Other;
                default:
                    return BankCardType.Other;
            }
        }

        private int ToMinorUnits(decimal amount)
        {
            // The decimal-to-int cast throws OverflowException above int range, which is about
            // 21.4 million currency units.
            return (int)Math.Round(amount * 100m, MidpointRounding.AwayFromZero);
        }

        private string GetCashRegisterString()
        {
            // The same fixed eight-character value goes into every request at the same position.
            return "12345678";
        }

        private decimal ParseProtocolAmount16(string raw)
        {
            // Blank or non-numeric input gives zero instead of failing. A parsed value is read as
            // minor units, so 250 becomes 2.50.
            if (string.IsNullOrWhiteSpace(raw))
                return 0m;
            if (!long.TryParse(raw.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
                return 0m;
            return value / 100m;
        }

        private string SafeSubstring(string value, int startIndex, int length)
        {
            // Clamps instead of throwing: an out-of-range start yields an empty string, and a
            // length past the end is cut short. Example: a 20-character value with start 13 and
            // length 19 yields 7 characters.
            if (string.IsNullOrEmpty(value)) return string.Empty;
            if (startIndex < 0 || startIndex >= value.Length) return string.Empty;
            var available = value.Length - startIndex;
            var actualLength = Math.Min(length, available);
            return value.Substring(startIndex, actualLength);
        }

        /// <summary>
        /// Extracts the terminal totals from the partialTransactionResult ticket string.
        /// Sums EFT totals and reads the host total for comparison.
        /// </summary>
        /// <param name="partialTransactionResult">The transaction result from the terminal.</param>
        /// <returns>The updated transaction result with the Acquirer Values and Terminal Balance populated.</returns>
        protected virtual PTTransactionResult ParseTerminalBalanceReceipt(PTTransactionResult partialTransactionResult)
        {
            // rslt is the same object as the argument, so its Ticket and totals are changed in
            // place.
            PTTransactionResult rslt = partialTransactionResult;
            var ticketStr = string.Concat(partialTransactionResult.Ticket ?? new string[0]);
            // When the chunks join to nothing, Ticket is left as it was; a null Ticket then skips
            // the scan below.
            if (ticketStr != "")
            {
                LogHandling.LogMessageToDisk(ticketStr);
                // Removes the characters }, ~, DEL and line feed, then cuts the rest into
                // 24-character lines. A remainder shorter than 24 is dropped, so 50 characters
                // give 2 lines and lose the last 2.
                string data = ticketStr.Replace('}'.ToString(), "").Replace('~'.ToString(), "").Replace('\x7F'.ToString(), "").Replace('\n'.ToString(), "");
                int ticketMaxLength = 24;
                rslt.Ticket = new string[data.Length / ticketMaxLength];
                int i;
                for (i = 0; i < data.Length / ticketMaxLength; i++)
                {
                    rslt.Ticket[i] = data.Substring(i * ticketMaxLength, ticketMaxLength);
                }
            }

            // AcquirerValues is always replaced with a new list, even when no ticket is present.
            rslt.AcquirerValues = new List<AcquirerValue>();
            var currentAcquirerName = string.Empty;
            var currentAcquirerTotal = 0m;
            // Amounts are parsed with Italian number formatting, so 1.234,56 reads as 1234.56.
            var culture = new CultureInfo("IT");
            if (rslt.Ticket != null)
            {
                try
                {
                    var hostTotalFound = false;
                    for (int i = 0; i < rslt.Ticket.Length; i++)
                    {
                        // A blank line closes the current acquirer block, recording it only if it
                        // has a name and a non-zero total, and the following line becomes the next
                        // acquirer name. A blank final line makes that lookup run past the array;
                        // the exception is caught below and parsing stops with what was gathered.
                        if (rslt.Ticket[i].Trim() == string.Empty)
                        {
                            if (currentAcquirerName != string.Empty && currentAcquirerTotal != 0)
                            {
                                rslt.AcquirerValues.Add(new AcquirerValue() { Name = currentAcquirerName, Value = currentAcquirerTotal });
                            }
                            currentAcquirerName = GetAcquirerName(rslt.Ticket, i);
                            currentAcquirerTotal = 0m;
                        }
                        else
                        {
                            // These lowercase total headings also mark that a host total has been
                            // seen, which decides how a later TOTALE HOST line is read.
                            if (rslt.Ticket[i].StartsWith("Totali     EUR") || rslt.Ticket[i].StartsWith("Totale     EUR")) hostTotalFound = true;
                            if (rslt.Ticket[i].StartsWith("TOTALE EUR") ||
                                rslt.Ticket[i].StartsWith("TOT.DCC EUR") ||
                                rslt.Ticket[i].StartsWith("Totali     EUR") ||
                                rslt.Ticket[i].StartsWith("Totale     EUR"))
                            {
                                decimal amount = 0m;
                                // The amount is taken from columns 14 to 23, and a parse failure
                                // adds zero.
                                decimal.TryParse(rslt.Ticket[i].Substring(14, 10).Trim(), NumberStyles.Number, culture, out amount);
                                currentAcquirerTotal += amount;
                            }
                            // The first grand or host total line ends the scan and sets
                            // TerminalBalance. The acquirer block still open at that point is not
                            // added to AcquirerValues.
                            if (rslt.Ticket[i].StartsWith("TOTALE GENERALE") || rslt.Ticket[i].StartsWith("TOTALE HOST") || rslt.Ticket[i].StartsWith("Totale Pagamenti"))
                            {
                                if (hostTotalFound && rslt.Ticket[i].StartsWith("TOTALE HOST"))
                                {
                                    // After a lowercase total heading, TOTALE HOST carries its
                                    // amount on the same line, in columns 16 to 23.
                                    decimal.TryParse(rslt.Ticket[i].Substring(16, 8).Trim(), NumberStyles.Number, culture, out decimal totalAmount);
                                    currentAcquirerTotal = totalAmount;
                                }
                                else
                                {
                                    // Otherwise the amount is on the next line, in columns 10 to
                                    // 23. Reading past the last line throws, and the catch below
                                    // handles it.
                                    decimal.TryParse(rslt.Ticket[i + 1].Substring(10, 14).Trim(), NumberStyles.Number, culture, out decimal totalAmount);
                                    currentAcquirerTotal = totalAmount;
                                }
                                rslt.TerminalBalance = currentAcquirerTotal;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Parsing errors are logged, and the result is returned with whatever acquirer
                    // values and balance were set before the failure.
                    LogHandling.LogMessageToDisk("Unable to parse POS ticket. " + ex.Message);
                }
            }
            else
                LogHandling.LogMessageToDisk("Ticket string is empty");
            LogHandling.LogMessageToDisk($"TransactionResult {rslt.IsTransactionOK}, {rslt.TransactionMessage}");

            return rslt;
        }

        /// <summary>
        /// Only reshapes the receipt into 24-character lines and logs it; no amounts are extracted.
        /// Used for payment and refund tickets.
        /// </summary>
        protected virtual PTTransactionResult ParseTransactionReceipt(PTTransactionResult partialTransactionResult)
        {
            PTTransactionResult rslt = partialTransactionResult;
            var ticketStr = string.Concat(partialTransactionResult.Ticket ?? new string[0]);
            if (ticketStr != "")
            {
                LogHandling.LogMessageToDisk(ticketStr);
                string data = ticketStr.Replace('}'.ToString(), "").Replace('~'.ToString(), "").Replace('\x7F'.ToString(), "").Replace('\n'.ToString(), "");
                int ticketMaxLength = 24;
                rslt.Ticket = new string[data.Length / ticketMaxLength];
                int i;
                for (i = 0; i < data.Length / ticketMaxLength; i++)
                {
                    rslt.Ticket[i] = data.Substring(i * ticketMaxLength, ticketMaxLength);
                }
            }

            LogHandling.LogMessageToDisk($"TransactionResult {rslt.IsTransactionOK}, {rslt.TransactionMessage}");

            return rslt;
        }

        protected virtual string GetAcquirerName(string[] tk, int i)
        {
            // The acquirer name is the line right after a blank line, trimmed. Overriding this
            // changes how ParseTerminalBalanceReceipt labels each block.
            return tk[i + 1].Trim();
        }
    }
}
