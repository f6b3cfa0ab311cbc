/*
 * Builds the keypad in code and sends each button's key string to Press. Press edits the text of
 * the current input: the editor given to SetParameters, or else the display's InputValue.
 * SetParameters stores the limits, shows the message, writes the initial value and turns on
 * type-over. Press builds the new text, checks it against the maximum, and only then assigns it.
 */
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The numeric keypad the screens share (PosApp.NumericKeyboard): its keys type into the editor
    /// given to SetParameters, or else into the main window's keyboard display; the first key after
    /// SetParameters types over the initial value. A key that would take the value past the limit
    /// of KeyboardInputParams is ignored. The keys take no focus, so a grid's editor stays open.
    /// </summary>
    public class NumericKeyboardUserControl : BaseUserControl
    {
        private readonly LabelControl labelControlMsg;
        private KeyboardInputParams parameters;
        private TextEdit target;
        private bool typeOver;

        public NumericKeyboardUserControl()
        {
            labelControlMsg = new LabelControl { Name = "labelControlMsg", Dock = DockStyle.Top, Text = Resources.NumericKeyboardUserControl_labelControlMsg_Text };
            TableLayoutPanel keys = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 5 };
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Each row pairs a resource caption with the string passed to Press, and "\b" is
            // backspace. Rows with a null caption are skipped, so the last two of the 15 cells
            // stay empty. The separator comes from the current culture so that Parse accepts it.
            string[,] captions =
            {
                { Resources.NumericKeyboardUserControl_button7_Text, "7" }, { Resources.NumericKeyboardUserControl_button8_Text, "8" }, { Resources.NumericKeyboardUserControl_button9_Text, "9" },
                { Resources.NumericKeyboardUserControl_button4_Text, "4" }, { Resources.NumericKeyboardUserControl_button5_Text, "5" }, { Resources.NumericKeyboardUserControl_button6_Text, "6" },
                { Resources.NumericKeyboardUserControl_button1_Text, "1" }, { Resources.NumericKeyboardUserControl_button2_Text, "2" }, { Resources.NumericKeyboardUserControl_button3_Text, "3" },
                { Resources.NumericKeyboardUserControl_buttonMinus_Text, "-" }, { Resources.NumericKeyboardUserControl_button0_Text, "0" }, { Resources.NumericKeyboardUserControl_buttonComma_Text, separator },
                { Resources.NumericKeyboardUserControl_buttonBkSpace_Text, "\b" }, { null, null }, { null, null }
            };
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                if (captions[i, 0] == null)
                    continue;
                // The loop copies the key into a local so that each click handler keeps its own
                // key. Capturing i would give every button the value i has after the loop, which
                // is 5 and outside the array.
                string key = captions[i, 1];
                SimpleButton button = new SimpleButton { Name = "button" + key, Text = captions[i, 0], Dock = DockStyle.Fill, AllowFocus = false };
                button.Click += (s, e) => Press(key);
                keys.Controls.Add(button);
            }
            Controls.Add(keys);
            Controls.Add(labelControlMsg);
        }

        /// <summary>The main window's display of the value typed, when no editor is given.</summary>
        public KeyboardDisplayUserControl KeyboardDisplayUserControl { get; set; }

        /// <summary>
        /// Resolves to null when there is no target and no display, and every member below checks
        /// for that.
        /// </summary>
        private TextEdit Input => target ?? KeyboardDisplayUserControl?.InputValue;

        public decimal Value
        {
            // Empty or unparsable text reads as 0; for example "-" on its own gives 0.
            get { return Parse(Input?.Text) ?? 0; }
            set
            {
                if (Input != null)
                    Input.EditValue = value;
            }
        }

        public void SetParameters(KeyboardInputParams parameters, TextEdit target)
        {
            this.parameters = parameters;
            this.target = target;
            labelControlMsg.Text = parameters.Message;
            if (KeyboardDisplayUserControl != null)
                KeyboardDisplayUserControl.Message.Text = parameters.Message;
            // The target must be assigned before this line, because Value writes through Input.
            Value = parameters.InitialValue;
            typeOver = true;
        }

        public void FocusInputValueTextBox()
        {
            Input?.Focus();
            Input?.SelectAll();
        }

        private void Press(string key)
        {
            TextEdit input = Input;
            if (input == null)
                return;
            // In type-over mode the text starts empty: with an initial value of 50, pressing "7"
            // gives "7", not "507". Backspace gives "" and minus gives "-".
            string text = typeOver ? "" : input.Text ?? "";
            // The flag is cleared even if the limit check below rejects the key, so the next key
            // appends to the existing text.
            typeOver = false;
            if (key == "\b")
                text = text.Length > 0 ? text.Substring(0, text.Length - 1) : "";
            else if (key == "-")
                text = text.StartsWith("-") ? text.Substring(1) : "-" + text;
            else
                text += key;

            // The valoric limit takes precedence, and the percentual limit is used only when the
            // valoric one is null. Only an upper bound is checked, and text that doesn't parse,
            // such as "-", gives null and passes. With a max of 100, "10" then "0" gives "100";
            // another "0" would give 1000, so it is ignored.
            decimal? max = parameters?.MaxValoricValue ?? parameters?.MaxPercentualValue;
            if (max != null && Parse(text) > max)
                return;
            input.Text = text;
        }

        private static decimal? Parse(string text)
        {
            decimal value;
            // NumberStyles.Number allows a leading sign, thousands separators and a decimal point,
            // all in the current culture.
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : (decimal?)null;
        }
    }
}
