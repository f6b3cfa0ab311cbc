using System;

namespace NorvoVik
{
    /// <summary>The lot (season) a product row is sold from, with its validity.</summary>
    public class Lot
    {
        public Lot(int lotId, string lotName, DateTime startDate, DateTime endDate)
        {
            LotId = lotId;
            LotName = lotName;
            StartDate = startDate;
            EndDate = endDate;
        }

        public int LotId { get; }
        public string LotName { get; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
    }
}
