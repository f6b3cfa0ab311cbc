using System;
using BbcCore;
using NorvoVik.UserControls;

namespace NorvoVik
{
    // Out of the build until the types it names exist: Global Blue tax free and the main window.
    public static partial class PosApp
    {
        /// <summary>The main window, once it is open.</summary>
        public static MainPosForm MainPosForm { get; set; }

        /// <summary>The Global Blue tax free service, when tax free is used.</summary>
        public static BbcCore.TaxFree.GlobalBlueClient globalBlueClient { get; set; }
    }
}
