using System.Drawing;
using System.Windows.Forms;

namespace ns2
{
    internal static class Class0
    {
        /// <summary>
        /// Asks for one line of text in a modal dialog. Returns the text on OK, and "" otherwise.
        /// </summary>
        internal static string smethod_0(string string_0, string string_1, string string_2)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button button = new Button();
            Button button2 = new Button();
            // The two parts are joined with no separator, so any spacing must be part of them.
            label.Text = string_1 + string_2;
            label.SetBounds(9, 9, 372, 60);
            textBox.SetBounds(12, 75, 372, 20);
            button.Text = "OK";
            button.DialogResult = DialogResult.OK;
            button.SetBounds(228, 105, 75, 23);
            button2.Text = "Cancel";
            button2.DialogResult = DialogResult.Cancel;
            button2.SetBounds(309, 105, 75, 23);
            form.Text = string_0;
            form.ClientSize = new Size(396, 140);
            form.Controls.AddRange(new Control[] { label, textBox, button, button2 });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter then picks OK and Escape picks Cancel.
            form.AcceptButton = button;
            form.CancelButton = button2;
            using (form)
            {
                // The text is read before the using block disposes the form and its controls. OK
                // with an empty box also returns "", so callers cannot tell it from Cancel.
                return form.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            }
        }
    }
}
