/*
 * A modal dialog that shows channels 1 to 32 as check boxes, ticked from the list it is given. OK
 * rebuilds UserChannelChoose from the ticked rows and closes with DialogResult.OK. Cancel leaves
 * UserChannelChoose as a copy of the list passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VirtualMux
{
    /// <summary>
    /// Lets the user tick the channels, 1 to 32, that a sequence step is sent to. OK returns them
    /// in UserChannelChoose.
    /// </summary>
    public class ChannelSelection : Form
    {
        private readonly CheckedListBox clbChannels = new CheckedListBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public List<int> UserChannelChoose { get; private set; }

        public ChannelSelection(List<int> channels)
        {
            Text = "Channels";
            ClientSize = new Size(180, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Copying keeps the caller's list unchanged, so after Cancel UserChannelChoose still
            // holds the original selection.
            UserChannelChoose = new List<int>(channels);

            clbChannels.SetBounds(5, 5, 170, 290);
            clbChannels.CheckOnClick = true;
            // Row i-1 holds channel i, and btnOk_Click depends on that offset of one.
            for (int i = 1; i <= AbstractMode.MAX_CHANNELS; i++)
                clbChannels.Items.Add("CHA" + i, channels.Contains(i));

            btnOk.Text = "OK";
            btnOk.SetBounds(15, 300, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(95, 300, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { clbChannels, btnOk, btnCancel });
            GeneralConst.AppliedGoodIcon(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Turns the zero-based ticked rows back into channel numbers in ascending row order.
            // For example, ticking rows 0 and 4 gives channels 1 and 5, and ticking nothing gives
            // an empty list.
            UserChannelChoose = clbChannels.CheckedIndices.Cast<int>().Select(index => index + 1).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
