namespace VirtualMux
{
    partial class Export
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Export));
            this.button_browse = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.openExportFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.textBox_exportFilename = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_info = new System.Windows.Forms.Label();
            this.label_file = new System.Windows.Forms.Label();
            this.gbxExport = new System.Windows.Forms.GroupBox();
            this.rbnSequence = new System.Windows.Forms.RadioButton();
            this.rbnAll = new System.Windows.Forms.RadioButton();
            this.rbnActif = new System.Windows.Forms.RadioButton();
            this.button_action = new System.Windows.Forms.Button();
            this.gbxDecimalSeparator = new System.Windows.Forms.GroupBox();
            this.rbnOS = new System.Windows.Forms.RadioButton();
            this.rbnComma = new System.Windows.Forms.RadioButton();
            this.rbnPoint = new System.Windows.Forms.RadioButton();
            this.gbxAsking = new System.Windows.Forms.GroupBox();
            this.rbnStandart = new System.Windows.Forms.RadioButton();
            this.rbnActifAsk = new System.Windows.Forms.RadioButton();
            this.gbxExportMode = new System.Windows.Forms.GroupBox();
            this.rbnExportOff = new System.Windows.Forms.RadioButton();
            this.rbnFocusedWindow = new System.Windows.Forms.RadioButton();
            this.rbnSelectedFile = new System.Windows.Forms.RadioButton();
            this.gbxSeparator = new System.Windows.Forms.GroupBox();
            this.comboBox_separator = new System.Windows.Forms.ComboBox();
            this.gbxEndchar = new System.Windows.Forms.GroupBox();
            this.comboBox_endchar = new System.Windows.Forms.ComboBox();
            this.gbxF9Perform = new System.Windows.Forms.GroupBox();
            this.rbnF9Sequence = new System.Windows.Forms.RadioButton();
            this.rbnF9DataReq = new System.Windows.Forms.RadioButton();
            this.gbxDataTrigger = new System.Windows.Forms.GroupBox();
            this.cmbDataTrigger = new System.Windows.Forms.ComboBox();
            this.gbxExport.SuspendLayout();
            this.gbxDecimalSeparator.SuspendLayout();
            this.gbxAsking.SuspendLayout();
            this.gbxExportMode.SuspendLayout();
            this.gbxSeparator.SuspendLayout();
            this.gbxEndchar.SuspendLayout();
            this.gbxF9Perform.SuspendLayout();
            this.gbxDataTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(224, 71);
            this.button_browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 0;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(224, 100);
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(305, 71);
            this.button_Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 23);
            this.button_Clear.TabIndex = 2;
            this.button_Clear.Text = "Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // openExportFileDialog
            // 
            this.openExportFileDialog.FileName = "openFileDialog1";
            // 
            // textBox_exportFilename
            // 
            this.textBox_exportFilename.Location = new System.Drawing.Point(64, 73);
            this.textBox_exportFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_exportFilename.Name = "textBox_exportFilename";
            this.textBox_exportFilename.ReadOnly = true;
            this.textBox_exportFilename.Size = new System.Drawing.Size(154, 20);
            this.textBox_exportFilename.TabIndex = 3;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(305, 100);
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_info.Location = new System.Drawing.Point(12, 105);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(194, 13);
            this.label_info.TabIndex = 5;
            this.label_info.Text = "Select a file where data will be exported";
            // 
            // label_file
            // 
            this.label_file.AutoSize = true;
            this.label_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_file.Location = new System.Drawing.Point(12, 76);
            this.label_file.Name = "label_file";
            this.label_file.Size = new System.Drawing.Size(26, 13);
            this.label_file.TabIndex = 6;
            this.label_file.Text = "File:";
            // 
            // gbxExport
            // 
            this.gbxExport.Controls.Add(this.rbnSequence);
            this.gbxExport.Controls.Add(this.rbnAll);
            this.gbxExport.Controls.Add(this.rbnActif);
            this.gbxExport.Location = new System.Drawing.Point(13, 140);
            this.gbxExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxExport.Name = "gbxExport";
            this.gbxExport.Size = new System.Drawing.Size(193, 94);
            this.gbxExport.TabIndex = 7;
            this.gbxExport.TabStop = false;
            this.gbxExport.Text = "Export type (with F9 or footswitch)";
            // 
            // rbnSequence
            // 
            this.rbnSequence.AutoSize = true;
            this.rbnSequence.Location = new System.Drawing.Point(6, 66);
            this.rbnSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnAll.Location = new System.Drawing.Point(6, 43);
            this.rbnAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnActif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnActif.Checked = true;
            this.rbnActif.Location = new System.Drawing.Point(6, 20);
            this.rbnActif.Name = "rbnActif";
            this.rbnActif.Size = new System.Drawing.Size(96, 17);
            this.rbnActif.TabIndex = 0;
            this.rbnActif.TabStop = true;
            this.rbnActif.Tag = "ACTIF";
            this.rbnActif.Text = "Active channel";
            this.rbnActif.UseVisualStyleBackColor = true;
            // 
            // button_action
            // 
            this.button_action.Enabled = false;
            this.button_action.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_action.Location = new System.Drawing.Point(7, 65);
            this.button_action.Name = "button_action";
            this.button_action.Size = new System.Drawing.Size(101, 23);
            this.button_action.TabIndex = 3;
            this.button_action.Text = "Define sequence";
            this.button_action.UseVisualStyleBackColor = true;
            this.button_action.Click += new System.EventHandler(this.button_action_Click);
            // 
            // gbxDecimalSeparator
            // 
            this.gbxDecimalSeparator.Controls.Add(this.rbnOS);
            this.gbxDecimalSeparator.Controls.Add(this.rbnComma);
            this.gbxDecimalSeparator.Controls.Add(this.rbnPoint);
            this.gbxDecimalSeparator.Location = new System.Drawing.Point(213, 140);
            this.gbxDecimalSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDecimalSeparator.Name = "gbxDecimalSeparator";
            this.gbxDecimalSeparator.Size = new System.Drawing.Size(167, 94);
            this.gbxDecimalSeparator.TabIndex = 8;
            this.gbxDecimalSeparator.TabStop = false;
            this.gbxDecimalSeparator.Text = "Decimal Separator";
            // 
            // rbnOS
            // 
            this.rbnOS.AutoSize = true;
            this.rbnOS.Checked = true;
            this.rbnOS.Location = new System.Drawing.Point(11, 66);
            this.rbnOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnOS.Name = "rbnOS";
            this.rbnOS.Size = new System.Drawing.Size(108, 17);
            this.rbnOS.TabIndex = 2;
            this.rbnOS.TabStop = true;
            this.rbnOS.Tag = "DEFAULT_BY_OS";
            this.rbnOS.Text = "Operating System";
            this.rbnOS.UseVisualStyleBackColor = true;
            // 
            // rbnComma
            // 
            this.rbnComma.AutoSize = true;
            this.rbnComma.Location = new System.Drawing.Point(11, 43);
            this.rbnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnPoint.Location = new System.Drawing.Point(11, 20);
            this.rbnPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnPoint.Name = "rbnPoint";
            this.rbnPoint.Size = new System.Drawing.Size(49, 17);
            this.rbnPoint.TabIndex = 0;
            this.rbnPoint.Tag = "POINT";
            this.rbnPoint.Text = "Point";
            this.rbnPoint.UseVisualStyleBackColor = true;
            // 
            // gbxAsking
            // 
            this.gbxAsking.Controls.Add(this.rbnStandart);
            this.gbxAsking.Controls.Add(this.rbnActifAsk);
            this.gbxAsking.Location = new System.Drawing.Point(215, 240);
            this.gbxAsking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAsking.Name = "gbxAsking";
            this.gbxAsking.Size = new System.Drawing.Size(167, 94);
            this.gbxAsking.TabIndex = 11;
            this.gbxAsking.TabStop = false;
            this.gbxAsking.Text = "Asking type";
            // 
            // rbnStandart
            // 
            this.rbnStandart.AutoSize = true;
            this.rbnStandart.Location = new System.Drawing.Point(11, 43);
            this.rbnStandart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnActifAsk.Location = new System.Drawing.Point(11, 20);
            this.rbnActifAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnActifAsk.Name = "rbnActifAsk";
            this.rbnActifAsk.Size = new System.Drawing.Size(96, 17);
            this.rbnActifAsk.TabIndex = 0;
            this.rbnActifAsk.TabStop = true;
            this.rbnActifAsk.Tag = "ACTIF_ASKING";
            this.rbnActifAsk.Text = "Active channel";
            this.rbnActifAsk.UseVisualStyleBackColor = true;
            // 
            // gbxExportMode
            // 
            this.gbxExportMode.Controls.Add(this.rbnExportOff);
            this.gbxExportMode.Controls.Add(this.rbnFocusedWindow);
            this.gbxExportMode.Controls.Add(this.rbnSelectedFile);
            this.gbxExportMode.Location = new System.Drawing.Point(12, 12);
            this.gbxExportMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxExportMode.Name = "gbxExportMode";
            this.gbxExportMode.Size = new System.Drawing.Size(368, 53);
            this.gbxExportMode.TabIndex = 12;
            this.gbxExportMode.TabStop = false;
            this.gbxExportMode.Text = "Export mode";
            // 
            // rbnExportOff
            // 
            this.rbnExportOff.AutoSize = true;
            this.rbnExportOff.Location = new System.Drawing.Point(298, 20);
            this.rbnExportOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnFocusedWindow.Location = new System.Drawing.Point(147, 20);
            this.rbnFocusedWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnSelectedFile.Location = new System.Drawing.Point(11, 20);
            this.rbnSelectedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnSelectedFile.Name = "rbnSelectedFile";
            this.rbnSelectedFile.Size = new System.Drawing.Size(93, 17);
            this.rbnSelectedFile.TabIndex = 0;
            this.rbnSelectedFile.TabStop = true;
            this.rbnSelectedFile.Tag = "FILE";
            this.rbnSelectedFile.Text = "In selected file";
            this.rbnSelectedFile.UseVisualStyleBackColor = true;
            // 
            // gbxSeparator
            // 
            this.gbxSeparator.Controls.Add(this.comboBox_separator);
            this.gbxSeparator.Location = new System.Drawing.Point(12, 340);
            this.gbxSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSeparator.Name = "gbxSeparator";
            this.gbxSeparator.Size = new System.Drawing.Size(194, 57);
            this.gbxSeparator.TabIndex = 12;
            this.gbxSeparator.TabStop = false;
            this.gbxSeparator.Text = "Channel and instrument ID separator";
            // 
            // comboBox_separator
            // 
            this.comboBox_separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_separator.FormattingEnabled = true;
            this.comboBox_separator.Items.AddRange(new object[] {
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
            this.comboBox_separator.Location = new System.Drawing.Point(7, 19);
            this.comboBox_separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_separator.Name = "comboBox_separator";
            this.comboBox_separator.Size = new System.Drawing.Size(125, 21);
            this.comboBox_separator.TabIndex = 0;
            // 
            // gbxEndchar
            // 
            this.gbxEndchar.Controls.Add(this.comboBox_endchar);
            this.gbxEndchar.Location = new System.Drawing.Point(213, 340);
            this.gbxEndchar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxEndchar.Name = "gbxEndchar";
            this.gbxEndchar.Size = new System.Drawing.Size(167, 57);
            this.gbxEndchar.TabIndex = 13;
            this.gbxEndchar.TabStop = false;
            this.gbxEndchar.Text = "End char";
            // 
            // comboBox_endchar
            // 
            this.comboBox_endchar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_endchar.FormattingEnabled = true;
            this.comboBox_endchar.Items.AddRange(new object[] {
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
            this.comboBox_endchar.Location = new System.Drawing.Point(11, 19);
            this.comboBox_endchar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_endchar.Name = "comboBox_endchar";
            this.comboBox_endchar.Size = new System.Drawing.Size(125, 21);
            this.comboBox_endchar.TabIndex = 0;
            // 
            // gbxF9Perform
            // 
            this.gbxF9Perform.Controls.Add(this.button_action);
            this.gbxF9Perform.Controls.Add(this.rbnF9Sequence);
            this.gbxF9Perform.Controls.Add(this.rbnF9DataReq);
            this.gbxF9Perform.Location = new System.Drawing.Point(12, 240);
            this.gbxF9Perform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxF9Perform.Name = "gbxF9Perform";
            this.gbxF9Perform.Size = new System.Drawing.Size(194, 94);
            this.gbxF9Perform.TabIndex = 12;
            this.gbxF9Perform.TabStop = false;
            this.gbxF9Perform.Text = "F9/Footswitch performs...";
            // 
            // rbnF9Sequence
            // 
            this.rbnF9Sequence.AutoSize = true;
            this.rbnF9Sequence.Location = new System.Drawing.Point(6, 43);
            this.rbnF9Sequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.rbnF9DataReq.Location = new System.Drawing.Point(6, 20);
            this.rbnF9DataReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnF9DataReq.Name = "rbnF9DataReq";
            this.rbnF9DataReq.Size = new System.Drawing.Size(86, 17);
            this.rbnF9DataReq.TabIndex = 0;
            this.rbnF9DataReq.TabStop = true;
            this.rbnF9DataReq.Tag = "F9_DATAREQ";
            this.rbnF9DataReq.Text = "Data request";
            this.rbnF9DataReq.UseVisualStyleBackColor = true;
            // 
            // gbxDataTrigger
            // 
            this.gbxDataTrigger.Controls.Add(this.cmbDataTrigger);
            this.gbxDataTrigger.Location = new System.Drawing.Point(13, 403);
            this.gbxDataTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDataTrigger.Name = "gbxDataTrigger";
            this.gbxDataTrigger.Size = new System.Drawing.Size(193, 57);
            this.gbxDataTrigger.TabIndex = 14;
            this.gbxDataTrigger.TabStop = false;
            this.gbxDataTrigger.Text = "Data trigger";
            // 
            // cmbDataTrigger
            // 
            this.cmbDataTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cmbDataTrigger.Location = new System.Drawing.Point(6, 19);
            this.cmbDataTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDataTrigger.Name = "cmbDataTrigger";
            this.cmbDataTrigger.Size = new System.Drawing.Size(125, 21);
            this.cmbDataTrigger.TabIndex = 0;
            // 
            // Export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 462);
            this.Controls.Add(this.gbxDataTrigger);
            this.Controls.Add(this.gbxF9Perform);
            this.Controls.Add(this.gbxEndchar);
            this.Controls.Add(this.gbxSeparator);
            this.Controls.Add(this.gbxExportMode);
            this.Controls.Add(this.gbxAsking);
            this.Controls.Add(this.gbxDecimalSeparator);
            this.Controls.Add(this.gbxExport);
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_exportFilename);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_browse);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(410, 500);
            this.MinimumSize = new System.Drawing.Size(410, 500);
            this.Name = "Export";
            this.Text = "Export in file";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Export_FormClosed);
            this.Load += new System.EventHandler(this.Export_Load);
            this.Shown += new System.EventHandler(this.Export_Shown);
            this.gbxExport.ResumeLayout(false);
            this.gbxExport.PerformLayout();
            this.gbxDecimalSeparator.ResumeLayout(false);
            this.gbxDecimalSeparator.PerformLayout();
            this.gbxAsking.ResumeLayout(false);
            this.gbxAsking.PerformLayout();
            this.gbxExportMode.ResumeLayout(false);
            this.gbxExportMode.PerformLayout();
            this.gbxSeparator.ResumeLayout(false);
            this.gbxEndchar.ResumeLayout(false);
            this.gbxF9Perform.ResumeLayout(false);
            this.gbxF9Perform.PerformLayout();
            this.gbxDataTrigger.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.OpenFileDialog openExportFileDialog;
        private System.Windows.Forms.TextBox textBox_exportFilename;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.GroupBox gbxExport;
        private System.Windows.Forms.GroupBox gbxDecimalSeparator;
        private System.Windows.Forms.RadioButton rbnPoint;
        private System.Windows.Forms.RadioButton rbnSequence;
        private System.Windows.Forms.RadioButton rbnAll;
        private System.Windows.Forms.RadioButton rbnActif;
        private System.Windows.Forms.RadioButton rbnComma;
        private System.Windows.Forms.RadioButton rbnOS;
        private System.Windows.Forms.GroupBox gbxAsking;
        private System.Windows.Forms.RadioButton rbnStandart;
        private System.Windows.Forms.RadioButton rbnActifAsk;
        private System.Windows.Forms.GroupBox gbxExportMode;
        private System.Windows.Forms.RadioButton rbnFocusedWindow;
        private System.Windows.Forms.RadioButton rbnSelectedFile;
        private System.Windows.Forms.RadioButton rbnExportOff;
        private System.Windows.Forms.GroupBox gbxSeparator;
        private System.Windows.Forms.ComboBox comboBox_separator;
        private System.Windows.Forms.GroupBox gbxEndchar;
        private System.Windows.Forms.ComboBox comboBox_endchar;
        private System.Windows.Forms.Button button_action;
        private System.Windows.Forms.GroupBox gbxF9Perform;
        private System.Windows.Forms.RadioButton rbnF9Sequence;
        private System.Windows.Forms.RadioButton rbnF9DataReq;
        private System.Windows.Forms.GroupBox gbxDataTrigger;
        private System.Windows.Forms.ComboBox cmbDataTrigger;
    }
}
