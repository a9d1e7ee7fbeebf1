namespace CommBridazo
{
    partial class Form1
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button_ok = new System.Windows.Forms.Button();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_quit = new System.Windows.Forms.Button();
            this.panel_all = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_status = new System.Windows.Forms.GroupBox();
            this.label_status = new System.Windows.Forms.Label();
            this.groupBox_outputData = new System.Windows.Forms.GroupBox();
            this.button_ascii = new System.Windows.Forms.Button();
            this.button_sendOutputData = new System.Windows.Forms.Button();
            this.textBox_outputData = new System.Windows.Forms.TextBox();
            this.groupBox_inputData = new System.Windows.Forms.GroupBox();
            this.button_clearInputData = new System.Windows.Forms.Button();
            this.textBox_inputData = new System.Windows.Forms.TextBox();
            this.groupBox_stopBits = new System.Windows.Forms.GroupBox();
            this.listBox_stopBits = new System.Windows.Forms.ListBox();
            this.groupBox_dataBits = new System.Windows.Forms.GroupBox();
            this.listBox_dataBits = new System.Windows.Forms.ListBox();
            this.groupBox_parity = new System.Windows.Forms.GroupBox();
            this.listBox_parity = new System.Windows.Forms.ListBox();
            this.groupBox_baudrate = new System.Windows.Forms.GroupBox();
            this.listBox_baudrate = new System.Windows.Forms.ListBox();
            this.groupBox_comPort = new System.Windows.Forms.GroupBox();
            this.listBox_comPort = new System.Windows.Forms.ListBox();
            this.serialPort_communication = new System.IO.Ports.SerialPort(this.components);
            this.panel_buttons.SuspendLayout();
            this.panel_all.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_status.SuspendLayout();
            this.groupBox_outputData.SuspendLayout();
            this.groupBox_inputData.SuspendLayout();
            this.groupBox_stopBits.SuspendLayout();
            this.groupBox_dataBits.SuspendLayout();
            this.groupBox_parity.SuspendLayout();
            this.groupBox_baudrate.SuspendLayout();
            this.groupBox_comPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(2, 3);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 5;
            this.button_ok.Text = "Connect";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.button_quit);
            this.panel_buttons.Controls.Add(this.button_ok);
            this.panel_buttons.Location = new System.Drawing.Point(253, 13);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(164, 32);
            this.panel_buttons.TabIndex = 5;
            // 
            // button_quit
            // 
            this.button_quit.Location = new System.Drawing.Point(83, 3);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(75, 23);
            this.button_quit.TabIndex = 7;
            this.button_quit.Text = "Quit";
            this.button_quit.UseVisualStyleBackColor = true;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // panel_all
            // 
            this.panel_all.Controls.Add(this.panel1);
            this.panel_all.Controls.Add(this.groupBox_status);
            this.panel_all.Controls.Add(this.groupBox_outputData);
            this.panel_all.Controls.Add(this.groupBox_inputData);
            this.panel_all.Controls.Add(this.groupBox_stopBits);
            this.panel_all.Controls.Add(this.groupBox_dataBits);
            this.panel_all.Controls.Add(this.groupBox_parity);
            this.panel_all.Controls.Add(this.groupBox_baudrate);
            this.panel_all.Controls.Add(this.groupBox_comPort);
            this.panel_all.Location = new System.Drawing.Point(12, 12);
            this.panel_all.Name = "panel_all";
            this.panel_all.Size = new System.Drawing.Size(427, 432);
            this.panel_all.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(285, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 122);
            this.panel1.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::VirtualMux.Properties.Resources.logoBRIDAZO_jaune;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 115);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_status
            // 
            this.groupBox_status.Controls.Add(this.label_status);
            this.groupBox_status.Controls.Add(this.panel_buttons);
            this.groupBox_status.Location = new System.Drawing.Point(3, 259);
            this.groupBox_status.Name = "groupBox_status";
            this.groupBox_status.Size = new System.Drawing.Size(417, 51);
            this.groupBox_status.TabIndex = 13;
            this.groupBox_status.TabStop = false;
            this.groupBox_status.Text = "Status";
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_status.Location = new System.Drawing.Point(7, 20);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(89, 13);
            this.label_status.TabIndex = 0;
            this.label_status.Text = "Disconnected!";
            // 
            // groupBox_outputData
            // 
            this.groupBox_outputData.Controls.Add(this.button_ascii);
            this.groupBox_outputData.Controls.Add(this.button_sendOutputData);
            this.groupBox_outputData.Controls.Add(this.textBox_outputData);
            this.groupBox_outputData.Location = new System.Drawing.Point(3, 373);
            this.groupBox_outputData.Name = "groupBox_outputData";
            this.groupBox_outputData.Size = new System.Drawing.Size(417, 51);
            this.groupBox_outputData.TabIndex = 12;
            this.groupBox_outputData.TabStop = false;
            this.groupBox_outputData.Text = "Output Data";
            // 
            // button_ascii
            // 
            this.button_ascii.Enabled = false;
            this.button_ascii.Location = new System.Drawing.Point(255, 19);
            this.button_ascii.Name = "button_ascii";
            this.button_ascii.Size = new System.Drawing.Size(75, 20);
            this.button_ascii.TabIndex = 3;
            this.button_ascii.Text = "ASCII chart";
            this.button_ascii.UseVisualStyleBackColor = true;
            this.button_ascii.Click += new System.EventHandler(this.button_ascii_Click);
            // 
            // button_sendOutputData
            // 
            this.button_sendOutputData.Enabled = false;
            this.button_sendOutputData.Location = new System.Drawing.Point(336, 19);
            this.button_sendOutputData.Name = "button_sendOutputData";
            this.button_sendOutputData.Size = new System.Drawing.Size(75, 20);
            this.button_sendOutputData.TabIndex = 2;
            this.button_sendOutputData.Text = "Send";
            this.button_sendOutputData.UseVisualStyleBackColor = true;
            this.button_sendOutputData.Click += new System.EventHandler(this.button_sendOutputData_Click);
            // 
            // textBox_outputData
            // 
            this.textBox_outputData.Enabled = false;
            this.textBox_outputData.Location = new System.Drawing.Point(6, 19);
            this.textBox_outputData.Name = "textBox_outputData";
            this.textBox_outputData.Size = new System.Drawing.Size(243, 20);
            this.textBox_outputData.TabIndex = 0;
            this.textBox_outputData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_outputData_KeyPress);
            // 
            // groupBox_inputData
            // 
            this.groupBox_inputData.Controls.Add(this.button_clearInputData);
            this.groupBox_inputData.Controls.Add(this.textBox_inputData);
            this.groupBox_inputData.Location = new System.Drawing.Point(3, 316);
            this.groupBox_inputData.Name = "groupBox_inputData";
            this.groupBox_inputData.Size = new System.Drawing.Size(417, 51);
            this.groupBox_inputData.TabIndex = 11;
            this.groupBox_inputData.TabStop = false;
            this.groupBox_inputData.Text = "Input Data";
            // 
            // button_clearInputData
            // 
            this.button_clearInputData.Enabled = false;
            this.button_clearInputData.Location = new System.Drawing.Point(336, 19);
            this.button_clearInputData.Name = "button_clearInputData";
            this.button_clearInputData.Size = new System.Drawing.Size(75, 20);
            this.button_clearInputData.TabIndex = 1;
            this.button_clearInputData.Text = "Clear Input";
            this.button_clearInputData.UseVisualStyleBackColor = true;
            this.button_clearInputData.Click += new System.EventHandler(this.button_clearInputData_Click);
            // 
            // textBox_inputData
            // 
            this.textBox_inputData.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_inputData.Enabled = false;
            this.textBox_inputData.Location = new System.Drawing.Point(6, 19);
            this.textBox_inputData.Name = "textBox_inputData";
            this.textBox_inputData.ReadOnly = true;
            this.textBox_inputData.Size = new System.Drawing.Size(324, 20);
            this.textBox_inputData.TabIndex = 0;
            // 
            // groupBox_stopBits
            // 
            this.groupBox_stopBits.Controls.Add(this.listBox_stopBits);
            this.groupBox_stopBits.Location = new System.Drawing.Point(285, 131);
            this.groupBox_stopBits.Name = "groupBox_stopBits";
            this.groupBox_stopBits.Size = new System.Drawing.Size(135, 122);
            this.groupBox_stopBits.TabIndex = 10;
            this.groupBox_stopBits.TabStop = false;
            this.groupBox_stopBits.Text = "Stop bits";
            // 
            // listBox_stopBits
            // 
            this.listBox_stopBits.FormattingEnabled = true;
            this.listBox_stopBits.Location = new System.Drawing.Point(6, 19);
            this.listBox_stopBits.Name = "listBox_stopBits";
            this.listBox_stopBits.Size = new System.Drawing.Size(120, 95);
            this.listBox_stopBits.TabIndex = 0;
            // 
            // groupBox_dataBits
            // 
            this.groupBox_dataBits.Controls.Add(this.listBox_dataBits);
            this.groupBox_dataBits.Location = new System.Drawing.Point(144, 131);
            this.groupBox_dataBits.Name = "groupBox_dataBits";
            this.groupBox_dataBits.Size = new System.Drawing.Size(135, 122);
            this.groupBox_dataBits.TabIndex = 9;
            this.groupBox_dataBits.TabStop = false;
            this.groupBox_dataBits.Text = "Data bits";
            // 
            // listBox_dataBits
            // 
            this.listBox_dataBits.FormattingEnabled = true;
            this.listBox_dataBits.Location = new System.Drawing.Point(6, 19);
            this.listBox_dataBits.Name = "listBox_dataBits";
            this.listBox_dataBits.Size = new System.Drawing.Size(120, 95);
            this.listBox_dataBits.TabIndex = 0;
            // 
            // groupBox_parity
            // 
            this.groupBox_parity.Controls.Add(this.listBox_parity);
            this.groupBox_parity.Location = new System.Drawing.Point(3, 131);
            this.groupBox_parity.Name = "groupBox_parity";
            this.groupBox_parity.Size = new System.Drawing.Size(135, 122);
            this.groupBox_parity.TabIndex = 8;
            this.groupBox_parity.TabStop = false;
            this.groupBox_parity.Text = "Parity";
            // 
            // listBox_parity
            // 
            this.listBox_parity.FormattingEnabled = true;
            this.listBox_parity.Location = new System.Drawing.Point(6, 19);
            this.listBox_parity.Name = "listBox_parity";
            this.listBox_parity.Size = new System.Drawing.Size(120, 95);
            this.listBox_parity.TabIndex = 0;
            // 
            // groupBox_baudrate
            // 
            this.groupBox_baudrate.Controls.Add(this.listBox_baudrate);
            this.groupBox_baudrate.Location = new System.Drawing.Point(144, 3);
            this.groupBox_baudrate.Name = "groupBox_baudrate";
            this.groupBox_baudrate.Size = new System.Drawing.Size(135, 122);
            this.groupBox_baudrate.TabIndex = 7;
            this.groupBox_baudrate.TabStop = false;
            this.groupBox_baudrate.Text = "Baudrate";
            // 
            // listBox_baudrate
            // 
            this.listBox_baudrate.FormattingEnabled = true;
            this.listBox_baudrate.Location = new System.Drawing.Point(6, 19);
            this.listBox_baudrate.Name = "listBox_baudrate";
            this.listBox_baudrate.Size = new System.Drawing.Size(120, 95);
            this.listBox_baudrate.TabIndex = 0;
            // 
            // groupBox_comPort
            // 
            this.groupBox_comPort.Controls.Add(this.listBox_comPort);
            this.groupBox_comPort.Location = new System.Drawing.Point(3, 3);
            this.groupBox_comPort.Name = "groupBox_comPort";
            this.groupBox_comPort.Size = new System.Drawing.Size(135, 122);
            this.groupBox_comPort.TabIndex = 6;
            this.groupBox_comPort.TabStop = false;
            this.groupBox_comPort.Text = "COM port";
            // 
            // listBox_comPort
            // 
            this.listBox_comPort.FormattingEnabled = true;
            this.listBox_comPort.Location = new System.Drawing.Point(6, 19);
            this.listBox_comPort.Name = "listBox_comPort";
            this.listBox_comPort.Size = new System.Drawing.Size(120, 95);
            this.listBox_comPort.TabIndex = 0;
            // 
            // serialPort_communication
            // 
            this.serialPort_communication.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_communication_DataReceived);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 450);
            this.Controls.Add(this.panel_all);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(464, 488);
            this.MinimumSize = new System.Drawing.Size(464, 488);
            this.Name = "Form1";
            this.Text = "Terminal";
            this.panel_buttons.ResumeLayout(false);
            this.panel_all.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_status.ResumeLayout(false);
            this.groupBox_status.PerformLayout();
            this.groupBox_outputData.ResumeLayout(false);
            this.groupBox_outputData.PerformLayout();
            this.groupBox_inputData.ResumeLayout(false);
            this.groupBox_inputData.PerformLayout();
            this.groupBox_stopBits.ResumeLayout(false);
            this.groupBox_dataBits.ResumeLayout(false);
            this.groupBox_parity.ResumeLayout(false);
            this.groupBox_baudrate.ResumeLayout(false);
            this.groupBox_comPort.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.Panel panel_all;
        private System.Windows.Forms.GroupBox groupBox_comPort;
        private System.Windows.Forms.ListBox listBox_comPort;
        private System.Windows.Forms.GroupBox groupBox_baudrate;
        private System.Windows.Forms.ListBox listBox_baudrate;
        private System.Windows.Forms.GroupBox groupBox_parity;
        private System.Windows.Forms.ListBox listBox_parity;
        private System.Windows.Forms.GroupBox groupBox_stopBits;
        private System.Windows.Forms.ListBox listBox_stopBits;
        private System.Windows.Forms.GroupBox groupBox_dataBits;
        private System.Windows.Forms.ListBox listBox_dataBits;
        private System.IO.Ports.SerialPort serialPort_communication;
        private System.Windows.Forms.GroupBox groupBox_outputData;
        private System.Windows.Forms.TextBox textBox_outputData;
        private System.Windows.Forms.GroupBox groupBox_inputData;
        private System.Windows.Forms.TextBox textBox_inputData;
        private System.Windows.Forms.Button button_sendOutputData;
        private System.Windows.Forms.Button button_clearInputData;
        private System.Windows.Forms.GroupBox groupBox_status;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.Button button_ascii;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
