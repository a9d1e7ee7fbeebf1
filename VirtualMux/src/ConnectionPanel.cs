/*
 * Shows one channel row for an instrument: a delete button coloured by connection state, a channel
 * selector, an output COM selector, and labels for the input port, display name, status, value, a
 * multiplication-factor marker and a connection-type icon. The constructor builds every control,
 * then adds them to the flow layout. Threads other than the UI thread call the public *Delegate
 * methods, which forward to a private worker through BeginInvoke and return without waiting. User
 * choices leave the panel through public delegate fields as 1-based numbers. The delete button's
 * back colour also serves as the connected flag that gates value updates, so connection changes
 * must go through AssignInstrument or UpdateConnectionState.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using VirtualMux.Properties;

namespace VirtualMux
{
    public class ConnectionPanel : FlowLayoutPanel
    {

        //========================================================
        // Members
        //========================================================
        static int CUSTOM_HEIGHT = 25;

        //========================================================
        // private Controls
        //========================================================
        private System.Windows.Forms.Button btnDeleteChannel;
        private System.Windows.Forms.ComboBox cmbChannelSelection;
        private System.Windows.Forms.ComboBox cmbOutputCom;
        private System.Windows.Forms.Label lblInputCom;
        private System.Windows.Forms.Label lblCustomNameInstr;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblMultFactor;
        private System.Windows.Forms.PictureBox imgTypeInstr;

        //========================================================
        // public Properties
        //========================================================
        public int ChannelNumber { get; set; }

        /// <summary>
        /// Each Init method assigns its control field, so all of them must run before the
        /// Controls.Add calls; otherwise null would be added.
        /// </summary>
        public ConnectionPanel(int channelNumber)
        {
            ChannelNumber = channelNumber;
            FlowDirection = FlowDirection.LeftToRight;
            // Width and height are scaled by the same factor as the children; with a factor of
            // 1.25 the panel is 750 by 31 pixels, since 25 * 1.25 = 31.25 is truncated by the int
            // cast.
            this.Size = new System.Drawing.Size((int)(600 * GeneralConst.ScreenScalingFactor),
                (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            
            InitLblConnectionStatus();
            InitLblCustomNameInstr();
            InitLblInputCom();
            InitLblMultFactor();
            InitLblValue();
            InitCmbChannelSelection();
            InitCmbOutputCom();
            InitBtnDeleteChannel();
            InitImgTypeInstr();

            // FlowLayoutPanel places children in the order they are added, so this sequence is the
            // on-screen order from left to right.
            Controls.Add(btnDeleteChannel);
            Controls.Add(cmbChannelSelection);
            Controls.Add(cmbOutputCom);
            Controls.Add(lblInputCom);
            Controls.Add(lblCustomNameInstr);
            Controls.Add(lblConnectionStatus);
            Controls.Add(lblValue);
            Controls.Add(lblMultFactor);
            Controls.Add(imgTypeInstr);
        }

        private delegate void ClearPanelDispatcher();
        /// <summary>
        /// All child controls are created in the constructor on the panel's thread, so testing one
        /// label's InvokeRequired gives the same answer as testing the panel. The queued clear may
        /// run after this method returns.
        /// </summary>
        public void ClearPanelDelegate()
        {
            if (lblCustomNameInstr.InvokeRequired)
			{
				ClearPanelDispatcher d = new ClearPanelDispatcher(ClearPanel);
                BeginInvoke(d);
                
            }
			else
			{
				ClearPanel();
			}
        }

        // affiche une simple panel non utilisé
        private void ClearPanel()
        {
            // Resets every field to its blank state; SelectedIndex -1 leaves a combo with no
            // selection. The status ends as Disconnected with the disconnected colour, which also
            // makes UpdateLblValue ignore new values until a connection is reported.
            lblCustomNameInstr.Text = "";
            lblInputCom.Text = "";
            lblMultFactor.Text = "";
            lblConnectionStatus.Text = "";
            lblValue.Text = "";
            cmbChannelSelection.SelectedIndex = -1;
            cmbOutputCom.SelectedIndex = -1;

            lblConnectionStatus.Text = "Disconnected";
            btnDeleteChannel.BackColor = GeneralConst.COLOR_DISCONNECTED;

            imgTypeInstr.Image = null;
        }


        private delegate void AssignInstrumentDispatcher(Instrument instr);
        /// <summary>
        /// BeginInvoke queues the assignment for the UI thread and does not wait, so the caller
        /// cannot assume the panel shows the instrument when this returns.
        /// </summary>
        public void AssignInstrumentDelegate(Instrument instr)
		{
			if (InvokeRequired)
			{
                AssignInstrumentDispatcher d = new AssignInstrumentDispatcher(AssignInstrument);
                BeginInvoke(d, new object[] { instr });
			}
			else
			{
                AssignInstrument(instr);
			}
        }

        // Affiche une panel avec les paramétres de l'instruments
        private void AssignInstrument(Instrument instr)
        {
            Console.WriteLine("Assign Instrument on panel");
            // A null instrument leaves the panel exactly as it was; it is not cleared.
            if (instr == null) return;

            // Clearing first is required because later steps write some fields only conditionally
            // (the factor marker, the output port). Without it, values from the previously shown
            // instrument would remain.
            ClearPanel();

            lblCustomNameInstr.Text = instr.InstrumentDisplayName;
            lblInputCom.Text = instr.SerialPortName;

            // The comparison is exact, so only a factor of exactly 1 leaves the marker blank. For
            // example, 2 or 0.999 both show "x".
            if (instr.MultiplicationFactor != 1)
            {
                lblMultFactor.Text = "x";
            }
            // Channel numbers are 1-based and combo indexes are 0-based. Channel 3 selects index
            // 2, which is "CHA3"; channel 0 gives -1, which leaves no selection.
            cmbChannelSelection.SelectedIndex = instr.ChannelNumber-1;

            // With no virtual port, or a port number of 0 or below, the output combo keeps the
            // empty selection set by ClearPanel. Port 5 selects index 4, which is the COM5 entry.
            if (instr.VirtualPort != null && instr.VirtualPort.VirtualPortNumber > 0)
                cmbOutputCom.SelectedIndex = instr.VirtualPort.VirtualPortNumber-1;


            // A missing device is shown the same way as a device that is not in the connected
            // state.
            if (instr.Device == null)
            {
                Console.WriteLine("Device == null: disconnected");
                lblValue.Text = "---";
                btnDeleteChannel.BackColor = GeneralConst.COLOR_DISCONNECTED;
                lblConnectionStatus.Text = "Disconnected";
            }
            else
            {
                if (instr.Device.CurrentState == ConnectionState.DEVICE_CONNECTED)
                {
                    Console.WriteLine("Device connected");
                    lblValue.Text = instr.TextValue;
                    btnDeleteChannel.BackColor = GeneralConst.COLOR_CONNECTED;
                    lblConnectionStatus.Text = "Connected";
                }
                else
                {
                    Console.WriteLine("Device disconnected");
                    lblValue.Text = "---";
                    btnDeleteChannel.BackColor = GeneralConst.COLOR_DISCONNECTED;
                    lblConnectionStatus.Text = "Disconnected";
                }
            }

            // The icon shows only two kinds: BLE instruments get the Bluetooth image, and every
            // other instrument gets the USB image.
            if (instr.IsBle)
            {
                imgTypeInstr.Image = Resources.bt_middle;
            }
            else
            {
                imgTypeInstr.Image = Resources.usb_sigle_small;
            }
        }

        //================================================
        // INIT LABEL
        //================================================
        private void InitLblInputCom()
        {
            lblInputCom = new System.Windows.Forms.Label();
            // Widths and heights are multiplied by the screen scaling factor and truncated to
            // whole pixels, like the panel itself.
            lblInputCom.Size = new System.Drawing.Size((int)(75 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT*GeneralConst.ScreenScalingFactor));
            lblInputCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblInputCom.Name = "lblInputCom";
            lblInputCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        private void InitLblCustomNameInstr()
        {
            lblCustomNameInstr = new System.Windows.Forms.Label();
            lblCustomNameInstr.Name = "lblCustomNameInstr";
            lblCustomNameInstr.Size = new System.Drawing.Size((int)(100 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblCustomNameInstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCustomNameInstr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        private void InitLblValue()
        {
            lblValue = new System.Windows.Forms.Label();
            lblValue.Size = new System.Drawing.Size((int)(75 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblValue.Name = "lblValue";
            lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        private void InitLblConnectionStatus()
        {
            lblConnectionStatus = new System.Windows.Forms.Label();
            lblConnectionStatus.Name = "lblConnectionStatus";
            // This label is one pixel wider than the other 75-unit controls.
            lblConnectionStatus.Size = new System.Drawing.Size((int)(75 * GeneralConst.ScreenScalingFactor) + 1,
                                              (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        private void InitLblMultFactor()
        {
            lblMultFactor = new System.Windows.Forms.Label();
            lblMultFactor.Name = "lblMultFactor";
            lblMultFactor.Size = new System.Drawing.Size((int)(10 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblMultFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblMultFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
        private void InitImgTypeInstr()
        {
            imgTypeInstr = new System.Windows.Forms.PictureBox();
            imgTypeInstr.InitialImage = null;
            imgTypeInstr.Name = "imgTypeInstr";
            imgTypeInstr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // The icon size is given in fixed pixels and is not multiplied by the scaling factor.
            imgTypeInstr.Size = new System.Drawing.Size(23, 20);
            imgTypeInstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            imgTypeInstr.TabStop = false;
        }

        //================================================
        // INIT BUTTON
        //================================================
        public delegate void BtnDeleteChannelEventHandler(object sender, CustomEventArgs<int> args);
        /// <summary>
        /// Subscribers assign a handler to this field. The argument is the panel's own
        /// ChannelNumber, not the channel chosen in the combo.
        /// </summary>
        public BtnDeleteChannelEventHandler BtnDeleteChannelClick;
        private void InitBtnDeleteChannel()
        {
            btnDeleteChannel = new System.Windows.Forms.Button();
            btnDeleteChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDeleteChannel.Name = "btnDeleteChannel";
            btnDeleteChannel.Size = new System.Drawing.Size((int)(20 * GeneralConst.ScreenScalingFactor),
                                              (int)(20 * GeneralConst.ScreenScalingFactor));
            btnDeleteChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDeleteChannel.UseVisualStyleBackColor = true;
            btnDeleteChannel.Text = "X";
            btnDeleteChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter ;
            // This subscription and the two combo subscriptions are removed again by
            // DisposeConnectionPanel.
            btnDeleteChannel.Click += new System.EventHandler(this.btnDeleteChannel_Click);
            this.btnDeleteChannel.Margin = new System.Windows.Forms.Padding(0,0,5,0);
        }
        private void btnDeleteChannel_Click(object sender, EventArgs e)
        {
            // With no handler assigned, a click does nothing.
            if (BtnDeleteChannelClick != null)
                BtnDeleteChannelClick(this, new CustomEventArgs<int>(ChannelNumber));
        }

        //================================================
        // INIT COMBOBOX
        //================================================

        private void InitCmbOutputCom()
        {
            cmbOutputCom = new System.Windows.Forms.ComboBox();
            cmbOutputCom.Size = new System.Drawing.Size((int)(75 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT* GeneralConst.ScreenScalingFactor));
            cmbOutputCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbOutputCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOutputCom.FormattingEnabled = true;
            cmbOutputCom.Name = "cmbOutputCom";
            cmbOutputCom.SelectionChangeCommitted += new System.EventHandler(this.cmbOutputCom_SelectionChangeCommitted);
            this.cmbOutputCom.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            // UpdateUsedPortCom fills cmbOutputCom, so it can only run after the combo has been
            // created above.
            UpdateUsedPortCom();
        }

        // Update les items de la comboBox pour prendre en compte les port COM equipé d'un fil qui ne sont pas des ports COM virtuel
        public void UpdateUsedPortCom()
        {
            // The list is rebuilt from scratch, so repeated calls do not accumulate duplicate
            // entries.
            cmbOutputCom.Items.Clear();
            string[] ArrayComPortsNames = SerialPort.GetPortNames();

            // Always produces exactly 255 entries, where index i stands for COM(i+1). This keeps
            // the index-to-port mapping used by the selection handlers and AssignInstrument
            // independent of which ports exist.
            for ( int i = 0; i < 255; i++)
            {
                string temp = "COM" + (i + 1).ToString();
                for(int j = 0; j < ArrayComPortsNames.Length; j++) 
                {
                    // String.Equals is an ordinal, case-sensitive match, so a system name must be
                    // spelled exactly "COMn" to be marked.
                    if (ArrayComPortsNames[j].Equals(temp))
                    {
                        // Ports reported by the system are flagged with a leading asterisk. If
                        // GetPortNames returns COM3, entry index 2 reads "*COM3", and its position
                        // in the list does not change.
                        temp = "*" + temp;
                        break;
                    }
                }
                cmbOutputCom.Items.Add(temp);
            }

            
        }


        public delegate void CmbOutputComEventHandler(object sender, CustomEventArgs<int> args);
        public CmbOutputComEventHandler CmbOutputComChanged;
        private void cmbOutputCom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires on user choices, not when code sets SelectedIndex, so
            // the programmatic updates in this class do not re-raise this notification. Index 4 is
            // sent as port 5.
            int index = cmbOutputCom.SelectedIndex;
            if (CmbOutputComChanged != null)
                CmbOutputComChanged(this, new CustomEventArgs<int>(index+1));
        }

        private void InitCmbChannelSelection()
        {
            cmbChannelSelection = new System.Windows.Forms.ComboBox();
            cmbChannelSelection.Size = new System.Drawing.Size((int)(75 * GeneralConst.ScreenScalingFactor),
                                              (int)(CUSTOM_HEIGHT* GeneralConst.ScreenScalingFactor));
            cmbChannelSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbChannelSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbChannelSelection.FormattingEnabled = true;
            cmbChannelSelection.Name = "cmbChannelSelection";
            cmbChannelSelection.SelectionChangeCommitted += new System.EventHandler(this.cmbChannelSelection_SelectionChangeCommitted);
            this.cmbChannelSelection.Margin = new System.Windows.Forms.Padding(0,0,10,0);
            // Entries run from CHA1 to CHA(MAX_CHANNELS), so index j maps to channel j + 1.
            for (int j = 0; j < AbstractMode.MAX_CHANNELS; j++)
            {
                cmbChannelSelection.Items.Add("CHA" + (j + 1).ToString());
            }
        }

        public delegate void CmbChannelSelectionEventHandler(object sender, MultipleEventArgs<int, int> args);
        public CmbChannelSelectionEventHandler CmbChannelSelectionChanged;
        private void cmbChannelSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The event carries both the panel's own ChannelNumber and the newly chosen 1-based
            // channel. For example, panel 2 switched to CHA4 sends (2, 4).
            int j = cmbChannelSelection.SelectedIndex;
            if (CmbChannelSelectionChanged != null)
                CmbChannelSelectionChanged(this, new MultipleEventArgs<int, int>(ChannelNumber, j + 1));
        }


        //================================================
        // UPDATE LBL/CMB
        //================================================

        private delegate void UpdateLblField(string newText);
        /// <summary>
        /// Forwards the text to the UI thread without waiting; whether it is shown is decided later
        /// by UpdateLblValue.
        /// </summary>
        public void UpdateLblValueDelegate(string newText)
        {
            if (lblValue.InvokeRequired)
            {
                UpdateLblField d = new UpdateLblField(UpdateLblValue);
                BeginInvoke(d, new object[] { newText });
            }
            else
            {
                UpdateLblValue(newText);
            }
        }
        /// <summary>
        /// Writes the value only while the delete button does not have the disconnected colour.
        /// This keeps the "---" placeholder set on disconnect from being overwritten by late
        /// readings.
        /// </summary>
        private void UpdateLblValue(string newValue)
        {
            // si deconnecter ne met pas a jour le label
            if(btnDeleteChannel.BackColor != GeneralConst.COLOR_DISCONNECTED)
                lblValue.Text = newValue;
        }

        private delegate void UpdateCmbOutPutComIsOpenDispatcher(bool isOpen);
        public void UpdateCmbOutPutComIsOpenDelegate(bool isOpen)
        {
            if (cmbOutputCom.InvokeRequired)
            {
                UpdateCmbOutPutComIsOpenDispatcher d = new UpdateCmbOutPutComIsOpenDispatcher(UpdateCmbOutPutComIsOpen);
                BeginInvoke(d, new object[] { isOpen });
            }
            else
            {
                UpdateCmbOutPutComIsOpen(isOpen);
            }
        }
        /// <summary>
        /// Black marks the output port as open; any other state shows it in red.
        /// </summary>
        private void UpdateCmbOutPutComIsOpen(bool isOpen)
        {
            if (isOpen) cmbOutputCom.ForeColor = Color.Black;
            else cmbOutputCom.ForeColor = Color.Red;
        }

        private delegate void UpdateCmbIndexDispatcher(int index);
        public void UpdateCmbOutPutComIndexDelegate(int index)
        {
            if (cmbOutputCom.InvokeRequired)
            {
                UpdateCmbIndexDispatcher d = new UpdateCmbIndexDispatcher(UpdateCmbOutPutComIndex);
                BeginInvoke(d, new object[] { index });
            }
            else
            {
                UpdateCmbOutPutComIndex(index);
            }
        }
        private void UpdateCmbOutPutComIndex(int index)
        {
            // Only port numbers of 1 or more change the selection; 0 or a negative value leaves
            // the current selection untouched. Port 7 selects index 6.
            if (index > 0) cmbOutputCom.SelectedIndex = index-1; 
        }
        public void UpdateCmbChannelSelectionIndexDelegate(int index)
        {
            if (cmbChannelSelection.InvokeRequired)
            {
                UpdateCmbIndexDispatcher d = new UpdateCmbIndexDispatcher(UpdateCmbChannelSelectionIndex);
                BeginInvoke(d, new object[] { index });
            }
            else
            {
                UpdateCmbChannelSelectionIndex(index);
            }
        }
        private void UpdateCmbChannelSelectionIndex(int index)
        {
            // Same rule for channels: the value is 1-based, and 0 or below leaves the selection
            // unchanged.
            if(index > 0)cmbChannelSelection.SelectedIndex = index-1;
        }
        public void UpdateLblInstrumentDisplayNameDelegate(string newText)
        {
            if (lblCustomNameInstr.InvokeRequired)
            {
                UpdateLblField d = new UpdateLblField(UpdateLblInstrumentDisplayName);
                BeginInvoke(d, new object[] { newText });
            }
            else
            {
                UpdateLblInstrumentDisplayName(newText);
            }
        }
        private void UpdateLblInstrumentDisplayName(string newValue)
        {
            lblCustomNameInstr.Text = newValue;
        }
        /// <summary>
        /// The marker text is computed before marshalling, so only the string crosses threads. A
        /// factor of 1 clears the marker, and any other value, such as 0.5, shows "x".
        /// </summary>
        public void UpdateLblMultFactorDelegate(double newValue)
        {
            string s = "";
            if (newValue != 1)
                s = "x";
            else
                s = "";
            if (lblMultFactor.InvokeRequired)
            {
                UpdateLblField d = new UpdateLblField(UpdateLblMultFactor);
                BeginInvoke(d, new object[] { s });
            }
            else
            {
                UpdateLblMultFactor(s);
            }
        }
        private void UpdateLblMultFactor(string newValue)
        {
            lblMultFactor.Text = newValue;
        }


        //================================================
        // UPDATE CONNECTION STATE
        //================================================
        private delegate void UpdateConnectionStatus(bool isConnected);
        /// <summary>
        /// As with ClearPanelDelegate, testing the name label stands in for the whole panel, since
        /// all controls share the panel's thread.
        /// </summary>
        public void UpdateConnectionStateDelegate(bool isConnected)
        {
            if (lblCustomNameInstr.InvokeRequired)
            {
                UpdateConnectionStatus d = new UpdateConnectionStatus(UpdateConnectionState);
                BeginInvoke(d, new object[] { isConnected });
            }
            else
            {
                UpdateConnectionState(isConnected);
            }
        }
        /// <summary>
        /// Connecting does not restore the value label. It only changes the button colour, which
        /// lets the next UpdateLblValue call write a reading again. Disconnecting resets the value
        /// to "---".
        /// </summary>
        private void UpdateConnectionState(bool isConnected)
        {
            if(isConnected)
            {
                lblConnectionStatus.Text = "Connected";
                btnDeleteChannel.BackColor = GeneralConst.COLOR_CONNECTED;
            }
            else
            {
                lblValue.Text = "---";
                lblConnectionStatus.Text = "Disconnected";
                btnDeleteChannel.BackColor = GeneralConst.COLOR_DISCONNECTED;
            }
        }
        //================================================
        // Dispose de la connection Panel
        //================================================
        public void DisposeConnectionPanel()
        {
            // Removing with freshly created delegates works because delegate equality compares the
            // target and method. Calling this more than once is harmless, since removing a handler
            // that is absent has no effect.
            btnDeleteChannel.Click -= new System.EventHandler(this.btnDeleteChannel_Click);
            cmbChannelSelection.SelectionChangeCommitted -= new System.EventHandler(this.cmbChannelSelection_SelectionChangeCommitted);
            cmbOutputCom.SelectionChangeCommitted -= new System.EventHandler(this.cmbOutputCom_SelectionChangeCommitted);
        }
    }
}
