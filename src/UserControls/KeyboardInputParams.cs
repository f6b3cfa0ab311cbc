namespace NorvoVik.UserControls
{
    /// <summary>
    /// What the numeric keypad asks for: the message shown, the edit mask of the value, its
    /// starting value and its limits (an amount, or a percentage up to MaxPercentualValue).
    /// </summary>
    public class KeyboardInputParams
    {
        public string Message { get; set; }
        public string EditMask { get; set; }
        public decimal InitialValue { get; set; }
        public decimal MinValue { get; set; }
        public decimal? MaxValoricValue { get; set; }
        public decimal? MaxPercentualValue { get; set; }
    }
}
