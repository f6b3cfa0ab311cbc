using System;
using System.Globalization;

namespace BbcCore
{
    /// <summary>
    /// Reads boarding passes in the IATA bar-coded format (BCBP): "M", the number of legs, then
    /// the first leg's fixed fields (passenger, booking, route, carrier, flight, day of the year,
    /// class and seat) in the first 60 characters.
    /// </summary>
    public static class BarcodeOperations
    {
        private const int MandatoryLength = 60;

        public static bool IsBoardingPass(string barcode)
        {
            return barcode != null && barcode.Length >= MandatoryLength && barcode[0] == 'M' && barcode[1] >= '1' && barcode[1] <= '4';
        }

        /// <summary>A boarding pass is valid for a flight of today or tomorrow.</summary>
        public static bool IsBoardingPassValid(string barcode)
        {
            int day;
            if (!IsBoardingPass(barcode) || !int.TryParse(barcode.Substring(44, 3), NumberStyles.None, CultureInfo.InvariantCulture, out day))
                return false;
            return day == DateTime.Today.DayOfYear || day == DateTime.Today.AddDays(1).DayOfYear;
        }

        /// <summary>Shows who flies where and when, and returns the boarding pass to keep with the receipt.</summary>
        public static string GetAndShowBoardingPassInfo(string barcode)
        {
            Messages.ShowMessageInfo(string.Format("Passenger: {0}\nFlight: {1} {2}\nFrom {3} to {4}, day {5} of the year\nClass {6}, seat {7}",
                barcode.Substring(2, 20).Trim(), barcode.Substring(36, 3).Trim(), barcode.Substring(39, 5).Trim(), barcode.Substring(30, 3),
                barcode.Substring(33, 3), barcode.Substring(44, 3), barcode.Substring(47, 1), barcode.Substring(48, 4).TrimStart('0')));
            return barcode;
        }
    }
}
