namespace VirtualMux
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpGeneral = new System.Windows.Forms.TabPage();
            this.gbxPassword = new System.Windows.Forms.GroupBox();
            this.lblRepeatPassword = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtRepeatPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.gbxDisplayName = new System.Windows.Forms.GroupBox();
            this.rdbUniqueName = new System.Windows.Forms.RadioButton();
            this.rdbCustomName = new System.Windows.Forms.RadioButton();
            this.rdbCustomNumber = new System.Windows.Forms.RadioButton();
            this.rdbDefaultName = new System.Windows.Forms.RadioButton();
            this.rdbSerialNumber = new System.Windows.Forms.RadioButton();
            this.rdbId = new System.Windows.Forms.RadioButton();
            this.gbxGeneralOptions = new System.Windows.Forms.GroupBox();
            this.chkCloseRedCross = new System.Windows.Forms.CheckBox();
            this.chkCloseVmuxLogOff = new System.Windows.Forms.CheckBox();
            this.chkRunAtStartup = new System.Windows.Forms.CheckBox();
            this.chkKeepInTaskbar = new System.Windows.Forms.CheckBox();
            this.gbxInfoSend = new System.Windows.Forms.GroupBox();
            this.chkSendTol = new System.Windows.Forms.CheckBox();
            this.chkSendDateTime = new System.Windows.Forms.CheckBox();
            this.chkSendInstrID = new System.Windows.Forms.CheckBox();
            this.chkSendChannelID = new System.Windows.Forms.CheckBox();
            this.gbxDecimalSeparator = new System.Windows.Forms.GroupBox();
            this.rbnOS = new System.Windows.Forms.RadioButton();
            this.rbnComma = new System.Windows.Forms.RadioButton();
            this.rbnPoint = new System.Windows.Forms.RadioButton();
            this.tbpExport = new System.Windows.Forms.TabPage();
            this.gbxF9Perform = new System.Windows.Forms.GroupBox();
            this.btnDefineSequence = new System.Windows.Forms.Button();
            this.rbnF9Sequence = new System.Windows.Forms.RadioButton();
            this.rbnF9DataReq = new System.Windows.Forms.RadioButton();
            this.gbxAsking = new System.Windows.Forms.GroupBox();
            this.rbnStandart = new System.Windows.Forms.RadioButton();
            this.rbnActifAsk = new System.Windows.Forms.RadioButton();
            this.gbxEndchar = new System.Windows.Forms.GroupBox();
            this.cmbEndchar = new System.Windows.Forms.ComboBox();
            this.gbxDataTrigger = new System.Windows.Forms.GroupBox();
            this.cmbDataTrigger = new System.Windows.Forms.ComboBox();
            this.gbxSeparator = new System.Windows.Forms.GroupBox();
            this.cmbSeparator = new System.Windows.Forms.ComboBox();
            this.gbxExport = new System.Windows.Forms.GroupBox();
            this.rbnSequence = new System.Windows.Forms.RadioButton();
            this.rbnAll = new System.Windows.Forms.RadioButton();
            this.rbnActif = new System.Windows.Forms.RadioButton();
            this.gbxExportMode = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblInfos = new System.Windows.Forms.Label();
            this.txtExportFilename = new System.Windows.Forms.TextBox();
            this.rbnExportOff = new System.Windows.Forms.RadioButton();
            this.rbnFocusedWindow = new System.Windows.Forms.RadioButton();
            this.rbnSelectedFile = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.opfExportFilename = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tbpGeneral.SuspendLayout();
            this.gbxPassword.SuspendLayout();
            this.gbxDisplayName.SuspendLayout();
            this.gbxGeneralOptions.SuspendLayout();
            this.gbxInfoSend.SuspendLayout();
            this.gbxDecimalSeparator.SuspendLayout();
            this.tbpExport.SuspendLayout();
            this.gbxF9Perform.SuspendLayout();
            this.gbxAsking.SuspendLayout();
            this.gbxEndchar.SuspendLayout();
            this.gbxDataTrigger.SuspendLayout();
            this.gbxSeparator.SuspendLayout();
            this.gbxExport.SuspendLayout();
            this.gbxExportMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpGeneral);
            this.tabControl1.Controls.Add(this.tbpExport);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(424, 409);
            this.tabControl1.TabIndex = 0;
            // 
            // tbpGeneral
            // 
            this.tbpGeneral.Controls.Add(this.gbxPassword);
            this.tbpGeneral.Controls.Add(this.gbxDisplayName);
            this.tbpGeneral.Controls.Add(this.gbxGeneralOptions);
            this.tbpGeneral.Controls.Add(this.gbxInfoSend);
            this.tbpGeneral.Controls.Add(this.gbxDecimalSeparator);
            this.tbpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tbpGeneral.Name = "tbpGeneral";
            this.tbpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGeneral.Size = new System.Drawing.Size(416, 383);
            this.tbpGeneral.TabIndex = 0;
            this.tbpGeneral.Text = "General";
            this.tbpGeneral.UseVisualStyleBackColor = true;
            // 
            // gbxPassword
            // 
            this.gbxPassword.Controls.Add(this.lblRepeatPassword);
            this.gbxPassword.Controls.Add(this.lblNewPassword);
            this.gbxPassword.Controls.Add(this.txtRepeatPassword);
            this.gbxPassword.Controls.Add(this.txtNewPassword);
            this.gbxPassword.Controls.Add(this.chkPassword);
            this.gbxPassword.Location = new System.Drawing.Point(8, 270);
            this.gbxPassword.Name = "gbxPassword";
            this.gbxPassword.Size = new System.Drawing.Size(398, 107);
            this.gbxPassword.TabIndex = 13;
            this.gbxPassword.TabStop = false;
            this.gbxPassword.Text = "Password";
            // 
            // lblRepeatPassword
            // 
            this.lblRepeatPassword.AutoSize = true;
            this.lblRepeatPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeatPassword.Location = new System.Drawing.Point(6, 78);
            this.lblRepeatPassword.Name = "lblRepeatPassword";
            this.lblRepeatPassword.Size = new System.Drawing.Size(42, 13);
            this.lblRepeatPassword.TabIndex = 57;
            this.lblRepeatPassword.Text = "Repeat";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewPassword.Location = new System.Drawing.Point(6, 52);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(29, 13);
            this.lblNewPassword.TabIndex = 56;
            this.lblNewPassword.Text = "New";
            // 
            // txtRepeatPassword
            // 
            this.txtRepeatPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepeatPassword.Location = new System.Drawing.Point(86, 75);
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.PasswordChar = '*';
            this.txtRepeatPassword.Size = new System.Drawing.Size(306, 20);
            this.txtRepeatPassword.TabIndex = 55;
            this.txtRepeatPassword.UseSystemPasswordChar = true;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPassword.Location = new System.Drawing.Point(86, 49);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(306, 20);
            this.txtNewPassword.TabIndex = 54;
            this.txtNewPassword.UseSystemPasswordChar = true;
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPassword.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkPassword.Location = new System.Drawing.Point(6, 19);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(171, 17);
            this.chkPassword.TabIndex = 53;
            this.chkPassword.Text = "Protect Settings with password";
            this.chkPassword.UseVisualStyleBackColor = true;
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            // 
            // gbxDisplayName
            // 
            this.gbxDisplayName.Controls.Add(this.rdbUniqueName);
            this.gbxDisplayName.Controls.Add(this.rdbCustomName);
            this.gbxDisplayName.Controls.Add(this.rdbCustomNumber);
            this.gbxDisplayName.Controls.Add(this.rdbDefaultName);
            this.gbxDisplayName.Controls.Add(this.rdbSerialNumber);
            this.gbxDisplayName.Controls.Add(this.rdbId);
            this.gbxDisplayName.Location = new System.Drawing.Point(208, 6);
            this.gbxDisplayName.Name = "gbxDisplayName";
            this.gbxDisplayName.Size = new System.Drawing.Size(198, 163);
            this.gbxDisplayName.TabIndex = 12;
            this.gbxDisplayName.TabStop = false;
            this.gbxDisplayName.Text = "Displayed instrument name";
            // 
            // rdbUniqueName
            // 
            this.rdbUniqueName.AutoSize = true;
            this.rdbUniqueName.Location = new System.Drawing.Point(11, 133);
            this.rdbUniqueName.Name = "rdbUniqueName";
            this.rdbUniqueName.Size = new System.Drawing.Size(90, 17);
            this.rdbUniqueName.TabIndex = 61;
            this.rdbUniqueName.TabStop = true;
            this.rdbUniqueName.Tag = "UNIQUE_NAME";
            this.rdbUniqueName.Text = "Unique name (Mac Address)";
            this.rdbUniqueName.UseVisualStyleBackColor = true;
            // 
            // rdbCustomName
            // 
            this.rdbCustomName.AutoSize = true;
            this.rdbCustomName.Location = new System.Drawing.Point(11, 110);
            this.rdbCustomName.Name = "rdbCustomName";
            this.rdbCustomName.Size = new System.Drawing.Size(89, 17);
            this.rdbCustomName.TabIndex = 60;
            this.rdbCustomName.TabStop = true;
            this.rdbCustomName.Tag = "CUSTOM_NAME";
            this.rdbCustomName.Text = "VMux custom name";
            this.rdbCustomName.UseVisualStyleBackColor = true;
            // 
            // rdbCustomNumber
            // 
            this.rdbCustomNumber.AutoSize = true;
            this.rdbCustomNumber.Location = new System.Drawing.Point(11, 87);
            this.rdbCustomNumber.Name = "rdbCustomNumber";
            this.rdbCustomNumber.Size = new System.Drawing.Size(135, 17);
            this.rdbCustomNumber.TabIndex = 59;
            this.rdbCustomNumber.TabStop = true;
            this.rdbCustomNumber.Tag = "CUSTOM_NUMBER";
            this.rdbCustomNumber.Text = "Embedded name (in firmware)";
            this.rdbCustomNumber.UseVisualStyleBackColor = true;
            // 
            // rdbDefaultName
            // 
            this.rdbDefaultName.AutoSize = true;
            this.rdbDefaultName.Location = new System.Drawing.Point(11, 64);
            this.rdbDefaultName.Name = "rdbDefaultName";
            this.rdbDefaultName.Size = new System.Drawing.Size(88, 17);
            this.rdbDefaultName.TabIndex = 58;
            this.rdbDefaultName.TabStop = true;
            this.rdbDefaultName.Tag = "DEFAULT_NAME";
            this.rdbDefaultName.Text = "Catalog name (S_cal Evo,...)";
            this.rdbDefaultName.UseVisualStyleBackColor = true;
            // 
            // rdbSerialNumber
            // 
            this.rdbSerialNumber.AutoSize = true;
            this.rdbSerialNumber.Location = new System.Drawing.Point(11, 41);
            this.rdbSerialNumber.Name = "rdbSerialNumber";
            this.rdbSerialNumber.Size = new System.Drawing.Size(117, 17);
            this.rdbSerialNumber.TabIndex = 57;
            this.rdbSerialNumber.TabStop = true;
            this.rdbSerialNumber.Tag = "SERIAL_NUMBER";
            this.rdbSerialNumber.Text = "Serial number";
            this.rdbSerialNumber.UseVisualStyleBackColor = true;
            // 
            // rdbId
            // 
            this.rdbId.AutoSize = true;
            this.rdbId.Location = new System.Drawing.Point(11, 18);
            this.rdbId.Name = "rdbId";
            this.rdbId.Size = new System.Drawing.Size(68, 17);
            this.rdbId.TabIndex = 56;
            this.rdbId.TabStop = true;
            this.rdbId.Tag = "ID";
            this.rdbId.Text = "ID (SY...)";
            this.rdbId.UseVisualStyleBackColor = true;
            // 
            // gbxGeneralOptions
            // 
            this.gbxGeneralOptions.Controls.Add(this.chkCloseRedCross);
            this.gbxGeneralOptions.Controls.Add(this.chkCloseVmuxLogOff);
            this.gbxGeneralOptions.Controls.Add(this.chkRunAtStartup);
            this.gbxGeneralOptions.Controls.Add(this.chkKeepInTaskbar);
            this.gbxGeneralOptions.Location = new System.Drawing.Point(8, 6);
            this.gbxGeneralOptions.Name = "gbxGeneralOptions";
            this.gbxGeneralOptions.Size = new System.Drawing.Size(194, 114);
            this.gbxGeneralOptions.TabIndex = 11;
            this.gbxGeneralOptions.TabStop = false;
            this.gbxGeneralOptions.Text = "General";
            // 
            // chkCloseRedCross
            // 
            this.chkCloseRedCross.AutoSize = true;
            this.chkCloseRedCross.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCloseRedCross.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkCloseRedCross.Location = new System.Drawing.Point(9, 65);
            this.chkCloseRedCross.Name = "chkCloseRedCross";
            this.chkCloseRedCross.Size = new System.Drawing.Size(131, 17);
            this.chkCloseRedCross.TabIndex = 50;
            this.chkCloseRedCross.Text = "Quit on red cross click";
            this.chkCloseRedCross.UseVisualStyleBackColor = true;
            this.chkCloseRedCross.CheckedChanged += new System.EventHandler(this.chkCloseRedCross_CheckedChanged);
            // 
            // chkCloseVmuxLogOff
            // 
            this.chkCloseVmuxLogOff.AutoSize = true;
            this.chkCloseVmuxLogOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCloseVmuxLogOff.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkCloseVmuxLogOff.Location = new System.Drawing.Point(9, 88);
            this.chkCloseVmuxLogOff.Name = "chkCloseVmuxLogOff";
            this.chkCloseVmuxLogOff.Size = new System.Drawing.Size(163, 17);
            this.chkCloseVmuxLogOff.TabIndex = 49;
            this.chkCloseVmuxLogOff.Text = "Quit on Windows user switch";
            this.chkCloseVmuxLogOff.UseVisualStyleBackColor = true;
            this.chkCloseVmuxLogOff.CheckedChanged += new System.EventHandler(this.chkCloseVmuxLogOff_CheckedChanged);
            // 
            // chkRunAtStartup
            // 
            this.chkRunAtStartup.AutoSize = true;
            this.chkRunAtStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRunAtStartup.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkRunAtStartup.Location = new System.Drawing.Point(9, 42);
            this.chkRunAtStartup.Name = "chkRunAtStartup";
            this.chkRunAtStartup.Size = new System.Drawing.Size(169, 17);
            this.chkRunAtStartup.TabIndex = 45;
            this.chkRunAtStartup.Text = "Run Vmux at Windows startup";
            this.chkRunAtStartup.UseVisualStyleBackColor = true;
            this.chkRunAtStartup.CheckedChanged += new System.EventHandler(this.chkRunAtStartup_CheckedChanged);
            // 
            // chkKeepInTaskbar
            // 
            this.chkKeepInTaskbar.AutoSize = true;
            this.chkKeepInTaskbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKeepInTaskbar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkKeepInTaskbar.Location = new System.Drawing.Point(9, 19);
            this.chkKeepInTaskbar.Name = "chkKeepInTaskbar";
            this.chkKeepInTaskbar.Size = new System.Drawing.Size(169, 17);
            this.chkKeepInTaskbar.TabIndex = 46;
            this.chkKeepInTaskbar.Text = "Always keep Vmux in TaskBar";
            this.chkKeepInTaskbar.UseVisualStyleBackColor = true;
            this.chkKeepInTaskbar.CheckedChanged += new System.EventHandler(this.chkKeepInTaskbar_CheckedChanged);
            // 
            // gbxInfoSend
            // 
            this.gbxInfoSend.Controls.Add(this.chkSendTol);
            this.gbxInfoSend.Controls.Add(this.chkSendDateTime);
            this.gbxInfoSend.Controls.Add(this.chkSendInstrID);
            this.gbxInfoSend.Controls.Add(this.chkSendChannelID);
            this.gbxInfoSend.Location = new System.Drawing.Point(8, 126);
            this.gbxInfoSend.Name = "gbxInfoSend";
            this.gbxInfoSend.Size = new System.Drawing.Size(194, 138);
            this.gbxInfoSend.TabIndex = 10;
            this.gbxInfoSend.TabStop = false;
            this.gbxInfoSend.Text = "Export additional informations";
            // 
            // chkSendTol
            // 
            this.chkSendTol.AutoSize = true;
            this.chkSendTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendTol.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkSendTol.Location = new System.Drawing.Point(6, 89);
            this.chkSendTol.Name = "chkSendTol";
            this.chkSendTol.Size = new System.Drawing.Size(74, 17);
            this.chkSendTol.TabIndex = 49;
            this.chkSendTol.Text = "Tolerance";
            this.chkSendTol.UseVisualStyleBackColor = true;
            this.chkSendTol.CheckedChanged += new System.EventHandler(this.chkSendTol_CheckedChanged);
            // 
            // chkSendDateTime
            // 
            this.chkSendDateTime.AutoSize = true;
            this.chkSendDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendDateTime.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkSendDateTime.Location = new System.Drawing.Point(6, 66);
            this.chkSendDateTime.Name = "chkSendDateTime";
            this.chkSendDateTime.Size = new System.Drawing.Size(92, 17);
            this.chkSendDateTime.TabIndex = 48;
            this.chkSendDateTime.Text = "Date and time";
            this.chkSendDateTime.UseVisualStyleBackColor = true;
            this.chkSendDateTime.CheckedChanged += new System.EventHandler(this.chkSendDateTime_CheckedChanged);
            // 
            // chkSendInstrID
            // 
            this.chkSendInstrID.AutoSize = true;
            this.chkSendInstrID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendInstrID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkSendInstrID.Location = new System.Drawing.Point(6, 20);
            this.chkSendInstrID.Name = "chkSendInstrID";
            this.chkSendInstrID.Size = new System.Drawing.Size(104, 17);
            this.chkSendInstrID.TabIndex = 47;
            this.chkSendInstrID.Text = "Instrument name";
            this.chkSendInstrID.UseVisualStyleBackColor = true;
            this.chkSendInstrID.CheckedChanged += new System.EventHandler(this.chkSendInstrID_CheckedChanged);
            // 
            // chkSendChannelID
            // 
            this.chkSendChannelID.AutoSize = true;
            this.chkSendChannelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendChannelID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.chkSendChannelID.Location = new System.Drawing.Point(6, 43);
            this.chkSendChannelID.Name = "chkSendChannelID";
            this.chkSendChannelID.Size = new System.Drawing.Size(79, 17);
            this.chkSendChannelID.TabIndex = 46;
            this.chkSendChannelID.Text = "Channel ID";
            this.chkSendChannelID.UseVisualStyleBackColor = true;
            this.chkSendChannelID.CheckedChanged += new System.EventHandler(this.chkSendChannelID_CheckedChanged);
            // 
            // gbxDecimalSeparator
            // 
            this.gbxDecimalSeparator.Controls.Add(this.rbnOS);
            this.gbxDecimalSeparator.Controls.Add(this.rbnComma);
            this.gbxDecimalSeparator.Controls.Add(this.rbnPoint);
            this.gbxDecimalSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDecimalSeparator.Location = new System.Drawing.Point(208, 175);
            this.gbxDecimalSeparator.Name = "gbxDecimalSeparator";
            this.gbxDecimalSeparator.Size = new System.Drawing.Size(198, 89);
            this.gbxDecimalSeparator.TabIndex = 9;
            this.gbxDecimalSeparator.TabStop = false;
            this.gbxDecimalSeparator.Text = "Decimal Separator";
            // 
            // rbnOS
            // 
            this.rbnOS.AutoSize = true;
            this.rbnOS.Checked = true;
            this.rbnOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnOS.Location = new System.Drawing.Point(11, 66);
            this.rbnOS.Name = "rbnOS";
            this.rbnOS.Size = new System.Drawing.Size(108, 17);
            this.rbnOS.TabIndex = 2;
            this.rbnOS.TabStop = true;
            this.rbnOS.Tag = "DEFINED_BY_OS";
            this.rbnOS.Text = "Operating System";
            this.rbnOS.UseVisualStyleBackColor = true;
            // 
            // rbnComma
            // 
            this.rbnComma.AutoSize = true;
            this.rbnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnComma.Location = new System.Drawing.Point(11, 43);
            this.rbnComma.Name = "rbnComma";
            this.rbnComma.Size = new System.Drawing.Size(60, 17);
            this.rbnComma.TabIndex = 1;
            this.rbnComma.Tag = "COMMA";
            this.rbnComma.Text = "Comma";
            this.rbnComma.UseVisualStyleBackColor = true;
            // 
            // rbnPoint
            // 
            this.rbnPoint.AutoSize = true;
            this.rbnPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnPoint.Location = new System.Drawing.Point(11, 20);
            this.rbnPoint.Name = "rbnPoint";
            this.rbnPoint.Size = new System.Drawing.Size(49, 17);
            this.rbnPoint.TabIndex = 0;
            this.rbnPoint.Tag = "POINT";
            this.rbnPoint.Text = "Point";
            this.rbnPoint.UseVisualStyleBackColor = true;
            // 
            // tbpExport
            // 
            this.tbpExport.Controls.Add(this.gbxF9Perform);
            this.tbpExport.Controls.Add(this.gbxAsking);
            this.tbpExport.Controls.Add(this.gbxEndchar);
            this.tbpExport.Controls.Add(this.gbxDataTrigger);
            this.tbpExport.Controls.Add(this.gbxSeparator);
            this.tbpExport.Controls.Add(this.gbxExport);
            this.tbpExport.Controls.Add(this.gbxExportMode);
            this.tbpExport.Location = new System.Drawing.Point(4, 22);
            this.tbpExport.Name = "tbpExport";
            this.tbpExport.Padding = new System.Windows.Forms.Padding(3);
            this.tbpExport.Size = new System.Drawing.Size(416, 383);
            this.tbpExport.TabIndex = 1;
            this.tbpExport.Text = "Export";
            this.tbpExport.UseVisualStyleBackColor = true;
            // 
            // gbxF9Perform
            // 
            this.gbxF9Perform.Controls.Add(this.btnDefineSequence);
            this.gbxF9Perform.Controls.Add(this.rbnF9Sequence);
            this.gbxF9Perform.Controls.Add(this.rbnF9DataReq);
            this.gbxF9Perform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxF9Perform.Location = new System.Drawing.Point(207, 104);
            this.gbxF9Perform.Name = "gbxF9Perform";
            this.gbxF9Perform.Size = new System.Drawing.Size(199, 94);
            this.gbxF9Perform.TabIndex = 19;
            this.gbxF9Perform.TabStop = false;
            this.gbxF9Perform.Text = "F9/Footswitch performs...";
            // 
            // btnDefineSequence
            // 
            this.btnDefineSequence.Enabled = false;
            this.btnDefineSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefineSequence.Location = new System.Drawing.Point(7, 65);
            this.btnDefineSequence.Name = "btnDefineSequence";
            this.btnDefineSequence.Size = new System.Drawing.Size(101, 23);
            this.btnDefineSequence.TabIndex = 3;
            this.btnDefineSequence.Text = "Define sequence";
            this.btnDefineSequence.UseVisualStyleBackColor = true;
            this.btnDefineSequence.Click += new System.EventHandler(this.btnDefineSequence_Click);
            // 
            // rbnF9Sequence
            // 
            this.rbnF9Sequence.AutoSize = true;
            this.rbnF9Sequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnF9Sequence.Location = new System.Drawing.Point(6, 43);
            this.rbnF9Sequence.Name = "rbnF9Sequence";
            this.rbnF9Sequence.Size = new System.Drawing.Size(106, 17);
            this.rbnF9Sequence.TabIndex = 1;
            this.rbnF9Sequence.Tag = "F9_SEQUENCE";
            this.rbnF9Sequence.Text = "Sequence action";
            this.rbnF9Sequence.UseVisualStyleBackColor = true;
            // 
            // rbnF9DataReq
            // 
            this.rbnF9DataReq.AutoSize = true;
            this.rbnF9DataReq.Checked = true;
            this.rbnF9DataReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnF9DataReq.Location = new System.Drawing.Point(6, 20);
            this.rbnF9DataReq.Name = "rbnF9DataReq";
            this.rbnF9DataReq.Size = new System.Drawing.Size(86, 17);
            this.rbnF9DataReq.TabIndex = 0;
            this.rbnF9DataReq.TabStop = true;
            this.rbnF9DataReq.Tag = "F9_DATAREQ";
            this.rbnF9DataReq.Text = "Data request";
            this.rbnF9DataReq.UseVisualStyleBackColor = true;
            // 
            // gbxAsking
            // 
            this.gbxAsking.Controls.Add(this.rbnStandart);
            this.gbxAsking.Controls.Add(this.rbnActifAsk);
            this.gbxAsking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAsking.Location = new System.Drawing.Point(8, 204);
            this.gbxAsking.Name = "gbxAsking";
            this.gbxAsking.Size = new System.Drawing.Size(193, 69);
            this.gbxAsking.TabIndex = 18;
            this.gbxAsking.TabStop = false;
            this.gbxAsking.Text = "Asking type";
            // 
            // rbnStandart
            // 
            this.rbnStandart.AutoSize = true;
            this.rbnStandart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnStandart.Location = new System.Drawing.Point(11, 43);
            this.rbnStandart.Name = "rbnStandart";
            this.rbnStandart.Size = new System.Drawing.Size(82, 17);
            this.rbnStandart.TabIndex = 1;
            this.rbnStandart.Tag = "ACTIVE_COM";
            this.rbnStandart.Text = "Active COM";
            this.rbnStandart.UseVisualStyleBackColor = true;
            // 
            // rbnActifAsk
            // 
            this.rbnActifAsk.AutoSize = true;
            this.rbnActifAsk.Checked = true;
            this.rbnActifAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnActifAsk.Location = new System.Drawing.Point(11, 20);
            this.rbnActifAsk.Name = "rbnActifAsk";
            this.rbnActifAsk.Size = new System.Drawing.Size(96, 17);
            this.rbnActifAsk.TabIndex = 0;
            this.rbnActifAsk.TabStop = true;
            this.rbnActifAsk.Tag = "ACTIF_ASKING";
            this.rbnActifAsk.Text = "Active channel";
            this.rbnActifAsk.UseVisualStyleBackColor = true;
            // 
            // gbxEndchar
            // 
            this.gbxEndchar.Controls.Add(this.cmbEndchar);
            this.gbxEndchar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxEndchar.Location = new System.Drawing.Point(207, 279);
            this.gbxEndchar.Name = "gbxEndchar";
            this.gbxEndchar.Size = new System.Drawing.Size(199, 57);
            this.gbxEndchar.TabIndex = 16;
            this.gbxEndchar.TabStop = false;
            this.gbxEndchar.Text = "End char";
            // 
            // cmbEndchar
            // 
            this.cmbEndchar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndchar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEndchar.FormattingEnabled = true;
            this.cmbEndchar.Items.AddRange(new object[] {
            "None",
            "{TAB}",
            "{SPACE}",
            "{CR}",
            "{CR}+{LF}",
            "{:}",
            "{:}+{TAB}",
            "{;}",
            "{UP Arrow}",
            "{DOWN Arrow}",
            "{LEFT Arrow}",
            "{RIGHT Arrow}",
            "{Enter}",
            "{CR}+{F5}",
            "{TAB}+{TAB}"});
            this.cmbEndchar.Location = new System.Drawing.Point(11, 19);
            this.cmbEndchar.Name = "cmbEndchar";
            this.cmbEndchar.Size = new System.Drawing.Size(137, 21);
            this.cmbEndchar.TabIndex = 0;
            this.cmbEndchar.SelectedIndexChanged += new System.EventHandler(this.cmbEndchar_SelectedIndexChanged);
            // 
            // gbxDataTrigger
            // 
            this.gbxDataTrigger.Controls.Add(this.cmbDataTrigger);
            this.gbxDataTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDataTrigger.Location = new System.Drawing.Point(207, 204);
            this.gbxDataTrigger.Name = "gbxDataTrigger";
            this.gbxDataTrigger.Size = new System.Drawing.Size(199, 69);
            this.gbxDataTrigger.TabIndex = 17;
            this.gbxDataTrigger.TabStop = false;
            this.gbxDataTrigger.Text = "Data trigger";
            // 
            // cmbDataTrigger
            // 
            this.cmbDataTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDataTrigger.FormattingEnabled = true;
            this.cmbDataTrigger.Items.AddRange(new object[] {
            "None",
            "{TAB}",
            "{SPACE}",
            "{CR}",
            "{CR}+{LF}",
            "{:}",
            "{:}+{TAB}",
            "{;}",
            "{UP Arrow}",
            "{DOWN Arrow}",
            "{LEFT Arrow}",
            "{RIGHT Arrow}",
            "{Enter}"});
            this.cmbDataTrigger.Location = new System.Drawing.Point(11, 19);
            this.cmbDataTrigger.Name = "cmbDataTrigger";
            this.cmbDataTrigger.Size = new System.Drawing.Size(137, 21);
            this.cmbDataTrigger.TabIndex = 0;
            this.cmbDataTrigger.SelectedIndexChanged += new System.EventHandler(this.cmbDataTrigger_SelectedIndexChanged);
            // 
            // gbxSeparator
            // 
            this.gbxSeparator.Controls.Add(this.cmbSeparator);
            this.gbxSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSeparator.Location = new System.Drawing.Point(8, 279);
            this.gbxSeparator.Name = "gbxSeparator";
            this.gbxSeparator.Size = new System.Drawing.Size(193, 57);
            this.gbxSeparator.TabIndex = 15;
            this.gbxSeparator.TabStop = false;
            this.gbxSeparator.Text = "Channel and instrument ID separator";
            // 
            // cmbSeparator
            // 
            this.cmbSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeparator.FormattingEnabled = true;
            this.cmbSeparator.Items.AddRange(new object[] {
            "None",
            "{TAB}",
            "{SPACE}",
            "{CR}",
            "{CR}+{LF}",
            "{:}",
            "{:}+{TAB}",
            "{;}",
            "{UP Arrow}",
            "{DOWN Arrow}",
            "{LEFT Arrow}",
            "{RIGHT Arrow}",
            "{Enter}"});
            this.cmbSeparator.Location = new System.Drawing.Point(6, 19);
            this.cmbSeparator.Name = "cmbSeparator";
            this.cmbSeparator.Size = new System.Drawing.Size(137, 21);
            this.cmbSeparator.TabIndex = 0;
            this.cmbSeparator.SelectedIndexChanged += new System.EventHandler(this.cmbSeparator_SelectedIndexChanged);
            // 
            // gbxExport
            // 
            this.gbxExport.Controls.Add(this.rbnSequence);
            this.gbxExport.Controls.Add(this.rbnAll);
            this.gbxExport.Controls.Add(this.rbnActif);
            this.gbxExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxExport.Location = new System.Drawing.Point(8, 104);
            this.gbxExport.Name = "gbxExport";
            this.gbxExport.Size = new System.Drawing.Size(193, 94);
            this.gbxExport.TabIndex = 14;
            this.gbxExport.TabStop = false;
            this.gbxExport.Text = "Export type (with F9 or footswitch)";
            // 
            // rbnSequence
            // 
            this.rbnSequence.AutoSize = true;
            this.rbnSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnSequence.Location = new System.Drawing.Point(6, 66);
            this.rbnSequence.Name = "rbnSequence";
            this.rbnSequence.Size = new System.Drawing.Size(74, 17);
            this.rbnSequence.TabIndex = 2;
            this.rbnSequence.Tag = "SEQUENCE";
            this.rbnSequence.Text = "Sequence";
            this.rbnSequence.UseVisualStyleBackColor = true;
            // 
            // rbnAll
            // 
            this.rbnAll.AutoSize = true;
            this.rbnAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnAll.Location = new System.Drawing.Point(6, 43);
            this.rbnAll.Name = "rbnAll";
            this.rbnAll.Size = new System.Drawing.Size(82, 17);
            this.rbnAll.TabIndex = 1;
            this.rbnAll.Tag = "ALL";
            this.rbnAll.Text = "All channels";
            this.rbnAll.UseVisualStyleBackColor = true;
            // 
            // rbnActif
            // 
            this.rbnActif.AutoSize = true;
            this.rbnActif.Checked = true;
            this.rbnActif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnActif.Location = new System.Drawing.Point(6, 20);
            this.rbnActif.Name = "rbnActif";
            this.rbnActif.Size = new System.Drawing.Size(96, 17);
            this.rbnActif.TabIndex = 0;
            this.rbnActif.TabStop = true;
            this.rbnActif.Tag = "ACTIF";
            this.rbnActif.Text = "Active channel";
            this.rbnActif.UseVisualStyleBackColor = true;
            // 
            // gbxExportMode
            // 
            this.gbxExportMode.Controls.Add(this.btnBrowse);
            this.gbxExportMode.Controls.Add(this.lblInfos);
            this.gbxExportMode.Controls.Add(this.txtExportFilename);
            this.gbxExportMode.Controls.Add(this.rbnExportOff);
            this.gbxExportMode.Controls.Add(this.rbnFocusedWindow);
            this.gbxExportMode.Controls.Add(this.rbnSelectedFile);
            this.gbxExportMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxExportMode.Location = new System.Drawing.Point(8, 6);
            this.gbxExportMode.Name = "gbxExportMode";
            this.gbxExportMode.Size = new System.Drawing.Size(398, 92);
            this.gbxExportMode.TabIndex = 13;
            this.gbxExportMode.TabStop = false;
            this.gbxExportMode.Text = "Export mode";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(353, 38);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(32, 23);
            this.btnBrowse.TabIndex = 9;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblInfos
            // 
            this.lblInfos.AutoSize = true;
            this.lblInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfos.Location = new System.Drawing.Point(153, 20);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(194, 13);
            this.lblInfos.TabIndex = 8;
            this.lblInfos.Text = "Select a file where data will be exported";
            // 
            // txtExportFilename
            // 
            this.txtExportFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExportFilename.Location = new System.Drawing.Point(156, 40);
            this.txtExportFilename.Name = "txtExportFilename";
            this.txtExportFilename.ReadOnly = true;
            this.txtExportFilename.Size = new System.Drawing.Size(191, 20);
            this.txtExportFilename.TabIndex = 7;
            // 
            // rbnExportOff
            // 
            this.rbnExportOff.AutoSize = true;
            this.rbnExportOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnExportOff.Location = new System.Drawing.Point(11, 66);
            this.rbnExportOff.Name = "rbnExportOff";
            this.rbnExportOff.Size = new System.Drawing.Size(39, 17);
            this.rbnExportOff.TabIndex = 2;
            this.rbnExportOff.Tag = "OFF";
            this.rbnExportOff.Text = "Off";
            this.rbnExportOff.UseVisualStyleBackColor = true;
            // 
            // rbnFocusedWindow
            // 
            this.rbnFocusedWindow.AutoSize = true;
            this.rbnFocusedWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnFocusedWindow.Location = new System.Drawing.Point(11, 43);
            this.rbnFocusedWindow.Name = "rbnFocusedWindow";
            this.rbnFocusedWindow.Size = new System.Drawing.Size(114, 17);
            this.rbnFocusedWindow.TabIndex = 1;
            this.rbnFocusedWindow.Tag = "FOCUSEDWDNW";
            this.rbnFocusedWindow.Text = "In focused window";
            this.rbnFocusedWindow.UseVisualStyleBackColor = true;
            // 
            // rbnSelectedFile
            // 
            this.rbnSelectedFile.AutoSize = true;
            this.rbnSelectedFile.Checked = true;
            this.rbnSelectedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnSelectedFile.Location = new System.Drawing.Point(11, 20);
            this.rbnSelectedFile.Name = "rbnSelectedFile";
            this.rbnSelectedFile.Size = new System.Drawing.Size(93, 17);
            this.rbnSelectedFile.TabIndex = 0;
            this.rbnSelectedFile.TabStop = true;
            this.rbnSelectedFile.Tag = "FILE";
            this.rbnSelectedFile.Text = "In selected file";
            this.rbnSelectedFile.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(254, 415);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 32);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // opfExportFilename
            // 
            this.opfExportFilename.FileName = "openFileDialog1";
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 459);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbpGeneral.ResumeLayout(false);
            this.gbxPassword.ResumeLayout(false);
            this.gbxPassword.PerformLayout();
            this.gbxDisplayName.ResumeLayout(false);
            this.gbxDisplayName.PerformLayout();
            this.gbxGeneralOptions.ResumeLayout(false);
            this.gbxGeneralOptions.PerformLayout();
            this.gbxInfoSend.ResumeLayout(false);
            this.gbxInfoSend.PerformLayout();
            this.gbxDecimalSeparator.ResumeLayout(false);
            this.gbxDecimalSeparator.PerformLayout();
            this.tbpExport.ResumeLayout(false);
            this.gbxF9Perform.ResumeLayout(false);
            this.gbxF9Perform.PerformLayout();
            this.gbxAsking.ResumeLayout(false);
            this.gbxAsking.PerformLayout();
            this.gbxEndchar.ResumeLayout(false);
            this.gbxDataTrigger.ResumeLayout(false);
            this.gbxSeparator.ResumeLayout(false);
            this.gbxExport.ResumeLayout(false);
            this.gbxExport.PerformLayout();
            this.gbxExportMode.ResumeLayout(false);
            this.gbxExportMode.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbpGeneral;
        private System.Windows.Forms.TabPage tbpExport;
        private System.Windows.Forms.GroupBox gbxExportMode;
        private System.Windows.Forms.RadioButton rbnExportOff;
        private System.Windows.Forms.RadioButton rbnFocusedWindow;
        private System.Windows.Forms.RadioButton rbnSelectedFile;
        private System.Windows.Forms.GroupBox gbxExport;
        private System.Windows.Forms.RadioButton rbnSequence;
        private System.Windows.Forms.RadioButton rbnAll;
        private System.Windows.Forms.RadioButton rbnActif;
        private System.Windows.Forms.GroupBox gbxDecimalSeparator;
        private System.Windows.Forms.RadioButton rbnOS;
        private System.Windows.Forms.RadioButton rbnComma;
        private System.Windows.Forms.RadioButton rbnPoint;
        private System.Windows.Forms.GroupBox gbxSeparator;
        private System.Windows.Forms.ComboBox cmbSeparator;
        private System.Windows.Forms.GroupBox gbxEndchar;
        private System.Windows.Forms.ComboBox cmbEndchar;
        private System.Windows.Forms.GroupBox gbxDataTrigger;
        private System.Windows.Forms.ComboBox cmbDataTrigger;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblInfos;
        private System.Windows.Forms.TextBox txtExportFilename;
        private System.Windows.Forms.GroupBox gbxF9Perform;
        private System.Windows.Forms.Button btnDefineSequence;
        private System.Windows.Forms.RadioButton rbnF9Sequence;
        private System.Windows.Forms.RadioButton rbnF9DataReq;
        private System.Windows.Forms.GroupBox gbxAsking;
        private System.Windows.Forms.RadioButton rbnStandart;
        private System.Windows.Forms.RadioButton rbnActifAsk;
        private System.Windows.Forms.GroupBox gbxInfoSend;
        private System.Windows.Forms.CheckBox chkSendTol;
        private System.Windows.Forms.CheckBox chkSendDateTime;
        private System.Windows.Forms.CheckBox chkSendInstrID;
        private System.Windows.Forms.CheckBox chkSendChannelID;
        private System.Windows.Forms.GroupBox gbxGeneralOptions;
        private System.Windows.Forms.CheckBox chkRunAtStartup;
        private System.Windows.Forms.CheckBox chkKeepInTaskbar;
        private System.Windows.Forms.CheckBox chkCloseRedCross;
        private System.Windows.Forms.CheckBox chkCloseVmuxLogOff;
        private System.Windows.Forms.GroupBox gbxPassword;
        private System.Windows.Forms.Label lblRepeatPassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.TextBox txtRepeatPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.OpenFileDialog opfExportFilename;
        private System.Windows.Forms.GroupBox gbxDisplayName;
        private System.Windows.Forms.RadioButton rdbCustomName;
        private System.Windows.Forms.RadioButton rdbCustomNumber;
        private System.Windows.Forms.RadioButton rdbDefaultName;
        private System.Windows.Forms.RadioButton rdbSerialNumber;
        private System.Windows.Forms.RadioButton rdbId;
        private System.Windows.Forms.RadioButton rdbUniqueName;
    }
}
