using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorvoVik.Tests
{
    /// <summary>
    /// Plays the user: answers the modal dialogs (forms and message boxes) the code under test opens,
    /// in order, and clicks.
    /// </summary>
    public static class Dialogs
    {
        public static void Answer(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                if (queue.Count == 1)
                    Application.Idle -= idle;
                queue.Dequeue()(form);
            };
            Application.Idle += idle;
        }

        /// <summary>Clicks the button whose text holds text (a message box's "Yes", a form's "OK").</summary>
        public static void Click(Form form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "").Contains(text)).PerformClick();
        }

        /// <summary>Raises the control's MouseUp, as a click released at (x, y) would.</summary>
        public static void MouseUp(Control control, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Taps a cell of a grid's table: pressed, it becomes the current cell; released, it is clicked.</summary>
        public static void Tap(DataGridView table, int column, int row)
        {
            table.CurrentCell = table.Rows[row].Cells[column];
            System.Drawing.Rectangle cell = table.GetCellDisplayRectangle(column, row, false);
            MouseUp(table, cell.X + 2, cell.Y + 2);
            CellClick(table, column, row);
        }

        /// <summary>Taps a button: pressed, it takes the focus if it can (as Mono does), released, it is clicked.</summary>
        public static void Tap(DevExpress.XtraEditors.SimpleButton button)
        {
            if (button.CanSelect)
                button.Select();
            button.PerformClick();
        }

        /// <summary>Whether the table draws a text in the cell (row -1: the column's header), that is dark pixels.</summary>
        public static bool ShowsText(DataGridView table, int column, int row)
        {
            System.Drawing.Rectangle cell = table.GetCellDisplayRectangle(column, row, false);
            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(table.Width, table.Height))
            {
                table.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, table.Width, table.Height));
                return Enumerable.Range(cell.Left + 2, cell.Width - 4).Any(x => Enumerable.Range(cell.Top + 2, cell.Height - 4).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.4));
            }
        }

        /// <summary>Clicks a cell of a grid's table, as a tap on it does.</summary>
        public static void CellClick(DataGridView table, int column, int row)
        {
            System.Drawing.Rectangle cell = table.GetCellDisplayRectangle(column, row, false);
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
        }

        /// <summary>Types text into the box and presses Enter, as a barcode scanner does.</summary>
        public static void Scan(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>The text of a message box (Mono's message box keeps it in msgbox_text).</summary>
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
        }

        public static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }

    /// <summary>
    /// While it lives, answers every modal dialog shown with the next of Answers (OK when none is
    /// left) and keeps the message box texts in Shown.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        readonly HashSet<Form> answered = new HashSet<Form>();

        public MessageBoxes()
        {
            Application.Idle += Answer;
        }

        public Queue<DialogResult> Answers { get; } = new Queue<DialogResult>();

        public List<string> Shown { get; } = new List<string>();

        void Answer(object sender, EventArgs e)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (box == null)
                return;
            answered.Add(box);
            Shown.Add(Dialogs.MessageText(box));
            box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
        }

        public void Dispose()
        {
            Application.Idle -= Answer;
        }
    }
}
