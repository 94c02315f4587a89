namespace ControlComponent
{
    partial class DataLogPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxLogSetting = new System.Windows.Forms.GroupBox();
            this.lblStartCh = new System.Windows.Forms.Label();
            this.numStartCh = new System.Windows.Forms.NumericUpDown();
            this.lblTotalCh = new System.Windows.Forms.Label();
            this.numTotalCh = new System.Windows.Forms.NumericUpDown();
            this.lblLogWidth = new System.Windows.Forms.Label();
            this.numLogWidth = new System.Windows.Forms.NumericUpDown();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.numSampleRate = new System.Windows.Forms.NumericUpDown();
            this.btnStart = new System.Windows.Forms.Button();
            this.lvLogData = new System.Windows.Forms.ListView();
            this.gbxLogSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxLogSetting
            // 
            this.gbxLogSetting.Controls.Add(this.lblStartCh);
            this.gbxLogSetting.Controls.Add(this.numStartCh);
            this.gbxLogSetting.Controls.Add(this.lblTotalCh);
            this.gbxLogSetting.Controls.Add(this.numTotalCh);
            this.gbxLogSetting.Controls.Add(this.lblLogWidth);
            this.gbxLogSetting.Controls.Add(this.numLogWidth);
            this.gbxLogSetting.Controls.Add(this.lblSampleRate);
            this.gbxLogSetting.Controls.Add(this.numSampleRate);
            this.gbxLogSetting.Controls.Add(this.btnStart);
            this.gbxLogSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxLogSetting.Name = "gbxLogSetting";
            this.gbxLogSetting.Size = new System.Drawing.Size(586, 80);
            this.gbxLogSetting.TabIndex = 0;
            this.gbxLogSetting.TabStop = false;
            this.gbxLogSetting.Text = "Log Setting";
            // 
            // lblStartCh
            // 
            this.lblStartCh.AutoSize = true;
            this.lblStartCh.Location = new System.Drawing.Point(6, 22);
            this.lblStartCh.Name = "lblStartCh";
            this.lblStartCh.TabIndex = 0;
            this.lblStartCh.Text = "Start channel:";
            // 
            // numStartCh
            // 
            this.numStartCh.Location = new System.Drawing.Point(110, 18);
            this.numStartCh.Name = "numStartCh";
            this.numStartCh.Size = new System.Drawing.Size(70, 22);
            this.numStartCh.TabIndex = 1;
            // 
            // lblTotalCh
            // 
            this.lblTotalCh.AutoSize = true;
            this.lblTotalCh.Location = new System.Drawing.Point(200, 22);
            this.lblTotalCh.Name = "lblTotalCh";
            this.lblTotalCh.TabIndex = 2;
            this.lblTotalCh.Text = "Channel count:";
            // 
            // numTotalCh
            // 
            this.numTotalCh.Location = new System.Drawing.Point(310, 18);
            this.numTotalCh.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTotalCh.Name = "numTotalCh";
            this.numTotalCh.Size = new System.Drawing.Size(70, 22);
            this.numTotalCh.TabIndex = 3;
            this.numTotalCh.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblLogWidth
            // 
            this.lblLogWidth.AutoSize = true;
            this.lblLogWidth.Location = new System.Drawing.Point(6, 51);
            this.lblLogWidth.Name = "lblLogWidth";
            this.lblLogWidth.TabIndex = 4;
            this.lblLogWidth.Text = "Log width (ms):";
            // 
            // numLogWidth
            // 
            this.numLogWidth.Location = new System.Drawing.Point(110, 47);
            this.numLogWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numLogWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLogWidth.Name = "numLogWidth";
            this.numLogWidth.Size = new System.Drawing.Size(70, 22);
            this.numLogWidth.TabIndex = 5;
            this.numLogWidth.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.AutoSize = true;
            this.lblSampleRate.Location = new System.Drawing.Point(200, 51);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.TabIndex = 6;
            this.lblSampleRate.Text = "Sample rate (Hz):";
            // 
            // numSampleRate
            // 
            this.numSampleRate.Location = new System.Drawing.Point(310, 47);
            this.numSampleRate.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSampleRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSampleRate.Name = "numSampleRate";
            this.numSampleRate.Size = new System.Drawing.Size(70, 22);
            this.numSampleRate.TabIndex = 7;
            this.numSampleRate.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(400, 46);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 8;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lvLogData
            // 
            this.lvLogData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogData.FullRowSelect = true;
            this.lvLogData.Name = "lvLogData";
            this.lvLogData.TabIndex = 1;
            this.lvLogData.UseCompatibleStateImageBehavior = false;
            this.lvLogData.View = System.Windows.Forms.View.Details;
            this.lvLogData.VirtualMode = true;
            this.lvLogData.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLogData_RetrieveVirtualItem);
            // 
            // DataLogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvLogData);
            this.Controls.Add(this.gbxLogSetting);
            this.Name = "DataLogPage";
            this.Size = new System.Drawing.Size(586, 421);
            this.gbxLogSetting.ResumeLayout(false);
            this.gbxLogSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartCh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalCh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxLogSetting;
        private System.Windows.Forms.Label lblStartCh;
        private System.Windows.Forms.NumericUpDown numStartCh;
        private System.Windows.Forms.Label lblTotalCh;
        private System.Windows.Forms.NumericUpDown numTotalCh;
        private System.Windows.Forms.Label lblLogWidth;
        private System.Windows.Forms.NumericUpDown numLogWidth;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.NumericUpDown numSampleRate;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListView lvLogData;
    }
}
