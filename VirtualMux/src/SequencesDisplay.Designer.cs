namespace VirtualMux
{
    partial class SequencesDisplay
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
            this.flpVerticalDisplay = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.lblInfos = new System.Windows.Forms.Label();
            this.lblNbTimes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // flpVerticalDisplay
            // 
            this.flpVerticalDisplay.AutoScroll = true;
            this.flpVerticalDisplay.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpVerticalDisplay.Location = new System.Drawing.Point(12, 29);
            this.flpVerticalDisplay.Name = "flpVerticalDisplay";
            this.flpVerticalDisplay.Size = new System.Drawing.Size(917, 280);
            this.flpVerticalDisplay.TabIndex = 0;
            this.flpVerticalDisplay.WrapContents = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(12, 315);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(125, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "<--- Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(143, 315);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(125, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next --->";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(814, 315);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(115, 23);
            this.btnHide.TabIndex = 3;
            this.btnHide.Text = "Hide window";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // lblInfos
            // 
            this.lblInfos.AutoSize = true;
            this.lblInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfos.Location = new System.Drawing.Point(12, 9);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(0, 16);
            this.lblInfos.TabIndex = 4;
            this.lblInfos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNbTimes
            // 
            this.lblNbTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNbTimes.Location = new System.Drawing.Point(829, 9);
            this.lblNbTimes.Name = "lblNbTimes";
            this.lblNbTimes.Size = new System.Drawing.Size(100, 13);
            this.lblNbTimes.TabIndex = 5;
            this.lblNbTimes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SequencesDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 350);
            this.Controls.Add(this.lblNbTimes);
            this.Controls.Add(this.lblInfos);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.flpVerticalDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SequencesDisplay";
            this.Text = "Display sequence";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SequencesDisplay_FormClosed);
            this.Shown += new System.EventHandler(this.SequencesDisplay_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flpVerticalDisplay;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label lblInfos;
        private System.Windows.Forms.Label lblNbTimes;
    }
}
