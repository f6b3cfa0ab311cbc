namespace NorvoVik.FiscalPrinters.Models.CustomRTServerResponse
{
    /// <summary>Every answer of the Custom RT server: responseCode 0 when done, else the error and its description.</summary>
    public abstract class Response
    {
        public int responseCode;
        public string responseDesc;
    }

    public class SystemDateGetDate : Response
    {
        public string date;
    }

    public class SystemDateSetDate : Response { }

    public class GetDailyStatusResponse : Response
    {
        public string cashuuid;
        /// <summary>0 day closed, 1 day open.</summary>
        public string status;
        public string lastznum;
        public string grandTotal;
    }

    public class GetDailyOpenResponse : Response
    {
        public string znum;
        public string dtime;
    }

    /// <summary>A till on the server (getCashRegister).</summary>
    public class ArrayRow
    {
        public string cashuuid;
        public string name;
        public string description;
        public string shop;
        public string status;
    }

    public class GetCashRegister : Response
    {
        public ArrayRow[] arrayRow;
    }

    public class GetDailyStatusArray : Response
    {
        public GetDailyStatusResponse[] arrayRow;
    }

    /// <summary>A day's totals per VAT rate (getReport type 2).</summary>
    public class Arrayrow
    {
        public string dtime;
        public string vatvalue;
        public string gross;
        public string tax;
    }

    public class GetDeviceDayVats : Response
    {
        public Arrayrow[] arrayRow;
    }

    /// <summary>A closure of the device (getDeviceZStatus).</summary>
    public class arrayRow
    {
        public string znum;
        public string dtime;
        public string amount;
    }

    public class GetDeviceZStatus : Response
    {
        public arrayRow[] arrayRow;
    }

    public class GetFirmwareVersion : Response
    {
        public string version;
    }

    /// <summary>responseCode comes as text here, unlike the other answers.</summary>
    public class InsertCashRegister
    {
        public string responseCode;
        public string responseDesc;
        public string ucashUuid;
    }

    public class InsertFiscalDocument : Response
    {
        public int fiscalDocID;
    }

    public class InsertUserData : Response
    {
        public string[] inserted;
    }

    public class InsertZDocument : Response { }
}
