using System;
using BbcCore;
using NorvoVik.UserControls;

namespace NorvoVik
{
    // Out of the build until the types it names exist: Global Blue tax free, the main window
    // and the on-screen keyboard.
    public static partial class PosApp
    {
        private static QwertyKeyboardXtraForm keyboard;

        /// <summary>The main window, once it is open.</summary>
        public static MainPosForm MainPosForm { get; set; }

        /// <summary>The Global Blue tax free service, when tax free is used.</summary>
        public static BbcCore.TaxFree.GlobalBlueClient globalBlueClient { get; set; }

        /// <summary>Opens the on-screen keyboard (one window, hidden again when closed).</summary>
        public static void ShowKeyboard()
        {
            if (keyboard == null)
                keyboard = new QwertyKeyboardXtraForm();
            keyboard.Show();
            keyboard.BringToFront();
        }
    }
}
