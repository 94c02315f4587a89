namespace ControlComponent
{
    partial class PISettingControl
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
            this.lblChSelect = new System.Windows.Forms.Label();
            this.chkSetAll = new System.Windows.Forms.CheckBox();
            this.gbxChannel = new System.Windows.Forms.GroupBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.btnSetType = new System.Windows.Forms.Button();
            this.lblTrigMode = new System.Windows.Forms.Label();
            this.cbxTrigMode = new System.Windows.Forms.ComboBox();
            this.btnSetTrigMode = new System.Windows.Forms.Button();
            this.chkLPFEnable = new System.Windows.Forms.CheckBox();
            this.numLPFWidth = new System.Windows.Forms.NumericUpDown();
            this.btnSetLPF = new System.Windows.Forms.Button();
            this.btnClearCount = new System.Windows.Forms.Button();
            this.gbxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLPFWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChSelect
            // 
            this.lblChSelect.AutoSize = true;
            this.lblChSelect.Location = new System.Drawing.Point(6, 9);
            this.lblChSelect.Name = "lblChSelect";
            this.lblChSelect.TabIndex = 0;
            this.lblChSelect.Text = "Channel:";
            // 
            // chkSetAll
            // 
            this.chkSetAll.AutoSize = true;
            this.chkSetAll.Location = new System.Drawing.Point(170, 7);
            this.chkSetAll.Name = "chkSetAll";
            this.chkSetAll.TabIndex = 1;
            this.chkSetAll.Text = "Set all channels";
            this.chkSetAll.UseVisualStyleBackColor = true;
            // 
            // gbxChannel
            // 
            this.gbxChannel.Controls.Add(this.lblType);
            this.gbxChannel.Controls.Add(this.cbxType);
            this.gbxChannel.Controls.Add(this.btnSetType);
            this.gbxChannel.Controls.Add(this.lblTrigMode);
            this.gbxChannel.Controls.Add(this.cbxTrigMode);
            this.gbxChannel.Controls.Add(this.btnSetTrigMode);
            this.gbxChannel.Controls.Add(this.chkLPFEnable);
            this.gbxChannel.Controls.Add(this.numLPFWidth);
            this.gbxChannel.Controls.Add(this.btnSetLPF);
            this.gbxChannel.Controls.Add(this.btnClearCount);
            this.gbxChannel.Location = new System.Drawing.Point(3, 32);
            this.gbxChannel.Name = "gbxChannel";
            this.gbxChannel.Size = new System.Drawing.Size(294, 140);
            this.gbxChannel.TabIndex = 2;
            this.gbxChannel.TabStop = false;
            this.gbxChannel.Text = "Channel Setting";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 22);
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type:";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.Location = new System.Drawing.Point(95, 18);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(130, 20);
            this.cbxType.TabIndex = 1;
            // 
            // btnSetType
            // 
            this.btnSetType.Location = new System.Drawing.Point(231, 17);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(57, 23);
            this.btnSetType.TabIndex = 2;
            this.btnSetType.Text = "Set";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // lblTrigMode
            // 
            this.lblTrigMode.AutoSize = true;
            this.lblTrigMode.Location = new System.Drawing.Point(6, 51);
            this.lblTrigMode.Name = "lblTrigMode";
            this.lblTrigMode.TabIndex = 3;
            this.lblTrigMode.Text = "Trigger mode:";
            // 
            // cbxTrigMode
            // 
            this.cbxTrigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTrigMode.Location = new System.Drawing.Point(95, 47);
            this.cbxTrigMode.Name = "cbxTrigMode";
            this.cbxTrigMode.Size = new System.Drawing.Size(130, 20);
            this.cbxTrigMode.TabIndex = 4;
            // 
            // btnSetTrigMode
            // 
            this.btnSetTrigMode.Location = new System.Drawing.Point(231, 46);
            this.btnSetTrigMode.Name = "btnSetTrigMode";
            this.btnSetTrigMode.Size = new System.Drawing.Size(57, 23);
            this.btnSetTrigMode.TabIndex = 5;
            this.btnSetTrigMode.Text = "Set";
            this.btnSetTrigMode.UseVisualStyleBackColor = true;
            this.btnSetTrigMode.Click += new System.EventHandler(this.btnSetTrigMode_Click);
            // 
            // chkLPFEnable
            // 
            this.chkLPFEnable.AutoSize = true;
            this.chkLPFEnable.Location = new System.Drawing.Point(8, 79);
            this.chkLPFEnable.Name = "chkLPFEnable";
            this.chkLPFEnable.TabIndex = 6;
            this.chkLPFEnable.Text = "Low-pass filter, width:";
            this.chkLPFEnable.UseVisualStyleBackColor = true;
            // 
            // numLPFWidth
            // 
            this.numLPFWidth.Location = new System.Drawing.Point(160, 76);
            this.numLPFWidth.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numLPFWidth.Name = "numLPFWidth";
            this.numLPFWidth.Size = new System.Drawing.Size(65, 22);
            this.numLPFWidth.TabIndex = 7;
            // 
            // btnSetLPF
            // 
            this.btnSetLPF.Location = new System.Drawing.Point(231, 75);
            this.btnSetLPF.Name = "btnSetLPF";
            this.btnSetLPF.Size = new System.Drawing.Size(57, 23);
            this.btnSetLPF.TabIndex = 8;
            this.btnSetLPF.Text = "Set";
            this.btnSetLPF.UseVisualStyleBackColor = true;
            this.btnSetLPF.Click += new System.EventHandler(this.btnSetLPF_Click);
            // 
            // btnClearCount
            // 
            this.btnClearCount.Location = new System.Drawing.Point(8, 106);
            this.btnClearCount.Name = "btnClearCount";
            this.btnClearCount.Size = new System.Drawing.Size(100, 23);
            this.btnClearCount.TabIndex = 9;
            this.btnClearCount.Text = "Clear Count";
            this.btnClearCount.UseVisualStyleBackColor = true;
            this.btnClearCount.Click += new System.EventHandler(this.btnClearCount_Click);
            // 
            // PISettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblChSelect);
            this.Controls.Add(this.chkSetAll);
            this.Controls.Add(this.gbxChannel);
            this.Name = "PISettingControl";
            this.Size = new System.Drawing.Size(300, 180);
            this.gbxChannel.ResumeLayout(false);
            this.gbxChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLPFWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblChSelect;
        private System.Windows.Forms.CheckBox chkSetAll;
        private System.Windows.Forms.GroupBox gbxChannel;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Button btnSetType;
        private System.Windows.Forms.Label lblTrigMode;
        private System.Windows.Forms.ComboBox cbxTrigMode;
        private System.Windows.Forms.Button btnSetTrigMode;
        private System.Windows.Forms.CheckBox chkLPFEnable;
        private System.Windows.Forms.NumericUpDown numLPFWidth;
        private System.Windows.Forms.Button btnSetLPF;
        private System.Windows.Forms.Button btnClearCount;
    }
}
