/*
 * Builds a window that lays the view model's sequences out as action panels in rows and recolours
 * them as the view model reports progress. The constructor groups panels into horizontal rows
 * inside the vertical panel, keyed by sequence number in dictActionUI, then subscribes to the view
 * model's events. Those handlers look panels up by NumSequence to highlight, mark or clear them.
 * Showing the form starts the sequence; closing it unsubscribes and disposes the panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace VirtualMux
{
    public partial class SequencesDisplay : Form
    {
        /// <summary>
        /// Maps each sequence number to its panel; keys are made unique in the constructor so
        /// highlight events can find one panel per number.
        /// </summary>
        Dictionary<int, ActionPanel> dictActionUI = new Dictionary<int, ActionPanel>();
        private int nbActionPanelByLine =7;
        private readonly int HeightLine = 130;
       
        private SequenceDisplayViewModel _viewModel;

        /// <summary>
        /// Static, so the constructors of every instance share this lock while building their
        /// panels.
        /// </summary>
        private static object _addPanelObject = new object();

        public SequencesDisplay(SequenceDisplayViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;
            // Recomputed from the form width, so the initial value of 7 is replaced before use.
            nbActionPanelByLine = this.Width/ActionPanel.SizePanel;

            int i = 0;
            FlowLayoutPanel flpHorizontalDisplay = new FlowLayoutPanel();
            flpHorizontalDisplay.FlowDirection = FlowDirection.LeftToRight;
            flpHorizontalDisplay.Size = new Size((int)(this.Width * 0.95 * GeneralConst.ScreenScalingFactor), (int)(HeightLine * GeneralConst.ScreenScalingFactor));

            lock (_addPanelObject)
            {
                foreach (SequenceObject so in _viewModel.Sequences)
                {
                    // A duplicate number is bumped until free, and the SequenceObject itself keeps
                    // the new value; for numbers 1, 1, 2 the result is 1, 2, 3.
                    while (dictActionUI.ContainsKey(so.NumSequence))
                    {
                        so.NumSequence++;
                    }

                    ActionPanel actionPanel = new ActionPanel(so);
                    flpHorizontalDisplay.Controls.Add(actionPanel);

                    dictActionUI.Add(so.NumSequence, actionPanel);

                    ++i;

                    // Each time a row fills it is added and a fresh row started; with 7 per line
                    // and 15 sequences the rows hold 7, 7 and the last 1, which is added after the
                    // loop.
                    if (i != 0 && (i % nbActionPanelByLine) == 0)
                    {
                        flpVerticalDisplay.Controls.Add(flpHorizontalDisplay);

                        flpHorizontalDisplay = new FlowLayoutPanel();
                        flpHorizontalDisplay.FlowDirection = FlowDirection.LeftToRight;
                        flpHorizontalDisplay.Size = new Size((int)(this.Width * 0.95 * GeneralConst.ScreenScalingFactor), (int)(HeightLine * GeneralConst.ScreenScalingFactor));
                    }

                    // While the view model's timer is active, stepping is driven by it, so the
                    // manual Previous/Next buttons are hidden.
                    actionPanel.HideOrShowTrigger(_viewModel.Timer.IsActive);
                    btnNext.Visible = !_viewModel.Timer.IsActive;
                    btnPrevious.Visible = !_viewModel.Timer.IsActive;
                }
            }

            flpVerticalDisplay.Controls.Add(flpHorizontalDisplay);
        
            GeneralConst.AppliedGoodIcon(this);

            _viewModel.ActiveNextActionEvent += ActiveNextSequence;
            _viewModel.ActivePreviousActionEvent += ActivePreviousSequence;
            _viewModel.FinishSequenceEvent += FinishSequence;
            _viewModel.UpdateInfosEvent += UpdateLblInfos;
            _viewModel.UpdateNbTimesInfoEvent += UpdateNbTimesInfos;

        }

        private void FinishSequence(object sender, EventArgs args)
        {
            foreach (ActionPanel ap in dictActionUI.Values)
            {
                ap.RemoveBackGround();
            }
        }

        private void ActivePreviousSequence(object sender, MultipleEventArgs<SequenceObject, SequenceObject> args)
        {
            if (args.Value1 != null && args.Value2 != null)
            {
                SequenceObject current = args.Value2;
                // Value1 is the sequence being left and Value2 the one becoming current.
                int previous = args.Value1.NumSequence;
                int next = current.NumSequence;

                if (dictActionUI.ContainsKey(previous))
                    dictActionUI[previous].RemoveBackGround();

                if (dictActionUI.ContainsKey(next))
                    dictActionUI[next].ActiveBackGroundAction();
            }
        }

        private void ActiveNextSequence(object sender, CustomEventArgs<SequenceObject> args)
        {
            if (args.Value != null)
            {
                SequenceObject current = args.Value;
                int next = current.NumSequence;
                if (dictActionUI.ContainsKey(next))
                {
                    dictActionUI[next].ActiveBackGroundAction();

                    // Marks the panel numbered one below as passed, which relies on sequence
                    // numbers being consecutive.
                    if (dictActionUI.ContainsKey(next - 1))
                        dictActionUI[next - 1].ActionAlreadyPassBackground();
                }
            }
        }

        private void UpdateLblInfos(object sender, CustomEventArgs<string> args)
        {
            // Invoke sets the text on the thread that owns the label, whichever thread raised the
            // event.
            if(args != null)
                lblInfos.Invoke(new Action(() => lblInfos.Text = args.Value));
        }

        private void UpdateNbTimesInfos(object sender, CustomEventArgs<string> args)
        {
            if (args != null)
                lblNbTimes.Invoke(new Action(() => lblNbTimes.Text = args.Value));
        } 

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            _viewModel.ActivePreviousAction();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _viewModel.ActiveNextAction();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            // Only hides the form, so the subscriptions stay live and the sequence keeps updating
            // the panels.
            this.Hide();
        }

        /// <summary>
        /// Undoes the constructor's subscriptions so the view model no longer calls into this form,
        /// then disposes every panel.
        /// </summary>
        public void DisposeSequenceDisplay()
        {
            _viewModel.ActiveNextActionEvent -= ActiveNextSequence;
            _viewModel.ActivePreviousActionEvent -= ActivePreviousSequence;
            _viewModel.FinishSequenceEvent -= FinishSequence;
            _viewModel.UpdateInfosEvent -= UpdateLblInfos;
            _viewModel.UpdateNbTimesInfoEvent -= UpdateNbTimesInfos;

            foreach (ActionPanel ap in dictActionUI.Values)
            {
                ap.Dispose();
            }
        }

        private void SequencesDisplay_Shown(object sender, EventArgs e)
        {
            // Starting only once the form is shown means the panels and handlers already exist
            // when the first events arrive.
            _viewModel.StartSequence();
            this.btnHide.Focus();
        }

        private void SequencesDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeSequenceDisplay();
        }
    }
}
