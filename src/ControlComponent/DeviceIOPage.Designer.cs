namespace ControlComponent
{
    partial class DeviceIOPage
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
            this.lvChInfo = new System.Windows.Forms.ListView();
            this.chChannel = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.pnlOption = new System.Windows.Forms.Panel();
            this.chkShowHex = new System.Windows.Forms.CheckBox();
            this.lblPollInterval = new System.Windows.Forms.Label();
            this.numPollInterval = new System.Windows.Forms.NumericUpDown();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.pnlOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lvChInfo
            // 
            this.lvChInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chChannel,
            this.chType,
            this.chValue});
            this.lvChInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvChInfo.FullRowSelect = true;
            this.lvChInfo.HideSelection = false;
            this.lvChInfo.Name = "lvChInfo";
            this.lvChInfo.TabIndex = 0;
            this.lvChInfo.UseCompatibleStateImageBehavior = false;
            this.lvChInfo.View = System.Windows.Forms.View.Details;
            this.lvChInfo.SelectedIndexChanged += new System.EventHandler(this.lvChInfo_SelectedIndexChanged);
            // 
            // chChannel
            // 
            this.chChannel.Text = "Ch";
            // 
            // chType
            // 
            this.chType.Text = "Type";
            // 
            // chValue
            // 
            this.chValue.Text = "Value";
            // 
            // pnlOption
            // 
            this.pnlOption.Controls.Add(this.chkShowHex);
            this.pnlOption.Controls.Add(this.lblPollInterval);
            this.pnlOption.Controls.Add(this.numPollInterval);
            this.pnlOption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOption.Name = "pnlOption";
            this.pnlOption.Size = new System.Drawing.Size(280, 30);
            this.pnlOption.TabIndex = 1;
            // 
            // chkShowHex
            // 
            this.chkShowHex.AutoSize = true;
            this.chkShowHex.Location = new System.Drawing.Point(3, 7);
            this.chkShowHex.Name = "chkShowHex";
            this.chkShowHex.TabIndex = 0;
            this.chkShowHex.Text = "Hex";
            this.chkShowHex.UseVisualStyleBackColor = true;
            // 
            // lblPollInterval
            // 
            this.lblPollInterval.AutoSize = true;
            this.lblPollInterval.Location = new System.Drawing.Point(70, 9);
            this.lblPollInterval.Name = "lblPollInterval";
            this.lblPollInterval.TabIndex = 1;
            this.lblPollInterval.Text = "Poll interval (ms):";
            // 
            // numPollInterval
            // 
            this.numPollInterval.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPollInterval.Location = new System.Drawing.Point(180, 5);
            this.numPollInterval.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numPollInterval.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPollInterval.Name = "numPollInterval";
            this.numPollInterval.Size = new System.Drawing.Size(80, 22);
            this.numPollInterval.TabIndex = 2;
            this.numPollInterval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numPollInterval.ValueChanged += new System.EventHandler(this.numPollInterval_ValueChanged);
            // 
            // pnlSetting
            // 
            this.pnlSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(300, 421);
            this.pnlSetting.TabIndex = 2;
            // 
            // DeviceIOPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvChInfo);
            this.Controls.Add(this.pnlOption);
            this.Controls.Add(this.pnlSetting);
            this.Name = "DeviceIOPage";
            this.Size = new System.Drawing.Size(586, 421);
            this.pnlOption.ResumeLayout(false);
            this.pnlOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvChInfo;
        private System.Windows.Forms.ColumnHeader chChannel;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Panel pnlOption;
        private System.Windows.Forms.CheckBox chkShowHex;
        private System.Windows.Forms.Label lblPollInterval;
        private System.Windows.Forms.NumericUpDown numPollInterval;
        private System.Windows.Forms.Panel pnlSetting;
    }
}
