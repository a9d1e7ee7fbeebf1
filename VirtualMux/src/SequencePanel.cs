/*
 * Builds one editable row of a sequence: a left-to-right panel with controls for the trigger, the
 * action, the channel set and the delay after the action, plus "-" and "+" buttons. Each value
 * lives in a backing field. Its property setter pushes the value into the matching control, and
 * the control handlers write back through the same setters, whose equality checks end that round
 * trip. The constructor must create every control before adding any of them. Delete and add clicks
 * are raised as events carrying the row number, and DisposeSequencePanel detaches the handlers and
 * disposes the child controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


namespace VirtualMux
{
    /// <summary>
    /// Being a FlowLayoutPanel, it lays out children in the order they were added and skips hidden
    /// ones, so hiding a control moves the later ones left.
    /// </summary>
    public class SequencePanel : FlowLayoutPanel
    {
        /// <summary>
        /// Unscaled row height in pixels; every use multiplies it by
        /// GeneralConst.ScreenScalingFactor and truncates the result to int.
        /// </summary>
        public static readonly int CUSTOM_HEIGHT = 25;

        private Button btnDeleteAction;
        private Button btnAddAction;
        private Button btnChannelSelection;
        private ComboBox cmbTriggerSelection;
        private ComboBox cmbActionSelection;
        private ComboBox cmbChannelSelection;
        private Label lblNumSequence;
        private Label lblTrigger;
        private Label lblAction;
        private Label lblChannel;
        private Label lblMillisecond;
        private Label lblDelayAfter;
        private NumericUpDown nudDelayAfterActions;
        private Label lblDummyLabel;

        private int _numSequence;
        private ITriggerSource _trigger;
        private Actions _action;
        /// <summary>
        /// Channels are stored 1-based, so CHA1 is 1; the channel combo's init, its handler, the
        /// star button's dialog and the setter all keep this list in step with the combo.
        /// </summary>
        private List<int> _listChannels;
        /// <summary>
        /// Starts false, but the add button stays visible, as a new Button is, until IsFirst is
        /// assigned.
        /// </summary>
        private bool _isFirst = false;
        /// <summary>
        /// Delay in milliseconds, kept equal to the spin box value.
        /// </summary>
        private int _delayAfterAction = 0;

        public int NumSequence
        {
            get => _numSequence;
            set
            {
                // Equal values are skipped, so a num of 0 in the constructor keeps the "0: " text
                // already set by InitLblNumSequence.
                if (_numSequence != value)
                {
                    _numSequence = value;
                    // For example, 3 is shown as "3: ".
                    lblNumSequence.Text = value.ToString() + ": ";
                }
            }
        }

        public bool IsFirst
        {
            get => _isFirst;
            set
            {
                _isFirst = value;
                // Only the add button follows this flag; the delete button shows on every row.
                btnAddAction.Visible = _isFirst;
            }
        }

        public ITriggerSource Trigger
        {
            get => _trigger;
            set
            {
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
                // trigger handler does not run again here.
                if (_trigger != value)
                {
                    _trigger = value;
                    cmbTriggerSelection.SelectedItem = value;
                }
            }
        }

        public Actions Action
        {
            get => _action;
            set
            {
                // The action combo listens to SelectedValueChanged, which also fires for this
                // selection made from code; its handler calls this setter again, and this check
                // ends the cycle when it receives the same object.
                if (_action != value)
                {
                    _action = value;
                    cmbActionSelection.SelectedItem = value;
                }
            }
        }

        public List<int> ListChannels
        {
            get => _listChannels;
            set
            {
                // An empty list matches no branch and leaves the controls untouched, which is why
                // the constructor can assign one before any control exists.
                _listChannels = value;
                // The combo has "All" at index 0, "Custom" at 1 and channel n at n + 1; for
                // example, a list of [3] selects index 4, "CHA3". The star button is hidden and
                // the dummy label holds its slot.
                if (_listChannels.Count == 1) //Only 1 channel set
                {
                    cmbChannelSelection.SelectedIndex = value[0] + 1; //+1 due to “All” and “Custom” being added
                    lblDummyLabel.Visible = true;
                    btnChannelSelection.Visible = false;
                }
                else if (_listChannels.Count == AbstractMode.MAX_CHANNELS)
                {
                    // A list with every channel selects "All"; the single-channel case is tested
                    // first.
                    cmbChannelSelection.SelectedIndex = 0;
                    lblDummyLabel.Visible = true;
                    btnChannelSelection.Visible = false;
                }
                else if (_listChannels.Count > 0)
                {
                    // Any other non-empty count selects "Custom" and shows the star button in
                    // place of the dummy label; both are 25 by 20 scaled pixels with a right
                    // margin of 15, so the controls after them do not shift.
                    cmbChannelSelection.SelectedIndex = 1;
                    lblDummyLabel.Visible = false;
                    btnChannelSelection.Visible = true;
                }

            }
        }


        public int DelayAfterAction
        {
            get => _delayAfterAction;
            set
            {
                // Assigning Value raises ValueChanged, whose handler calls this setter with the
                // same number and stops at this check; NumericUpDown throws for a value below 0 or
                // above the Maximum set in InitNudDelayAfterAction.
                if (_delayAfterAction != value)
                {
                    _delayAfterAction = value;
                    nudDelayAfterActions.Value = value;
                }
            }
        }

        /// <summary>
        /// Raised by the "-" button with NumSequence as the payload; the row does not remove
        /// itself.
        /// </summary>
        public delegate void DeleteSequencePanelEventHandler(object sender, CustomEventArgs<int> e);
        public event DeleteSequencePanelEventHandler DeleteSequencePanel;

        /// <summary>
        /// Raised by the "+" button, also carrying NumSequence.
        /// </summary>
        public delegate void AddSequencePanelEventHandler(object sender, CustomEventArgs<int> e);
        public event AddSequencePanelEventHandler AddSequencePanel;

        public SequencePanel(int num)
        {
            // Assigned first because InitCmbChannelSelection appends to this list; being empty, it
            // reaches no control through the setter.
            ListChannels = new List<int>();

            FlowDirection = FlowDirection.LeftToRight;
            // Example: with a scaling factor of 1.5 the panel is 1200 by 37 pixels, since 37.5 is
            // truncated.
            Size = new Size((int)(800 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));

            // InitLblDummyLabel must run before InitCmbChannelSelection, which sets the dummy
            // label's visibility; InitLblNumSequence runs while NumSequence is still 0.
            InitLblNumSequence();
            InitLblTrigger();
            InitLblAction();
            InitLblChannel();
            InitLblDelayAfter();
            InitLblDummyLabel();
            InitBtnChannelSelection();
            InitBtnDeleteAction();
            InitBtnAddAction();
            InitCmbChannelSelection();
            InitCmbTriggerSelection();
            InitCmbActionSelection();
            InitNudDelayAfterAction();

            // Set after the labels exist because the setter writes lblNumSequence.Text.
            NumSequence = num;

            // This add order is the row's left-to-right order on screen.
            Controls.Add(lblNumSequence);
            Controls.Add(lblTrigger);
            Controls.Add(cmbTriggerSelection);
            Controls.Add(lblAction);
            Controls.Add(cmbActionSelection);
            Controls.Add(lblChannel);
            Controls.Add(cmbChannelSelection);
            Controls.Add(btnChannelSelection);
            Controls.Add(lblDummyLabel);
            Controls.Add(lblDelayAfter);
            Controls.Add(nudDelayAfterActions);
            Controls.Add(btnDeleteAction);
            Controls.Add(btnAddAction);
        }

        /// <summary>
        /// Hides only the trigger label and combo; the Trigger value itself is kept.
        /// </summary>
        public void HideOrShowTrigger(bool isUsingTimer)
        {
            lblTrigger.Visible = !isUsingTimer;
            cmbTriggerSelection.Visible = !isUsingTimer;
        }

        #region "Nud"

        public void InitNudDelayAfterAction()
        {
            nudDelayAfterActions = new NumericUpDown();
            nudDelayAfterActions.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit parts plus a
            // flags word, so { 100, 0, 0, 0 } is 100 and the maximum below is 1,000,000,000.
            nudDelayAfterActions.Increment = new decimal(new int[] { 100, 0, 0, 0 }); //increment of 100
            nudDelayAfterActions.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudDelayAfterActions.Name = "nudDelayAfterActions";
            nudDelayAfterActions.Size = new Size((int)(50 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            nudDelayAfterActions.Value = new decimal(new int[] { 0, 0, 0, 0 }); //starting value of 0
            nudDelayAfterActions.ValueChanged += new EventHandler(nudDelayAfterActions_ValueChanged);
            nudDelayAfterActions.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            // This unscaled width replaces the scaled width set through Size above.
            nudDelayAfterActions.Width = 80;
        }

        private void nudDelayAfterActions_ValueChanged(object sender, EventArgs e)
        {
            // Writes back through the setter so DelayAfterAction follows every change made in the
            // spin box.
            DelayAfterAction = Convert.ToInt32(nudDelayAfterActions.Value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region "Lbl"

        public void InitLblDelayAfter()
        {
            lblDelayAfter = new Label();
            lblDelayAfter.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblDelayAfter.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblDelayAfter.Name = "lblDelayAfter";
            lblDelayAfter.TextAlign = ContentAlignment.MiddleLeft;
            lblDelayAfter.Text = "Delay after (ms): ";
        }

        public void InitLblMillisecond()
        {
            lblMillisecond = new Label();
            lblMillisecond.Size = new Size((int)(75 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblMillisecond.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblMillisecond.Name = "lblMillisecond";
            lblMillisecond.TextAlign = ContentAlignment.MiddleLeft;
        }

        public void InitLblNumSequence()
        {
            lblNumSequence = new Label();
            lblNumSequence.Size = new Size((int)(25 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblNumSequence.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblNumSequence.Name = "lblNumSequence";
            lblNumSequence.TextAlign = ContentAlignment.MiddleLeft;
            // Reads NumSequence before the constructor assigns it, so the text is "0: " at this
            // point.
            lblNumSequence.Text = NumSequence.ToString() + ": ";
        }

        public void InitLblTrigger()
        {
            lblTrigger = new Label();
            lblTrigger.Size = new Size((int)(50 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblTrigger.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblTrigger.Name = "lblTrigger";
            lblTrigger.TextAlign = ContentAlignment.MiddleLeft;
            lblTrigger.Text = "Trigger: ";
        }

        public void InitLblAction()
        {
            lblAction = new Label();
            lblAction.Size = new Size((int)(50 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblAction.Name = "lblAction";
            lblAction.TextAlign = ContentAlignment.MiddleLeft;
            lblAction.Text = "Action: ";
        }

        public void InitLblChannel()
        {
            lblChannel = new Label();
            lblChannel.Size = new Size((int)(50 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblChannel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblChannel.Name = "lblChannel";
            lblChannel.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel.Text = "Channel: ";
        }

        public void InitLblDummyLabel()
        {
            lblDummyLabel = new Label();
            // Equal minimum and maximum sizes pin the label at 25 by 20 scaled pixels, the same as
            // the star button, so either one can fill the slot after the channel combo.
            lblDummyLabel.MinimumSize = new Size((int)(25 * GeneralConst.ScreenScalingFactor), (int)(20 * GeneralConst.ScreenScalingFactor));
            lblDummyLabel.MaximumSize = new Size((int)(25 * GeneralConst.ScreenScalingFactor), (int)(20 * GeneralConst.ScreenScalingFactor));
            lblDummyLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblDummyLabel.Name = "lblDummyLabel";
            lblDummyLabel.TextAlign = ContentAlignment.MiddleLeft;
            lblDummyLabel.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
        }
        #endregion

        #region "Cmb"

        public void InitCmbChannelSelection()
        {
            cmbChannelSelection = new ComboBox();
            cmbChannelSelection.Size = new Size((int)(75 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            cmbChannelSelection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            cmbChannelSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChannelSelection.FormattingEnabled = true;
            cmbChannelSelection.Name = "cmbChannelSelection";
            cmbChannelSelection.SelectionChangeCommitted += new EventHandler(cmbChannelSelection_SelectionChangeCommitted);
            cmbChannelSelection.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);

            // The two fixed entries come first, so channel n lands at index n + 1; the loop also
            // fills ListChannels with 1 to MAX_CHANNELS to match the "All" selection below.
            cmbChannelSelection.Items.Add("All");
            cmbChannelSelection.Items.Add("Custom");
            for (int i = 0; i < AbstractMode.MAX_CHANNELS; i++)
            {
                cmbChannelSelection.Items.Add("CHA" + (i + 1).ToString());
                ListChannels.Add(i + 1);
            }

            // Selecting from code does not raise SelectionChangeCommitted, so the handler does not
            // clear the list just built.
            cmbChannelSelection.SelectedIndex = 0;
            lblDummyLabel.Visible = true;
        }

        private void cmbChannelSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The list is cleared first, so choosing "Custom" leaves it empty until the star
            // button's dialog returns OK.
            ListChannels.Clear();
            int index = cmbChannelSelection.SelectedIndex;
            btnChannelSelection.Visible = false;
            if (index == 0) //all
            {
                lblDummyLabel.Visible = true;
                for (int i = 0; i < AbstractMode.MAX_CHANNELS; i++)
                {
                    ListChannels.Add(i + 1);
                }
            }
            else if (index == 1) //custom
            {
                lblDummyLabel.Visible = false;
                btnChannelSelection.Visible = true;
            }
            else //the remaining
            {
                lblDummyLabel.Visible = true;
                ListChannels.Clear();
                // Reverses the setter's value + 1: index 2 ("CHA1") gives channel 1.
                ListChannels.Add(index - 1);
            }
        }

        public void InitCmbTriggerSelection()
        {
            cmbTriggerSelection = new ComboBox();
            cmbTriggerSelection.Size = new Size((int)(100 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            cmbTriggerSelection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            cmbTriggerSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTriggerSelection.FormattingEnabled = true;
            cmbTriggerSelection.Name = "cmbTriggerSelection";
            cmbTriggerSelection.SelectionChangeCommitted += new EventHandler(cmbTriggerSelection_SelectionChangeCommitted);
            cmbTriggerSelection.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);

            // Items are added in the manager's order, so a combo index is the same index
            // GetTrigger expects.
            foreach (ITriggerSource trigger in TriggerManager.Instance.Triggers)
            {
                cmbTriggerSelection.Items.Add(trigger);
            }

            cmbTriggerSelection.SelectedIndex = 0;
            // GetTrigger(0) returns the object just selected, so the setter only stores it in the
            // field.
            Trigger = TriggerManager.Instance.GetTrigger(0);
        }

        private void cmbTriggerSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs only for user choices; the index is resolved through the manager rather than
            // read from SelectedItem.
            int index = cmbTriggerSelection.SelectedIndex;
            Trigger = TriggerManager.Instance.GetTrigger(index);
        }

        public void InitCmbActionSelection()
        {
            cmbActionSelection = new ComboBox();
            cmbActionSelection.Size = new Size((int)(100 * GeneralConst.ScreenScalingFactor), (int)(SequencePanel.CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            cmbActionSelection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            cmbActionSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionSelection.FormattingEnabled = true;
            cmbActionSelection.Name = "cmbActionSelection";
            // Unlike the other two combos, this one hooks SelectedValueChanged, so the handler
            // also runs for SelectedIndex = 0 below and for the Action setter.
            cmbActionSelection.SelectedValueChanged += new EventHandler(cmbActionSelection_SelectionChangeCommitted);
            cmbActionSelection.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);

            foreach (Actions action in ActionsManager.Instance.Actions)
            {
                cmbActionSelection.Items.Add(action);
            }

            cmbActionSelection.SelectedIndex = 0;
            // Stores the first action in the field directly through the setter.
            Action = ActionsManager.Instance.GetActions(0);
        }

        private void cmbActionSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int index = cmbActionSelection.SelectedIndex;
            Action = ActionsManager.Instance.GetActions(index);
        }
        #endregion

        #region "Btn"

        public void InitBtnDeleteAction()
        {
            btnDeleteAction = new Button();
            btnDeleteAction.FlatStyle = FlatStyle.Flat;
            btnDeleteAction.Name = "btnDeleteChannel";
            btnDeleteAction.Size = new Size((int)(20 * GeneralConst.ScreenScalingFactor), (int)(20 * GeneralConst.ScreenScalingFactor));
            btnDeleteAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            btnDeleteAction.UseVisualStyleBackColor = true;
            btnDeleteAction.Text = "-";
            btnDeleteAction.TextAlign = ContentAlignment.MiddleCenter;
            btnDeleteAction.Click += new EventHandler(btnDeleteAction_Click);
            btnDeleteAction.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
        }

        private void btnDeleteAction_Click(object sender, EventArgs e)
        {
            // Raised only when a listener is attached.
            if (DeleteSequencePanel != null)
            {
                DeleteSequencePanel(this, new CustomEventArgs<int>(NumSequence));
            }
        }

        public void InitBtnAddAction()
        {
            btnAddAction = new Button();
            btnAddAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddAction.Name = "btnAddAction";
            btnAddAction.Size = new Size((int)(20 * GeneralConst.ScreenScalingFactor), (int)(20 * GeneralConst.ScreenScalingFactor));
            btnAddAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            btnAddAction.UseVisualStyleBackColor = true;
            btnAddAction.Text = "+";
            btnAddAction.TextAlign = ContentAlignment.MiddleCenter;
            btnAddAction.Click += new EventHandler(btnAddAction_Click);
            btnAddAction.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
        }

        private void btnAddAction_Click(object sender, EventArgs e)
        {
            if (AddSequencePanel != null)
            {
                AddSequencePanel(this, new CustomEventArgs<int>(NumSequence));
            }
        }

        public void InitBtnChannelSelection()
        {
            btnChannelSelection = new Button();
            btnChannelSelection.FlatStyle = FlatStyle.Flat;
            btnChannelSelection.Name = "btnChannelSelection";
            btnChannelSelection.Size = new Size((int)(25 * GeneralConst.ScreenScalingFactor), (int)(20 * GeneralConst.ScreenScalingFactor));
            btnChannelSelection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            btnChannelSelection.UseVisualStyleBackColor = true;
            btnChannelSelection.Text = "*";
            btnChannelSelection.TextAlign = ContentAlignment.MiddleCenter;
            btnChannelSelection.Click += new EventHandler(btnChannelSelection_Click);
            btnChannelSelection.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            btnChannelSelection.Visible = false;
        }
        private void btnChannelSelection_Click(object sender, EventArgs e)
        {
            // The dialog gets the current list; on OK the old list is emptied and the dialog's
            // UserChannelChoose is assigned through the setter, which picks the combo entry from
            // its count.
            ChannelSelection cS = new ChannelSelection(ListChannels);
            if (cS.ShowDialog() == DialogResult.OK)
            {
                ListChannels.Clear();
                ListChannels = cS.UserChannelChoose;
            }
            // Disposed whether or not the user confirmed.
            cS.Dispose();
        }

        /// <summary>
        /// Call before discarding the row: it detaches each handler, then removes and disposes the
        /// children. The panel and its event subscribers stay, and the property setters must not be
        /// used afterwards because they write to disposed controls.
        /// </summary>
        public void DisposeSequencePanel()
        {
            // A new delegate instance still unsubscribes, because delegate removal matches by
            // target and method.
            btnAddAction.Click -= new EventHandler(btnAddAction_Click);
            btnDeleteAction.Click -= new EventHandler(btnDeleteAction_Click);
            cmbActionSelection.SelectedValueChanged -= new EventHandler(cmbActionSelection_SelectionChangeCommitted);
            cmbTriggerSelection.SelectionChangeCommitted -= new EventHandler(cmbTriggerSelection_SelectionChangeCommitted);
            cmbChannelSelection.SelectionChangeCommitted -= new EventHandler(cmbChannelSelection_SelectionChangeCommitted);
            nudDelayAfterActions.ValueChanged -= new EventHandler(nudDelayAfterActions_ValueChanged);
            btnChannelSelection.Click -= new EventHandler(btnChannelSelection_Click);

            Controls.Remove(lblNumSequence);
            Controls.Remove(lblTrigger);
            Controls.Remove(cmbTriggerSelection);
            Controls.Remove(lblAction);
            Controls.Remove(cmbActionSelection);
            Controls.Remove(lblChannel);
            Controls.Remove(cmbChannelSelection);
            Controls.Remove(btnChannelSelection);
            Controls.Remove(lblDummyLabel);
            Controls.Remove(lblDelayAfter);
            Controls.Remove(nudDelayAfterActions);
            Controls.Remove(btnDeleteAction);
            Controls.Remove(btnAddAction);
            btnDeleteAction.Dispose();
            btnAddAction.Dispose();
            btnChannelSelection.Dispose();
            cmbTriggerSelection.Dispose();
            cmbActionSelection.Dispose();
            cmbChannelSelection.Dispose();
            lblNumSequence.Dispose();
            lblTrigger.Dispose();
            lblAction.Dispose();
            lblChannel.Dispose();
            lblDelayAfter.Dispose();
            lblDummyLabel.Dispose();
            nudDelayAfterActions.Dispose();
        }
        #endregion
    }
}
