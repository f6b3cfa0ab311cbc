using System;
using BbcCore;

namespace NorvoVik
{
    // Out of the build until the types it names exist: Global Blue tax free.
    public static partial class PosApp
    {
        /// <summary>The Global Blue tax free service, when tax free is used.</summary>
        public static BbcCore.TaxFree.GlobalBlueClient globalBlueClient { get; set; }
    }
}
