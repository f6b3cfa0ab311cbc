/*
 * Carries which button action a press event reports, and logs that action to disk when each
 * instance is created.
 */
namespace NorvoVik.UserControls
{
    public class ButtonPressedEventArgs
    {
        private ButtonActions action;
        /// <summary>
        /// Read-only: the value is set once by the constructor.
        /// </summary>
        public ButtonActions Action
        {
            get { return action; }
        }

        public ButtonPressedEventArgs(ButtonActions action)
        {
            this.action = action;
            BbcCore.LogHandling.LogMessageToDisk(string.Format("Current action : {0}", action));
        }
    }
}
