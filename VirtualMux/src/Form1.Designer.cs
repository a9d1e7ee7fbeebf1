using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace VirtualMux
{
    public partial class Form1 : Form
    {
        void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.pnlChannels = new System.Windows.Forms.Panel();
			this.label_sycopro = new System.Windows.Forms.Label();
			this.label_busy = new System.Windows.Forms.Label();
			this.virtualCOM32 = new System.Windows.Forms.Button();
			this.virtualCOM31 = new System.Windows.Forms.Button();
			this.virtualCOM30 = new System.Windows.Forms.Button();
			this.virtualCOM29 = new System.Windows.Forms.Button();
			this.virtualCOM28 = new System.Windows.Forms.Button();
			this.virtualCOM27 = new System.Windows.Forms.Button();
			this.virtualCOM26 = new System.Windows.Forms.Button();
			this.virtualCOM25 = new System.Windows.Forms.Button();
			this.virtualCOM24 = new System.Windows.Forms.Button();
			this.virtualCOM23 = new System.Windows.Forms.Button();
			this.virtualCOM22 = new System.Windows.Forms.Button();
			this.virtualCOM21 = new System.Windows.Forms.Button();
			this.virtualCOM20 = new System.Windows.Forms.Button();
			this.virtualCOM19 = new System.Windows.Forms.Button();
			this.virtualCOM18 = new System.Windows.Forms.Button();
			this.virtualCOM17 = new System.Windows.Forms.Button();
			this.virtualCOM16 = new System.Windows.Forms.Button();
			this.virtualCOM15 = new System.Windows.Forms.Button();
			this.virtualCOM14 = new System.Windows.Forms.Button();
			this.virtualCOM13 = new System.Windows.Forms.Button();
			this.virtualCOM12 = new System.Windows.Forms.Button();
			this.virtualCOM11 = new System.Windows.Forms.Button();
			this.virtualCOM10 = new System.Windows.Forms.Button();
			this.virtualCOM09 = new System.Windows.Forms.Button();
			this.label1_channel = new System.Windows.Forms.Label();
			this.virtualCOM08 = new System.Windows.Forms.Button();
			this.virtualCOM07 = new System.Windows.Forms.Button();
			this.virtualCOM06 = new System.Windows.Forms.Button();
			this.virtualCOM05 = new System.Windows.Forms.Button();
			this.virtualCOM04 = new System.Windows.Forms.Button();
			this.virtualCOM03 = new System.Windows.Forms.Button();
			this.virtualCOM02 = new System.Windows.Forms.Button();
			this.virtualCOM01 = new System.Windows.Forms.Button();
			this.axVSPortAxSycopro = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx32 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx31 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx30 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx29 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx28 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx27 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx26 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx25 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx24 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx23 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx22 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx21 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx20 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx19 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx18 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx17 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx16 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx15 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx14 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx13 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx12 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx11 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx10 = new AxVSPortLib.AxVSPortAx();
			this.btnOptions = new System.Windows.Forms.Button();
			this.btnScan = new System.Windows.Forms.Button();
			this.pnlSettingsChannel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlConnectionInfos = new System.Windows.Forms.Panel();
			this.label_dongle = new System.Windows.Forms.Label();
			this.label_free = new System.Windows.Forms.Label();
			this.label_disconnected = new System.Windows.Forms.Label();
			this.label_connected = new System.Windows.Forms.Label();
			this.label_connection = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlCustomTitle = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlTitleSettings = new System.Windows.Forms.Panel();
			this.label_title5 = new System.Windows.Forms.Label();
			this.label_title2 = new System.Windows.Forms.Label();
			this.label_title1 = new System.Windows.Forms.Label();
			this.label_title4 = new System.Windows.Forms.Label();
			this.label_title0 = new System.Windows.Forms.Label();
			this.label_title3 = new System.Windows.Forms.Label();
			this.btnSettings = new System.Windows.Forms.Button();
			this.label_settings2_title = new System.Windows.Forms.Label();
			this.comboBox_outputPort = new System.Windows.Forms.ComboBox();
			this.label_outputPort = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlButtonSettings = new System.Windows.Forms.Panel();
			this.btnLicense = new System.Windows.Forms.Button();
			this.btnSetConfig = new System.Windows.Forms.Button();
			this.btnLoadConfig = new System.Windows.Forms.Button();
			this.btnSaveConfig = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnTerminal = new System.Windows.Forms.Button();
			this.btnResetConfig = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.axVSPortAx01 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx02 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx03 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx04 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx06 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx07 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx08 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx05 = new AxVSPortLib.AxVSPortAx();
			this.axVSPortAx09 = new AxVSPortLib.AxVSPortAx();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.chkActiveAutoSelect = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pibInfos = new System.Windows.Forms.PictureBox();
			this.lblInfos = new System.Windows.Forms.Label();
			this.pnlChannelOptions = new System.Windows.Forms.Panel();
			this.pnlChannels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAxSycopro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx10)).BeginInit();
			this.pnlConnectionInfos.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlCustomTitle.SuspendLayout();
			this.pnlTitleSettings.SuspendLayout();
			this.pnlButtonSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx04)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx06)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx07)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx08)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx05)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx09)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pibInfos)).BeginInit();
			this.pnlChannelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlChannels
			// 
			this.pnlChannels.BackColor = System.Drawing.SystemColors.Control;
			this.pnlChannels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlChannels.Controls.Add(this.label_sycopro);
			this.pnlChannels.Controls.Add(this.label_busy);
			this.pnlChannels.Controls.Add(this.virtualCOM32);
			this.pnlChannels.Controls.Add(this.virtualCOM31);
			this.pnlChannels.Controls.Add(this.virtualCOM30);
			this.pnlChannels.Controls.Add(this.virtualCOM29);
			this.pnlChannels.Controls.Add(this.virtualCOM28);
			this.pnlChannels.Controls.Add(this.virtualCOM27);
			this.pnlChannels.Controls.Add(this.virtualCOM26);
			this.pnlChannels.Controls.Add(this.virtualCOM25);
			this.pnlChannels.Controls.Add(this.virtualCOM24);
			this.pnlChannels.Controls.Add(this.virtualCOM23);
			this.pnlChannels.Controls.Add(this.virtualCOM22);
			this.pnlChannels.Controls.Add(this.virtualCOM21);
			this.pnlChannels.Controls.Add(this.virtualCOM20);
			this.pnlChannels.Controls.Add(this.virtualCOM19);
			this.pnlChannels.Controls.Add(this.virtualCOM18);
			this.pnlChannels.Controls.Add(this.virtualCOM17);
			this.pnlChannels.Controls.Add(this.virtualCOM16);
			this.pnlChannels.Controls.Add(this.virtualCOM15);
			this.pnlChannels.Controls.Add(this.virtualCOM14);
			this.pnlChannels.Controls.Add(this.virtualCOM13);
			this.pnlChannels.Controls.Add(this.virtualCOM12);
			this.pnlChannels.Controls.Add(this.virtualCOM11);
			this.pnlChannels.Controls.Add(this.virtualCOM10);
			this.pnlChannels.Controls.Add(this.virtualCOM09);
			this.pnlChannels.Controls.Add(this.label1_channel);
			this.pnlChannels.Controls.Add(this.virtualCOM08);
			this.pnlChannels.Controls.Add(this.virtualCOM07);
			this.pnlChannels.Controls.Add(this.virtualCOM06);
			this.pnlChannels.Controls.Add(this.virtualCOM05);
			this.pnlChannels.Controls.Add(this.virtualCOM04);
			this.pnlChannels.Controls.Add(this.virtualCOM03);
			this.pnlChannels.Controls.Add(this.virtualCOM02);
			this.pnlChannels.Controls.Add(this.virtualCOM01);
			this.pnlChannels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlChannels.Location = new System.Drawing.Point(8, 12);
			this.pnlChannels.Name = "pnlChannels";
			this.pnlChannels.Size = new System.Drawing.Size(615, 117);
			this.pnlChannels.TabIndex = 3;
			// 
			// label_sycopro
			// 
			this.label_sycopro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_sycopro.ForeColor = System.Drawing.Color.Red;
			this.label_sycopro.Location = new System.Drawing.Point(346, 8);
			this.label_sycopro.Name = "label_sycopro";
			this.label_sycopro.Size = new System.Drawing.Size(252, 13);
			this.label_sycopro.TabIndex = 64;
			this.label_sycopro.Text = "SYCOPRO MODE ON!";
			this.label_sycopro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_sycopro.Visible = false;
			// 
			// label_busy
			// 
			this.label_busy.AutoSize = true;
			this.label_busy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_busy.ForeColor = System.Drawing.Color.Red;
			this.label_busy.Location = new System.Drawing.Point(11, 8);
			this.label_busy.Name = "label_busy";
			this.label_busy.Size = new System.Drawing.Size(0, 13);
			this.label_busy.TabIndex = 33;
			this.label_busy.TextChanged += new System.EventHandler(this.label_busy_TextChanged);
			// 
			// virtualCOM32
			// 
			this.virtualCOM32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM32.Location = new System.Drawing.Point(568, 69);
			this.virtualCOM32.Name = "virtualCOM32";
			this.virtualCOM32.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM32.TabIndex = 32;
			this.virtualCOM32.Text = "32";
			this.virtualCOM32.UseVisualStyleBackColor = true;
			this.virtualCOM32.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM31
			// 
			this.virtualCOM31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM31.Location = new System.Drawing.Point(531, 69);
			this.virtualCOM31.Name = "virtualCOM31";
			this.virtualCOM31.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM31.TabIndex = 31;
			this.virtualCOM31.Text = "31";
			this.virtualCOM31.UseVisualStyleBackColor = true;
			this.virtualCOM31.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM30
			// 
			this.virtualCOM30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM30.Location = new System.Drawing.Point(494, 69);
			this.virtualCOM30.Name = "virtualCOM30";
			this.virtualCOM30.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM30.TabIndex = 30;
			this.virtualCOM30.Text = "30";
			this.virtualCOM30.UseVisualStyleBackColor = true;
			this.virtualCOM30.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM29
			// 
			this.virtualCOM29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM29.Location = new System.Drawing.Point(457, 69);
			this.virtualCOM29.Name = "virtualCOM29";
			this.virtualCOM29.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM29.TabIndex = 29;
			this.virtualCOM29.Text = "29";
			this.virtualCOM29.UseVisualStyleBackColor = true;
			this.virtualCOM29.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM28
			// 
			this.virtualCOM28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM28.Location = new System.Drawing.Point(420, 69);
			this.virtualCOM28.Name = "virtualCOM28";
			this.virtualCOM28.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM28.TabIndex = 28;
			this.virtualCOM28.Text = "28";
			this.virtualCOM28.UseVisualStyleBackColor = true;
			this.virtualCOM28.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM27
			// 
			this.virtualCOM27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM27.Location = new System.Drawing.Point(383, 69);
			this.virtualCOM27.Name = "virtualCOM27";
			this.virtualCOM27.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM27.TabIndex = 27;
			this.virtualCOM27.Text = "27";
			this.virtualCOM27.UseVisualStyleBackColor = true;
			this.virtualCOM27.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM26
			// 
			this.virtualCOM26.Cursor = System.Windows.Forms.Cursors.Default;
			this.virtualCOM26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM26.Location = new System.Drawing.Point(346, 69);
			this.virtualCOM26.Name = "virtualCOM26";
			this.virtualCOM26.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM26.TabIndex = 26;
			this.virtualCOM26.Text = "26";
			this.virtualCOM26.UseVisualStyleBackColor = true;
			this.virtualCOM26.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM25
			// 
			this.virtualCOM25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM25.Location = new System.Drawing.Point(309, 69);
			this.virtualCOM25.Name = "virtualCOM25";
			this.virtualCOM25.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM25.TabIndex = 25;
			this.virtualCOM25.Text = "25";
			this.virtualCOM25.UseVisualStyleBackColor = true;
			this.virtualCOM25.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM24
			// 
			this.virtualCOM24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM24.Location = new System.Drawing.Point(273, 69);
			this.virtualCOM24.Name = "virtualCOM24";
			this.virtualCOM24.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM24.TabIndex = 24;
			this.virtualCOM24.Text = "24";
			this.virtualCOM24.UseVisualStyleBackColor = true;
			this.virtualCOM24.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM23
			// 
			this.virtualCOM23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM23.Location = new System.Drawing.Point(236, 69);
			this.virtualCOM23.Name = "virtualCOM23";
			this.virtualCOM23.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM23.TabIndex = 23;
			this.virtualCOM23.Text = "23";
			this.virtualCOM23.UseVisualStyleBackColor = true;
			this.virtualCOM23.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM22
			// 
			this.virtualCOM22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM22.Location = new System.Drawing.Point(199, 69);
			this.virtualCOM22.Name = "virtualCOM22";
			this.virtualCOM22.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM22.TabIndex = 22;
			this.virtualCOM22.Text = "22";
			this.virtualCOM22.UseVisualStyleBackColor = true;
			this.virtualCOM22.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM21
			// 
			this.virtualCOM21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM21.Location = new System.Drawing.Point(162, 69);
			this.virtualCOM21.Name = "virtualCOM21";
			this.virtualCOM21.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM21.TabIndex = 21;
			this.virtualCOM21.Text = "21";
			this.virtualCOM21.UseVisualStyleBackColor = true;
			this.virtualCOM21.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM20
			// 
			this.virtualCOM20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM20.Location = new System.Drawing.Point(125, 69);
			this.virtualCOM20.Name = "virtualCOM20";
			this.virtualCOM20.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM20.TabIndex = 20;
			this.virtualCOM20.Text = "20";
			this.virtualCOM20.UseVisualStyleBackColor = true;
			this.virtualCOM20.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM19
			// 
			this.virtualCOM19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM19.Location = new System.Drawing.Point(88, 69);
			this.virtualCOM19.Name = "virtualCOM19";
			this.virtualCOM19.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM19.TabIndex = 19;
			this.virtualCOM19.Text = "19";
			this.virtualCOM19.UseVisualStyleBackColor = true;
			this.virtualCOM19.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM18
			// 
			this.virtualCOM18.Cursor = System.Windows.Forms.Cursors.Default;
			this.virtualCOM18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM18.Location = new System.Drawing.Point(51, 69);
			this.virtualCOM18.Name = "virtualCOM18";
			this.virtualCOM18.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM18.TabIndex = 18;
			this.virtualCOM18.Text = "18";
			this.virtualCOM18.UseVisualStyleBackColor = true;
			this.virtualCOM18.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM17
			// 
			this.virtualCOM17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM17.Location = new System.Drawing.Point(14, 69);
			this.virtualCOM17.Name = "virtualCOM17";
			this.virtualCOM17.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM17.TabIndex = 17;
			this.virtualCOM17.Text = "17";
			this.virtualCOM17.UseVisualStyleBackColor = true;
			this.virtualCOM17.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM16
			// 
			this.virtualCOM16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM16.Location = new System.Drawing.Point(568, 33);
			this.virtualCOM16.Name = "virtualCOM16";
			this.virtualCOM16.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM16.TabIndex = 16;
			this.virtualCOM16.Text = "16";
			this.virtualCOM16.UseVisualStyleBackColor = true;
			this.virtualCOM16.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM15
			// 
			this.virtualCOM15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM15.Location = new System.Drawing.Point(531, 33);
			this.virtualCOM15.Name = "virtualCOM15";
			this.virtualCOM15.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM15.TabIndex = 15;
			this.virtualCOM15.Text = "15";
			this.virtualCOM15.UseVisualStyleBackColor = true;
			this.virtualCOM15.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM14
			// 
			this.virtualCOM14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM14.Location = new System.Drawing.Point(494, 33);
			this.virtualCOM14.Name = "virtualCOM14";
			this.virtualCOM14.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM14.TabIndex = 14;
			this.virtualCOM14.Text = "14";
			this.virtualCOM14.UseVisualStyleBackColor = true;
			this.virtualCOM14.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM13
			// 
			this.virtualCOM13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM13.Location = new System.Drawing.Point(457, 33);
			this.virtualCOM13.Name = "virtualCOM13";
			this.virtualCOM13.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM13.TabIndex = 13;
			this.virtualCOM13.Text = "13";
			this.virtualCOM13.UseVisualStyleBackColor = true;
			this.virtualCOM13.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM12
			// 
			this.virtualCOM12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM12.Location = new System.Drawing.Point(420, 33);
			this.virtualCOM12.Name = "virtualCOM12";
			this.virtualCOM12.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM12.TabIndex = 12;
			this.virtualCOM12.Text = "12";
			this.virtualCOM12.UseVisualStyleBackColor = true;
			this.virtualCOM12.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM11
			// 
			this.virtualCOM11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM11.Location = new System.Drawing.Point(383, 33);
			this.virtualCOM11.Name = "virtualCOM11";
			this.virtualCOM11.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM11.TabIndex = 11;
			this.virtualCOM11.Text = "11";
			this.virtualCOM11.UseVisualStyleBackColor = true;
			this.virtualCOM11.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM10
			// 
			this.virtualCOM10.Cursor = System.Windows.Forms.Cursors.Default;
			this.virtualCOM10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM10.Location = new System.Drawing.Point(346, 33);
			this.virtualCOM10.Name = "virtualCOM10";
			this.virtualCOM10.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM10.TabIndex = 10;
			this.virtualCOM10.Text = "10";
			this.virtualCOM10.UseVisualStyleBackColor = true;
			this.virtualCOM10.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM09
			// 
			this.virtualCOM09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM09.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM09.Location = new System.Drawing.Point(309, 33);
			this.virtualCOM09.Name = "virtualCOM09";
			this.virtualCOM09.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM09.TabIndex = 9;
			this.virtualCOM09.Text = "9";
			this.virtualCOM09.UseVisualStyleBackColor = true;
			this.virtualCOM09.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// label1_channel
			// 
			this.label1_channel.AutoSize = true;
			this.label1_channel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label1_channel.Location = new System.Drawing.Point(274, 8);
			this.label1_channel.Name = "label1_channel";
			this.label1_channel.Size = new System.Drawing.Size(65, 13);
			this.label1_channel.TabIndex = 8;
			this.label1_channel.Text = "CHANNEL";
			// 
			// virtualCOM08
			// 
			this.virtualCOM08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM08.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM08.Location = new System.Drawing.Point(273, 33);
			this.virtualCOM08.Name = "virtualCOM08";
			this.virtualCOM08.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM08.TabIndex = 7;
			this.virtualCOM08.Text = "8";
			this.virtualCOM08.UseVisualStyleBackColor = true;
			this.virtualCOM08.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM07
			// 
			this.virtualCOM07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM07.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM07.Location = new System.Drawing.Point(236, 33);
			this.virtualCOM07.Name = "virtualCOM07";
			this.virtualCOM07.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM07.TabIndex = 6;
			this.virtualCOM07.Text = "7";
			this.virtualCOM07.UseVisualStyleBackColor = true;
			this.virtualCOM07.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM06
			// 
			this.virtualCOM06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM06.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM06.Location = new System.Drawing.Point(199, 33);
			this.virtualCOM06.Name = "virtualCOM06";
			this.virtualCOM06.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM06.TabIndex = 5;
			this.virtualCOM06.Text = "6";
			this.virtualCOM06.UseVisualStyleBackColor = true;
			this.virtualCOM06.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM05
			// 
			this.virtualCOM05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM05.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM05.Location = new System.Drawing.Point(162, 33);
			this.virtualCOM05.Name = "virtualCOM05";
			this.virtualCOM05.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM05.TabIndex = 4;
			this.virtualCOM05.Text = "5";
			this.virtualCOM05.UseVisualStyleBackColor = true;
			this.virtualCOM05.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM04
			// 
			this.virtualCOM04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM04.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM04.Location = new System.Drawing.Point(125, 33);
			this.virtualCOM04.Name = "virtualCOM04";
			this.virtualCOM04.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM04.TabIndex = 3;
			this.virtualCOM04.Text = "4";
			this.virtualCOM04.UseVisualStyleBackColor = true;
			this.virtualCOM04.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM03
			// 
			this.virtualCOM03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM03.Location = new System.Drawing.Point(88, 33);
			this.virtualCOM03.Name = "virtualCOM03";
			this.virtualCOM03.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM03.TabIndex = 2;
			this.virtualCOM03.Text = "3";
			this.virtualCOM03.UseVisualStyleBackColor = true;
			this.virtualCOM03.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM02
			// 
			this.virtualCOM02.Cursor = System.Windows.Forms.Cursors.Default;
			this.virtualCOM02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM02.Location = new System.Drawing.Point(51, 33);
			this.virtualCOM02.Name = "virtualCOM02";
			this.virtualCOM02.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM02.TabIndex = 1;
			this.virtualCOM02.Text = "2";
			this.virtualCOM02.UseVisualStyleBackColor = true;
			this.virtualCOM02.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// virtualCOM01
			// 
			this.virtualCOM01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.virtualCOM01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.virtualCOM01.Location = new System.Drawing.Point(14, 33);
			this.virtualCOM01.Name = "virtualCOM01";
			this.virtualCOM01.Size = new System.Drawing.Size(30, 30);
			this.virtualCOM01.TabIndex = 0;
			this.virtualCOM01.Text = "1";
			this.virtualCOM01.UseVisualStyleBackColor = true;
			this.virtualCOM01.Click += new System.EventHandler(this.virtualCOM_Click);
			// 
			// axVSPortAxSycopro
			// 
			this.axVSPortAxSycopro.Enabled = true;
			this.axVSPortAxSycopro.Location = new System.Drawing.Point(381, 7);
			this.axVSPortAxSycopro.Name = "axVSPortAxSycopro";
			this.axVSPortAxSycopro.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAxSycopro.OcxState")));
			this.axVSPortAxSycopro.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAxSycopro.TabIndex = 63;
			this.axVSPortAxSycopro.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAxSycopro_OnRxChar);
			// 
			// axVSPortAx32
			// 
			this.axVSPortAx32.Enabled = true;
			this.axVSPortAx32.Location = new System.Drawing.Point(266, 111);
			this.axVSPortAx32.Name = "axVSPortAx32";
			this.axVSPortAx32.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx32.OcxState")));
			this.axVSPortAx32.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx32.TabIndex = 57;
			this.axVSPortAx32.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx31
			// 
			this.axVSPortAx31.Enabled = true;
			this.axVSPortAx31.Location = new System.Drawing.Point(258, 103);
			this.axVSPortAx31.Name = "axVSPortAx31";
			this.axVSPortAx31.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx31.OcxState")));
			this.axVSPortAx31.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx31.TabIndex = 56;
			this.axVSPortAx31.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx30
			// 
			this.axVSPortAx30.Enabled = true;
			this.axVSPortAx30.Location = new System.Drawing.Point(250, 95);
			this.axVSPortAx30.Name = "axVSPortAx30";
			this.axVSPortAx30.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx30.OcxState")));
			this.axVSPortAx30.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx30.TabIndex = 55;
			this.axVSPortAx30.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx29
			// 
			this.axVSPortAx29.Enabled = true;
			this.axVSPortAx29.Location = new System.Drawing.Point(314, 80);
			this.axVSPortAx29.Name = "axVSPortAx29";
			this.axVSPortAx29.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx29.OcxState")));
			this.axVSPortAx29.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx29.TabIndex = 54;
			this.axVSPortAx29.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx28
			// 
			this.axVSPortAx28.Enabled = true;
			this.axVSPortAx28.Location = new System.Drawing.Point(234, 79);
			this.axVSPortAx28.Name = "axVSPortAx28";
			this.axVSPortAx28.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx28.OcxState")));
			this.axVSPortAx28.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx28.TabIndex = 53;
			this.axVSPortAx28.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx27
			// 
			this.axVSPortAx27.Enabled = true;
			this.axVSPortAx27.Location = new System.Drawing.Point(298, 64);
			this.axVSPortAx27.Name = "axVSPortAx27";
			this.axVSPortAx27.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx27.OcxState")));
			this.axVSPortAx27.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx27.TabIndex = 52;
			this.axVSPortAx27.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx26
			// 
			this.axVSPortAx26.Enabled = true;
			this.axVSPortAx26.Location = new System.Drawing.Point(218, 63);
			this.axVSPortAx26.Name = "axVSPortAx26";
			this.axVSPortAx26.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx26.OcxState")));
			this.axVSPortAx26.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx26.TabIndex = 51;
			this.axVSPortAx26.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx25
			// 
			this.axVSPortAx25.Enabled = true;
			this.axVSPortAx25.Location = new System.Drawing.Point(282, 48);
			this.axVSPortAx25.Name = "axVSPortAx25";
			this.axVSPortAx25.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx25.OcxState")));
			this.axVSPortAx25.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx25.TabIndex = 50;
			this.axVSPortAx25.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx24
			// 
			this.axVSPortAx24.Enabled = true;
			this.axVSPortAx24.Location = new System.Drawing.Point(202, 47);
			this.axVSPortAx24.Name = "axVSPortAx24";
			this.axVSPortAx24.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx24.OcxState")));
			this.axVSPortAx24.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx24.TabIndex = 49;
			this.axVSPortAx24.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx23
			// 
			this.axVSPortAx23.Enabled = true;
			this.axVSPortAx23.Location = new System.Drawing.Point(194, 39);
			this.axVSPortAx23.Name = "axVSPortAx23";
			this.axVSPortAx23.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx23.OcxState")));
			this.axVSPortAx23.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx23.TabIndex = 48;
			this.axVSPortAx23.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx22
			// 
			this.axVSPortAx22.Enabled = true;
			this.axVSPortAx22.Location = new System.Drawing.Point(186, 31);
			this.axVSPortAx22.Name = "axVSPortAx22";
			this.axVSPortAx22.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx22.OcxState")));
			this.axVSPortAx22.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx22.TabIndex = 47;
			this.axVSPortAx22.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx21
			// 
			this.axVSPortAx21.Enabled = true;
			this.axVSPortAx21.Location = new System.Drawing.Point(178, 23);
			this.axVSPortAx21.Name = "axVSPortAx21";
			this.axVSPortAx21.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx21.OcxState")));
			this.axVSPortAx21.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx21.TabIndex = 46;
			this.axVSPortAx21.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx20
			// 
			this.axVSPortAx20.Enabled = true;
			this.axVSPortAx20.Location = new System.Drawing.Point(170, 15);
			this.axVSPortAx20.Name = "axVSPortAx20";
			this.axVSPortAx20.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx20.OcxState")));
			this.axVSPortAx20.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx20.TabIndex = 45;
			this.axVSPortAx20.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx19
			// 
			this.axVSPortAx19.Enabled = true;
			this.axVSPortAx19.Location = new System.Drawing.Point(230, 79);
			this.axVSPortAx19.Name = "axVSPortAx19";
			this.axVSPortAx19.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx19.OcxState")));
			this.axVSPortAx19.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx19.TabIndex = 44;
			this.axVSPortAx19.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx18
			// 
			this.axVSPortAx18.Enabled = true;
			this.axVSPortAx18.Location = new System.Drawing.Point(222, 71);
			this.axVSPortAx18.Name = "axVSPortAx18";
			this.axVSPortAx18.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx18.OcxState")));
			this.axVSPortAx18.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx18.TabIndex = 43;
			this.axVSPortAx18.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx17
			// 
			this.axVSPortAx17.Enabled = true;
			this.axVSPortAx17.Location = new System.Drawing.Point(214, 63);
			this.axVSPortAx17.Name = "axVSPortAx17";
			this.axVSPortAx17.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx17.OcxState")));
			this.axVSPortAx17.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx17.TabIndex = 42;
			this.axVSPortAx17.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx16
			// 
			this.axVSPortAx16.Enabled = true;
			this.axVSPortAx16.Location = new System.Drawing.Point(206, 55);
			this.axVSPortAx16.Name = "axVSPortAx16";
			this.axVSPortAx16.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx16.OcxState")));
			this.axVSPortAx16.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx16.TabIndex = 41;
			this.axVSPortAx16.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx15
			// 
			this.axVSPortAx15.Enabled = true;
			this.axVSPortAx15.Location = new System.Drawing.Point(198, 47);
			this.axVSPortAx15.Name = "axVSPortAx15";
			this.axVSPortAx15.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx15.OcxState")));
			this.axVSPortAx15.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx15.TabIndex = 40;
			this.axVSPortAx15.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx14
			// 
			this.axVSPortAx14.Enabled = true;
			this.axVSPortAx14.Location = new System.Drawing.Point(190, 39);
			this.axVSPortAx14.Name = "axVSPortAx14";
			this.axVSPortAx14.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx14.OcxState")));
			this.axVSPortAx14.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx14.TabIndex = 39;
			this.axVSPortAx14.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx13
			// 
			this.axVSPortAx13.Enabled = true;
			this.axVSPortAx13.Location = new System.Drawing.Point(182, 31);
			this.axVSPortAx13.Name = "axVSPortAx13";
			this.axVSPortAx13.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx13.OcxState")));
			this.axVSPortAx13.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx13.TabIndex = 38;
			this.axVSPortAx13.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx12
			// 
			this.axVSPortAx12.Enabled = true;
			this.axVSPortAx12.Location = new System.Drawing.Point(174, 23);
			this.axVSPortAx12.Name = "axVSPortAx12";
			this.axVSPortAx12.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx12.OcxState")));
			this.axVSPortAx12.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx12.TabIndex = 37;
			this.axVSPortAx12.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx11
			// 
			this.axVSPortAx11.Enabled = true;
			this.axVSPortAx11.Location = new System.Drawing.Point(166, 15);
			this.axVSPortAx11.Name = "axVSPortAx11";
			this.axVSPortAx11.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx11.OcxState")));
			this.axVSPortAx11.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx11.TabIndex = 36;
			this.axVSPortAx11.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx10
			// 
			this.axVSPortAx10.Enabled = true;
			this.axVSPortAx10.Location = new System.Drawing.Point(123, 0);
			this.axVSPortAx10.Name = "axVSPortAx10";
			this.axVSPortAx10.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx10.OcxState")));
			this.axVSPortAx10.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx10.TabIndex = 35;
			this.axVSPortAx10.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// btnOptions
			// 
			this.btnOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnOptions.Location = new System.Drawing.Point(6, 165);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(78, 23);
			this.btnOptions.TabIndex = 35;
			this.btnOptions.Text = "Options";
			this.btnOptions.UseVisualStyleBackColor = true;
			this.btnOptions.Click += new System.EventHandler(this.button_export_Click);
			// 
			// btnScan
			// 
			this.btnScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnScan.Image = global::VirtualMux.Properties.Resources.bt_small;
			this.btnScan.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnScan.Location = new System.Drawing.Point(6, 3);
			this.btnScan.Name = "btnScan";
			this.btnScan.Size = new System.Drawing.Size(78, 23);
			this.btnScan.TabIndex = 34;
			this.btnScan.Text = "Scan";
			this.btnScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnScan.UseVisualStyleBackColor = true;
			this.btnScan.Click += new System.EventHandler(this.button_scan_Click);
			// 
			// pnlSettingsChannel
			// 
			this.pnlSettingsChannel.AutoScroll = true;
			this.pnlSettingsChannel.BackColor = System.Drawing.SystemColors.Control;
			this.pnlSettingsChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSettingsChannel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlSettingsChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlSettingsChannel.Location = new System.Drawing.Point(8, 216);
			this.pnlSettingsChannel.Name = "pnlSettingsChannel";
			this.pnlSettingsChannel.Size = new System.Drawing.Size(615, 138);
			this.pnlSettingsChannel.TabIndex = 9;
			this.pnlSettingsChannel.WrapContents = false;
			// 
			// pnlConnectionInfos
			// 
			this.pnlConnectionInfos.BackColor = System.Drawing.SystemColors.Control;
			this.pnlConnectionInfos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConnectionInfos.Controls.Add(this.label_dongle);
			this.pnlConnectionInfos.Controls.Add(this.label_free);
			this.pnlConnectionInfos.Controls.Add(this.label_disconnected);
			this.pnlConnectionInfos.Controls.Add(this.label_connected);
			this.pnlConnectionInfos.Controls.Add(this.label_connection);
			this.pnlConnectionInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlConnectionInfos.Location = new System.Drawing.Point(8, 135);
			this.pnlConnectionInfos.Name = "pnlConnectionInfos";
			this.pnlConnectionInfos.Size = new System.Drawing.Size(615, 20);
			this.pnlConnectionInfos.TabIndex = 10;
			// 
			// label_dongle
			// 
			this.label_dongle.AutoSize = true;
			this.label_dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_dongle.Location = new System.Drawing.Point(530, 3);
			this.label_dongle.Name = "label_dongle";
			this.label_dongle.Size = new System.Drawing.Size(81, 13);
			this.label_dongle.TabIndex = 6;
			this.label_dongle.Text = "Connection info";
			// 
			// label_free
			// 
			this.label_free.AutoSize = true;
			this.label_free.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_free.Location = new System.Drawing.Point(401, 3);
			this.label_free.Name = "label_free";
			this.label_free.Size = new System.Drawing.Size(81, 13);
			this.label_free.TabIndex = 5;
			this.label_free.Text = "Connection info";
			// 
			// label_disconnected
			// 
			this.label_disconnected.AutoSize = true;
			this.label_disconnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_disconnected.Location = new System.Drawing.Point(272, 3);
			this.label_disconnected.Name = "label_disconnected";
			this.label_disconnected.Size = new System.Drawing.Size(81, 13);
			this.label_disconnected.TabIndex = 4;
			this.label_disconnected.Text = "Connection info";
			// 
			// label_connected
			// 
			this.label_connected.AutoSize = true;
			this.label_connected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_connected.Location = new System.Drawing.Point(143, 3);
			this.label_connected.Name = "label_connected";
			this.label_connected.Size = new System.Drawing.Size(81, 13);
			this.label_connected.TabIndex = 2;
			this.label_connected.Text = "Connection info";
			// 
			// label_connection
			// 
			this.label_connection.AutoSize = true;
			this.label_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_connection.Location = new System.Drawing.Point(14, 3);
			this.label_connection.Name = "label_connection";
			this.label_connection.Size = new System.Drawing.Size(81, 13);
			this.label_connection.TabIndex = 1;
			this.label_connection.Text = "Connection info";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.pnlCustomTitle);
			this.panel1.Controls.Add(this.pnlTitleSettings);
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(8, 163);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(615, 47);
			this.panel1.TabIndex = 29;
			// 
			// pnlCustomTitle
			// 
			this.pnlCustomTitle.Controls.Add(this.label4);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx11);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx12);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx13);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx14);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx19);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx15);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx18);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx16);
			this.pnlCustomTitle.Controls.Add(this.axVSPortAx17);
			this.pnlCustomTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlCustomTitle.Location = new System.Drawing.Point(2, 0);
			this.pnlCustomTitle.Name = "pnlCustomTitle";
			this.pnlCustomTitle.Size = new System.Drawing.Size(608, 23);
			this.pnlCustomTitle.TabIndex = 30;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label4.Location = new System.Drawing.Point(264, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(69, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "SETTINGS";
			// 
			// pnlTitleSettings
			// 
			this.pnlTitleSettings.Controls.Add(this.label_title5);
			this.pnlTitleSettings.Controls.Add(this.label_title2);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAxSycopro);
			this.pnlTitleSettings.Controls.Add(this.label_title1);
			this.pnlTitleSettings.Controls.Add(this.label_title4);
			this.pnlTitleSettings.Controls.Add(this.label_title0);
			this.pnlTitleSettings.Controls.Add(this.label_title3);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx29);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx20);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx27);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx32);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx25);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx21);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx31);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx22);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx10);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx30);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx23);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx24);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx28);
			this.pnlTitleSettings.Controls.Add(this.axVSPortAx26);
			this.pnlTitleSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlTitleSettings.Location = new System.Drawing.Point(2, 22);
			this.pnlTitleSettings.Name = "pnlTitleSettings";
			this.pnlTitleSettings.Size = new System.Drawing.Size(608, 23);
			this.pnlTitleSettings.TabIndex = 29;
			// 
			// label_title5
			// 
			this.label_title5.AutoSize = true;
			this.label_title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title5.Location = new System.Drawing.Point(393, 7);
			this.label_title5.Name = "label_title5";
			this.label_title5.Size = new System.Drawing.Size(37, 13);
			this.label_title5.TabIndex = 28;
			this.label_title5.Text = "Status";
			// 
			// label_title2
			// 
			this.label_title2.AutoSize = true;
			this.label_title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title2.Location = new System.Drawing.Point(215, 7);
			this.label_title2.Name = "label_title2";
			this.label_title2.Size = new System.Drawing.Size(31, 13);
			this.label_title2.TabIndex = 27;
			this.label_title2.Text = "Input";
			// 
			// label_title1
			// 
			this.label_title1.AutoSize = true;
			this.label_title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title1.Location = new System.Drawing.Point(120, 7);
			this.label_title1.Name = "label_title1";
			this.label_title1.Size = new System.Drawing.Size(66, 13);
			this.label_title1.TabIndex = 26;
			this.label_title1.Text = "Output COM";
			// 
			// label_title4
			// 
			this.label_title4.AutoSize = true;
			this.label_title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title4.Location = new System.Drawing.Point(478, 7);
			this.label_title4.Name = "label_title4";
			this.label_title4.Size = new System.Drawing.Size(34, 13);
			this.label_title4.TabIndex = 25;
			this.label_title4.Text = "Value";
			// 
			// label_title0
			// 
			this.label_title0.AutoSize = true;
			this.label_title0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title0.Location = new System.Drawing.Point(35, 7);
			this.label_title0.Name = "label_title0";
			this.label_title0.Size = new System.Drawing.Size(46, 13);
			this.label_title0.TabIndex = 0;
			this.label_title0.Text = "Channel";
			// 
			// label_title3
			// 
			this.label_title3.AutoSize = true;
			this.label_title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_title3.Location = new System.Drawing.Point(293, 7);
			this.label_title3.Name = "label_title3";
			this.label_title3.Size = new System.Drawing.Size(56, 13);
			this.label_title3.TabIndex = 8;
			this.label_title3.Text = "Instrument";
			// 
			// btnSettings
			// 
			this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnSettings.Location = new System.Drawing.Point(630, 133);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(94, 23);
			this.btnSettings.TabIndex = 9;
			this.btnSettings.Text = "Settings >>";
			this.btnSettings.UseMnemonic = false;
			this.btnSettings.UseVisualStyleBackColor = true;
			this.btnSettings.Click += new System.EventHandler(this.button_details_Click);
			// 
			// label_settings2_title
			// 
			this.label_settings2_title.AutoSize = true;
			this.label_settings2_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_settings2_title.Location = new System.Drawing.Point(3, 3);
			this.label_settings2_title.Name = "label_settings2_title";
			this.label_settings2_title.Size = new System.Drawing.Size(89, 13);
			this.label_settings2_title.TabIndex = 34;
			this.label_settings2_title.Text = "Detect. sensibility";
			// 
			// comboBox_outputPort
			// 
			this.comboBox_outputPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_outputPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.comboBox_outputPort.FormattingEnabled = true;
			this.comboBox_outputPort.Location = new System.Drawing.Point(98, 10);
			this.comboBox_outputPort.Name = "comboBox_outputPort";
			this.comboBox_outputPort.Size = new System.Drawing.Size(75, 21);
			this.comboBox_outputPort.TabIndex = 35;
			this.comboBox_outputPort.SelectionChangeCommitted += new System.EventHandler(this.comboBox_outputPort_SelectionChangeCommitted);
			// 
			// label_outputPort
			// 
			this.label_outputPort.AutoSize = true;
			this.label_outputPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.label_outputPort.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_outputPort.Location = new System.Drawing.Point(5, 14);
			this.label_outputPort.Name = "label_outputPort";
			this.label_outputPort.Size = new System.Drawing.Size(87, 13);
			this.label_outputPort.TabIndex = 34;
			this.label_outputPort.Text = "Redirect all COM";
			// 
			// pnlButtonSettings
			// 
			this.pnlButtonSettings.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtonSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlButtonSettings.Controls.Add(this.btnLicense);
			this.pnlButtonSettings.Controls.Add(this.btnSetConfig);
			this.pnlButtonSettings.Controls.Add(this.btnLoadConfig);
			this.pnlButtonSettings.Controls.Add(this.btnSaveConfig);
			this.pnlButtonSettings.Controls.Add(this.btnQuit);
			this.pnlButtonSettings.Controls.Add(this.btnHelp);
			this.pnlButtonSettings.Controls.Add(this.btnTerminal);
			this.pnlButtonSettings.Controls.Add(this.btnOptions);
			this.pnlButtonSettings.Controls.Add(this.btnResetConfig);
			this.pnlButtonSettings.Controls.Add(this.btnScan);
			this.pnlButtonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlButtonSettings.Location = new System.Drawing.Point(630, 163);
			this.pnlButtonSettings.Name = "pnlButtonSettings";
			this.pnlButtonSettings.Size = new System.Drawing.Size(94, 278);
			this.pnlButtonSettings.TabIndex = 37;
			// 
			// btnLicense
			// 
			this.btnLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnLicense.Location = new System.Drawing.Point(6, 221);
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.Size = new System.Drawing.Size(78, 23);
			this.btnLicense.TabIndex = 44;
			this.btnLicense.Text = "License";
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new System.EventHandler(this.button_license_Click);
			// 
			// btnSetConfig
			// 
			this.btnSetConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnSetConfig.Location = new System.Drawing.Point(6, 111);
			this.btnSetConfig.Name = "btnSetConfig";
			this.btnSetConfig.Size = new System.Drawing.Size(78, 23);
			this.btnSetConfig.TabIndex = 42;
			this.btnSetConfig.Text = "Config path";
			this.btnSetConfig.UseVisualStyleBackColor = true;
			this.btnSetConfig.Click += new System.EventHandler(this.button_setCfg_Click);
			// 
			// btnLoadConfig
			// 
			this.btnLoadConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnLoadConfig.Location = new System.Drawing.Point(6, 57);
			this.btnLoadConfig.Name = "btnLoadConfig";
			this.btnLoadConfig.Size = new System.Drawing.Size(78, 23);
			this.btnLoadConfig.TabIndex = 41;
			this.btnLoadConfig.Text = "Load config";
			this.btnLoadConfig.UseVisualStyleBackColor = true;
			this.btnLoadConfig.Click += new System.EventHandler(this.button_load_Click);
			// 
			// btnSaveConfig
			// 
			this.btnSaveConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnSaveConfig.Location = new System.Drawing.Point(6, 84);
			this.btnSaveConfig.Name = "btnSaveConfig";
			this.btnSaveConfig.Size = new System.Drawing.Size(78, 23);
			this.btnSaveConfig.TabIndex = 40;
			this.btnSaveConfig.Text = "Save config";
			this.btnSaveConfig.UseVisualStyleBackColor = true;
			this.btnSaveConfig.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnQuit.Location = new System.Drawing.Point(6, 250);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(78, 23);
			this.btnQuit.TabIndex = 38;
			this.btnQuit.Text = "Close && quit";
			this.btnQuit.UseVisualStyleBackColor = true;
			this.btnQuit.Click += new System.EventHandler(this.button_quit_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnHelp.Location = new System.Drawing.Point(6, 192);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(78, 23);
			this.btnHelp.TabIndex = 37;
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.button_help_Click);
			// 
			// btnTerminal
			// 
			this.btnTerminal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnTerminal.Location = new System.Drawing.Point(6, 138);
			this.btnTerminal.Name = "btnTerminal";
			this.btnTerminal.Size = new System.Drawing.Size(78, 23);
			this.btnTerminal.TabIndex = 39;
			this.btnTerminal.Text = "Terminal";
			this.btnTerminal.UseVisualStyleBackColor = true;
			this.btnTerminal.Click += new System.EventHandler(this.button_terminal_Click);
			// 
			// btnResetConfig
			// 
			this.btnResetConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.btnResetConfig.Location = new System.Drawing.Point(6, 30);
			this.btnResetConfig.Name = "btnResetConfig";
			this.btnResetConfig.Size = new System.Drawing.Size(78, 23);
			this.btnResetConfig.TabIndex = 36;
			this.btnResetConfig.Text = "Reset config";
			this.btnResetConfig.UseVisualStyleBackColor = true;
			this.btnResetConfig.Click += new System.EventHandler(this.button_reset_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pictureBox1.Image = global::VirtualMux.Properties.Resources.logoBRIDAZO_jaune;
			this.pictureBox1.Location = new System.Drawing.Point(629, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(95, 117);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 31;
			this.pictureBox1.TabStop = false;
			// 
			// axVSPortAx01
			// 
			this.axVSPortAx01.Enabled = true;
			this.axVSPortAx01.Location = new System.Drawing.Point(15, 200);
			this.axVSPortAx01.Name = "axVSPortAx01";
			this.axVSPortAx01.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx01.OcxState")));
			this.axVSPortAx01.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx01.TabIndex = 13;
			this.axVSPortAx01.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx02
			// 
			this.axVSPortAx02.Enabled = true;
			this.axVSPortAx02.Location = new System.Drawing.Point(53, 200);
			this.axVSPortAx02.Name = "axVSPortAx02";
			this.axVSPortAx02.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx02.OcxState")));
			this.axVSPortAx02.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx02.TabIndex = 14;
			this.axVSPortAx02.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx03
			// 
			this.axVSPortAx03.Enabled = true;
			this.axVSPortAx03.Location = new System.Drawing.Point(91, 200);
			this.axVSPortAx03.Name = "axVSPortAx03";
			this.axVSPortAx03.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx03.OcxState")));
			this.axVSPortAx03.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx03.TabIndex = 15;
			this.axVSPortAx03.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx04
			// 
			this.axVSPortAx04.Enabled = true;
			this.axVSPortAx04.Location = new System.Drawing.Point(129, 200);
			this.axVSPortAx04.Name = "axVSPortAx04";
			this.axVSPortAx04.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx04.OcxState")));
			this.axVSPortAx04.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx04.TabIndex = 16;
			this.axVSPortAx04.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx06
			// 
			this.axVSPortAx06.Enabled = true;
			this.axVSPortAx06.Location = new System.Drawing.Point(205, 200);
			this.axVSPortAx06.Name = "axVSPortAx06";
			this.axVSPortAx06.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx06.OcxState")));
			this.axVSPortAx06.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx06.TabIndex = 17;
			this.axVSPortAx06.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx07
			// 
			this.axVSPortAx07.Enabled = true;
			this.axVSPortAx07.Location = new System.Drawing.Point(243, 200);
			this.axVSPortAx07.Name = "axVSPortAx07";
			this.axVSPortAx07.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx07.OcxState")));
			this.axVSPortAx07.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx07.TabIndex = 18;
			this.axVSPortAx07.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx08
			// 
			this.axVSPortAx08.Enabled = true;
			this.axVSPortAx08.Location = new System.Drawing.Point(281, 200);
			this.axVSPortAx08.Name = "axVSPortAx08";
			this.axVSPortAx08.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx08.OcxState")));
			this.axVSPortAx08.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx08.TabIndex = 19;
			this.axVSPortAx08.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx05
			// 
			this.axVSPortAx05.Enabled = true;
			this.axVSPortAx05.Location = new System.Drawing.Point(319, 206);
			this.axVSPortAx05.Name = "axVSPortAx05";
			this.axVSPortAx05.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx05.OcxState")));
			this.axVSPortAx05.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx05.TabIndex = 32;
			this.axVSPortAx05.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// axVSPortAx09
			// 
			this.axVSPortAx09.Enabled = true;
			this.axVSPortAx09.Location = new System.Drawing.Point(357, 200);
			this.axVSPortAx09.Name = "axVSPortAx09";
			this.axVSPortAx09.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSPortAx09.OcxState")));
			this.axVSPortAx09.Size = new System.Drawing.Size(32, 32);
			this.axVSPortAx09.TabIndex = 35;
			this.axVSPortAx09.OnRxChar += new AxVSPortLib._IVSPortAxEvents_OnRxCharEventHandler(this.axVSPortAx_OnRxChar);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.CreatePrompt = true;
			this.saveFileDialog1.DefaultExt = "txt";
			// 
			// chkActiveAutoSelect
			// 
			this.chkActiveAutoSelect.AutoSize = true;
			this.chkActiveAutoSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.chkActiveAutoSelect.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.chkActiveAutoSelect.Location = new System.Drawing.Point(435, 14);
			this.chkActiveAutoSelect.Name = "chkActiveAutoSelect";
			this.chkActiveAutoSelect.Size = new System.Drawing.Size(175, 17);
			this.chkActiveAutoSelect.TabIndex = 44;
			this.chkActiveAutoSelect.Text = "Activate channel auto-selection";
			this.chkActiveAutoSelect.UseVisualStyleBackColor = true;
			this.chkActiveAutoSelect.CheckedChanged += new System.EventHandler(this.chkActiveAutoSelect_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.pibInfos);
			this.panel3.Controls.Add(this.lblInfos);
			this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.panel3.Location = new System.Drawing.Point(8, 411);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(615, 30);
			this.panel3.TabIndex = 49;
			// 
			// pibInfos
			// 
			this.pibInfos.BackgroundImage = global::VirtualMux.Properties.Resources.index1;
			this.pibInfos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pibInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pibInfos.Location = new System.Drawing.Point(7, 3);
			this.pibInfos.Name = "pibInfos";
			this.pibInfos.Size = new System.Drawing.Size(22, 19);
			this.pibInfos.TabIndex = 49;
			this.pibInfos.TabStop = false;
			// 
			// lblInfos
			// 
			this.lblInfos.AutoSize = true;
			this.lblInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.lblInfos.Location = new System.Drawing.Point(35, 9);
			this.lblInfos.Name = "lblInfos";
			this.lblInfos.Size = new System.Drawing.Size(557, 13);
			this.lblInfos.TabIndex = 48;
			this.lblInfos.Text = "Info: To send data from the button of wired instrument, you need to disable the auto-selection and close the \"Settings\"";
			// 
			// pnlChannelOptions
			// 
			this.pnlChannelOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlChannelOptions.Controls.Add(this.label_outputPort);
			this.pnlChannelOptions.Controls.Add(this.comboBox_outputPort);
			this.pnlChannelOptions.Controls.Add(this.chkActiveAutoSelect);
			this.pnlChannelOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
			this.pnlChannelOptions.Location = new System.Drawing.Point(8, 360);
			this.pnlChannelOptions.Name = "pnlChannelOptions";
			this.pnlChannelOptions.Size = new System.Drawing.Size(615, 45);
			this.pnlChannelOptions.TabIndex = 50;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(734, 161);
			this.Controls.Add(this.pnlChannelOptions);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.pnlButtonSettings);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlConnectionInfos);
			this.Controls.Add(this.pnlSettingsChannel);
			this.Controls.Add(this.pnlChannels);
			this.Controls.Add(this.axVSPortAx01);
			this.Controls.Add(this.axVSPortAx02);
			this.Controls.Add(this.axVSPortAx03);
			this.Controls.Add(this.axVSPortAx04);
			this.Controls.Add(this.axVSPortAx06);
			this.Controls.Add(this.axVSPortAx07);
			this.Controls.Add(this.axVSPortAx08);
			this.Controls.Add(this.axVSPortAx05);
			this.Controls.Add(this.axVSPortAx09);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(750, 200);
			this.Name = "Form1";
			this.Text = "Vmux";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.pnlChannels.ResumeLayout(false);
			this.pnlChannels.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAxSycopro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx10)).EndInit();
			this.pnlConnectionInfos.ResumeLayout(false);
			this.pnlConnectionInfos.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.pnlCustomTitle.ResumeLayout(false);
			this.pnlCustomTitle.PerformLayout();
			this.pnlTitleSettings.ResumeLayout(false);
			this.pnlTitleSettings.PerformLayout();
			this.pnlButtonSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx03)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx04)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx06)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx07)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx08)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx05)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSPortAx09)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pibInfos)).EndInit();
			this.pnlChannelOptions.ResumeLayout(false);
			this.pnlChannelOptions.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
