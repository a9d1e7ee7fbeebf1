using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommBridazo
{
    /// <summary>
    /// Shows the characters 0 to 255 with their codes. Picking one (double click or OK) sets
    /// asciiChar and closes with DialogResult.Yes; any other close gives another result.
    /// </summary>
    public class ASCIIchart : Form
    {
        public char asciiChar;
        private ListBox listBox_chars = new ListBox();
        private Button button_ok = new Button();
        private Button button_cancel = new Button();

        public ASCIIchart()
        {
            Text = "ASCII chart";
            ClientSize = new Size(220, 300);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            listBox_chars.SetBounds(5, 5, 210, 260);
            listBox_chars.Font = new Font(FontFamily.GenericMonospace, 9F);
            // Control characters have no glyph, so only their code is shown.
            for (int i = 0; i < 256; i++)
                listBox_chars.Items.Add(i.ToString("000") + "   " + (Char.IsControl(Convert.ToChar(i)) ? "" : Convert.ToChar(i).ToString()));
            listBox_chars.DoubleClick += new EventHandler(button_ok_Click);

            button_ok.Text = "OK";
            button_ok.SetBounds(60, 270, 75, 23);
            button_ok.Click += new EventHandler(button_ok_Click);
            button_cancel.Text = "Cancel";
            button_cancel.SetBounds(140, 270, 75, 23);
            button_cancel.DialogResult = DialogResult.Cancel;
            CancelButton = button_cancel;

            Controls.AddRange(new Control[] { listBox_chars, button_ok, button_cancel });
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (listBox_chars.SelectedIndex < 0)
                return;
            asciiChar = Convert.ToChar(listBox_chars.SelectedIndex);
            DialogResult = DialogResult.Yes;
        }
    }
}
