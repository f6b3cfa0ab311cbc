/*
 * A TextEdit whose inner text box suggests and completes entries from the Items list.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BbcCore
{
    /// <summary>A text editor that suggests the Items that start with what is typed.</summary>
    public class AutoCompleteTextBox : TextEdit
    {
        string[] items;

        public string[] Items
        {
            get { return items; }
            set
            {
                items = value;
                // The old suggestions are cleared first so the new list replaces them; null leaves
                // none and switches completion off.
                textBox.AutoCompleteCustomSource.Clear();
                if (value != null)
                    textBox.AutoCompleteCustomSource.AddRange(value);
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBox.AutoCompleteMode = value == null ? AutoCompleteMode.None : AutoCompleteMode.SuggestAppend;
            }
        }
    }
}
