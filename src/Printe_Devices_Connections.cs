/*
 * Holds the settings for reaching a device over Ethernet or a serial port, as two classes with
 * public fields. Each class overrides Equals so that settings compare by value rather than by
 * reference.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace NorvoVik
{
    public class PortEthernetParams
    {
        public string IPAddress;
        public int Port;

        public PortEthernetParams() { }

        public PortEthernetParams(string iPAddress, int port)
        {
            IPAddress = iPAddress;
            Port = port;
        }

        /// <summary>
        /// Equal only when both the address string and the port match; the string comparison is
        /// ordinal and case-sensitive. A null argument or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            PortEthernetParams param = obj as PortEthernetParams;
            if (param == null)
                return false;
            else
                return (this.IPAddress == param.IPAddress) && this.Port == param.Port;
        }
    }

    public class PortSerialParams
    {
        public short PortNumber;
        public int BaudRate;
        public System.IO.Ports.Parity Parity;
        public int DataBits;
        public int StopBits;

        public PortSerialParams() { }

        public PortSerialParams(short portNumber, int baudRate, System.IO.Ports.Parity parity, int dataBits, int stopBits)
        {
            PortNumber = portNumber;
            BaudRate = baudRate;
            Parity = parity;
            DataBits = dataBits;
            StopBits = stopBits;
        }

        /// <summary>
        /// Only PortNumber is compared, so two settings on port number 3 with baud rates 9600 and
        /// 115200 count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            PortSerialParams param = obj as PortSerialParams;
            if (param == null)
                return false;
            else
                return this.PortNumber == param.PortNumber;
        }
    }
}
