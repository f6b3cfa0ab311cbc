using System;
using BbcCore;
using NorvoVik.FiscalPrinters;

namespace NorvoVik
{
    public static partial class PosApp
    {
        /// <summary>The fiscal printer in use, or null.</summary>
        public static BasicFiscalPrinter basicFiscalPrinter { get; set; }

        /// <summary>Shows the text, and the amount when given, on the customer display of the fiscal printer.</summary>
        public static void ShowMessageOnDisplay(string text, decimal? amount = null)
        {
            IHasDisplay display = IsPrinterConnected ? basicFiscalPrinter as IHasDisplay : null;
            if (display != null)
                display.DisplayText(amount == null ? text : text + " " + amount.Value.ToString("N2"));
        }
    }
}
