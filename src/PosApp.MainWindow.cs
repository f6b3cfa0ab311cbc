namespace NorvoVik
{
    public static partial class PosApp
    {
        /// <summary>The main window, once it is open.</summary>
        public static MainPosForm MainPosForm { get; set; }
    }
}
