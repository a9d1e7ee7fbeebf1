/*
 * A dialog, built entirely in code, for editing the step list and timer of a SequenceViewModel.
 * The constructor copies each stored step into a SequencePanel row, and the timer values into the
 * timer controls. Rows raise add and delete events that this form answers by inserting or removing
 * rows, then renumbering every row. The view model is written only when OK is clicked, which
 * rebuilds its list from the rows in screen order. Cancel closes through its DialogResult and
 * leaves the view model untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VirtualMux
{
    /// <summary>
    /// Editor of the sequence that the data trigger runs: one SequencePanel per step, and the
    /// timer that can run the steps by themselves. OK stores them in the view model; Cancel leaves
    /// it as it was.
    /// </summary>
    public class SequenceConfig : Form
    {
        /// <summary>
        /// Read while the form opens and written only in btnOk_Click.
        /// </summary>
        private readonly SequenceViewModel _viewModel;
        /// <summary>
        /// Kept in the same order as the children of flpSequences. An index here is also a layout
        /// position and, plus one, a step number. After the constructor it always holds at least
        /// one row.
        /// </summary>
        private readonly List<SequencePanel> _rows = new List<SequencePanel>();

        private readonly FlowLayoutPanel flpSequences = new FlowLayoutPanel();
        private readonly CheckBox chkTimer = new CheckBox();
        private readonly NumericUpDown nudTimerDelay = new NumericUpDown();
        private readonly NumericUpDown nudNbTimes = new NumericUpDown();
        private readonly ComboBox cmbTimerTrigger = new ComboBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public SequenceConfig(SequenceViewModel viewModel)
        {
            _viewModel = viewModel;
            Text = "Sequence";
            ClientSize = new Size((int)(1020 * GeneralConst.ScreenScalingFactor), 400);
            StartPosition = FormStartPosition.CenterParent;

            flpSequences.FlowDirection = FlowDirection.TopDown;
            flpSequences.WrapContents = false;
            flpSequences.AutoScroll = true;
            flpSequences.SetBounds(5, 5, ClientSize.Width - 10, 320);

            chkTimer.Text = "Sequence timer";
            chkTimer.SetBounds(5, 335, 120, 23);
            chkTimer.CheckedChanged += new EventHandler(chkTimer_CheckedChanged);
            Label lblDelay = new Label { Text = "Delay (ms):", TextAlign = ContentAlignment.MiddleRight };
            lblDelay.SetBounds(130, 335, 75, 23);
            nudTimerDelay.SetBounds(210, 335, 80, 23);
            // One billion still fits in an int, so the cast in btnOk_Click keeps the value. The
            // minimum stays at the default of 0.
            nudTimerDelay.Maximum = 1000000000;
            Label lblNbTimes = new Label { Text = "Times:", TextAlign = ContentAlignment.MiddleRight };
            lblNbTimes.SetBounds(295, 335, 50, 23);
            nudNbTimes.SetBounds(350, 335, 60, 23);
            nudNbTimes.Minimum = 1;
            nudNbTimes.Maximum = 1000000;
            Label lblTrigger = new Label { Text = "Start/stop on:", TextAlign = ContentAlignment.MiddleRight };
            lblTrigger.SetBounds(415, 335, 85, 23);
            cmbTimerTrigger.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTimerTrigger.SetBounds(505, 335, 150, 23);
            // The items are the trigger objects themselves, so SelectedItem can be set from the
            // view model and cast back to ITriggerSource on OK. With no DisplayMember set, each
            // item is shown by its ToString.
            foreach (ITriggerSource trigger in TriggerManager.Instance.Triggers)
                cmbTimerTrigger.Items.Add(trigger);

            btnOk.Text = "OK";
            btnOk.SetBounds(ClientSize.Width - 165, 370, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(ClientSize.Width - 85, 370, 75, 23);
            // A form shown modally closes when this button is clicked, and no handler runs, so
            // nothing reaches the view model.
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { flpSequences, chkTimer, lblDelay, nudTimerDelay, lblNbTimes, nudNbTimes,
                lblTrigger, cmbTimerTrigger, btnOk, btnCancel });

            // Each row gets its own copy of the channel list, so edits made in the dialog cannot
            // change the stored step before OK.
            foreach (SequenceObject seq in _viewModel.Sequence)
            {
                SequencePanel row = AddRow(_rows.Count);
                row.Trigger = seq.Trigger;
                row.Action = seq.Action;
                row.ListChannels = new List<int>(seq.ListChannels);
                row.DelayAfterAction = seq.DelayAfterAction;
            }
            // An empty sequence still opens with one blank step. row_DeleteSequencePanel relies on
            // there being at least one row.
            if (_rows.Count == 0)
                AddRow(0);
            // Clamped because NumericUpDown rejects values below its Minimum. For example, a
            // stored delay of -5 shows as 0, and a NbTimes of 0 shows as 1.
            nudTimerDelay.Value = Math.Max(0, _viewModel.Timer.Delay);
            nudNbTimes.Value = Math.Max(1, _viewModel.Timer.NbTimes);
            // A timer with no trigger yet starts on the manager's trigger 0.
            cmbTimerTrigger.SelectedItem = _viewModel.Timer.TimerTrigger ?? TriggerManager.Instance.GetTrigger(0);
            chkTimer.Checked = _viewModel.Timer.IsActive;
            // CheckedChanged fires only when the value changes. When IsActive is false the box
            // stays unchecked, so this direct call is what disables the timer controls.
            chkTimer_CheckedChanged(chkTimer, EventArgs.Empty);
            GeneralConst.AppliedGoodIcon(this);
        }

        /// <summary>
        /// Inserts a new step at position index and numbers every step from 1.
        /// </summary>
        private SequencePanel AddRow(int index)
        {
            // The 0 is only provisional, because Renumber gives the real number before this method
            // returns.
            SequencePanel row = new SequencePanel(0);
            row.AddSequencePanel += new SequencePanel.AddSequencePanelEventHandler(row_AddSequencePanel);
            row.DeleteSequencePanel += new SequencePanel.DeleteSequencePanelEventHandler(row_DeleteSequencePanel);
            row.HideOrShowTrigger(chkTimer.Checked);
            _rows.Insert(index, row);
            flpSequences.Controls.Add(row);
            // Controls.Add appends at the end, so the row is moved to match its place in _rows.
            // For example, adding below step 1 of A, B, C inserts at index 1, giving A, new, B, C
            // numbered 1 to 4.
            flpSequences.Controls.SetChildIndex(row, index);
            Renumber();
            return row;
        }

        private void Renumber()
        {
            // Numbers are always position plus one. btnOk_Click copies them into the stored steps.
            for (int i = 0; i < _rows.Count; i++)
                _rows[i].NumSequence = i + 1;
        }

        private void row_AddSequencePanel(object sender, CustomEventArgs<int> e)
        {
            // The new step goes directly below the row that asked for it.
            AddRow(_rows.IndexOf((SequencePanel)sender) + 1);
        }

        /// <summary>
        /// Removes the step; the last one left stays.
        /// </summary>
        private void row_DeleteSequencePanel(object sender, CustomEventArgs<int> e)
        {
            SequencePanel row = (SequencePanel)sender;
            // The last remaining row is kept, so the sequence never becomes empty.
            if (_rows.Count <= 1)
                return;
            // Removed from both the list and the layout so the two orders stay equal. Renumber
            // then closes the gap: deleting step 2 of 4 turns the old steps 3 and 4 into 2 and 3.
            _rows.Remove(row);
            flpSequences.Controls.Remove(row);
            row.DisposeSequencePanel();
            row.Dispose();
            Renumber();
        }

        private void chkTimer_CheckedChanged(object sender, EventArgs e)
        {
            foreach (SequencePanel row in _rows)
                row.HideOrShowTrigger(chkTimer.Checked);
            // The three timer controls can be edited only while the timer box is checked. Each
            // row's trigger field is switched to match the same state.
            nudTimerDelay.Enabled = nudNbTimes.Enabled = cmbTimerTrigger.Enabled = chkTimer.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The stored list is rebuilt from scratch, so deleted rows disappear and the order
            // follows the screen.
            _viewModel.ClearSequenceList();
            foreach (SequencePanel row in _rows)
            {
                _viewModel.AddSequenceObject(new SequenceObject
                {
                    NumSequence = row.NumSequence,
                    Trigger = row.Trigger,
                    Action = row.Action,
                    ListChannels = new List<int>(row.ListChannels),
                    DelayAfterAction = row.DelayAfterAction
                });
            }
            // The timer values are stored even when the timer is off, so they come back the next
            // time the dialog opens.
            _viewModel.Timer.IsActive = chkTimer.Checked;
            _viewModel.Timer.Delay = (int)nudTimerDelay.Value;
            _viewModel.Timer.NbTimes = (int)nudNbTimes.Value;
            _viewModel.Timer.TimerTrigger = (ITriggerSource)cmbTimerTrigger.SelectedItem;
            // btnOk has no DialogResult of its own. Setting it here closes the modal form only
            // after everything has been stored.
            DialogResult = DialogResult.OK;
        }
    }
}
