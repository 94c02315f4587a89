namespace ControlComponent
{
    partial class AISettingControl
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
            this.lblChEnableState = new System.Windows.Forms.Label();
            this.btnChEnable = new System.Windows.Forms.Button();
            this.btnChDisable = new System.Windows.Forms.Button();
            this.lblChCJCOffset = new System.Windows.Forms.Label();
            this.numChCJCOffset = new System.Windows.Forms.NumericUpDown();
            this.btnSetChCJCOffset = new System.Windows.Forms.Button();
            this.gbxDevice = new System.Windows.Forms.GroupBox();
            this.lblDataFormat = new System.Windows.Forms.Label();
            this.cbxDataFormat = new System.Windows.Forms.ComboBox();
            this.lblFilterRejection = new System.Windows.Forms.Label();
            this.cbxFilterRejection = new System.Windows.Forms.ComboBox();
            this.lblWireDetection = new System.Windows.Forms.Label();
            this.cbxWireDetection = new System.Windows.Forms.ComboBox();
            this.btnDeviceSetting = new System.Windows.Forms.Button();
            this.gbxCJC = new System.Windows.Forms.GroupBox();
            this.chkCJCEnable = new System.Windows.Forms.CheckBox();
            this.lblCJCOffset = new System.Windows.Forms.Label();
            this.numCJCOffset = new System.Windows.Forms.NumericUpDown();
            this.btnCJCSetting = new System.Windows.Forms.Button();
            this.gbxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChCJCOffset)).BeginInit();
            this.gbxDevice.SuspendLayout();
            this.gbxCJC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCJCOffset)).BeginInit();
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
            this.gbxChannel.Controls.Add(this.lblChEnableState);
            this.gbxChannel.Controls.Add(this.btnChEnable);
            this.gbxChannel.Controls.Add(this.btnChDisable);
            this.gbxChannel.Controls.Add(this.lblChCJCOffset);
            this.gbxChannel.Controls.Add(this.numChCJCOffset);
            this.gbxChannel.Controls.Add(this.btnSetChCJCOffset);
            this.gbxChannel.Location = new System.Drawing.Point(3, 32);
            this.gbxChannel.Name = "gbxChannel";
            this.gbxChannel.Size = new System.Drawing.Size(294, 108);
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
            this.cbxType.Location = new System.Drawing.Point(85, 18);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(140, 20);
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
            // lblChEnableState
            // 
            this.lblChEnableState.AutoSize = true;
            this.lblChEnableState.Location = new System.Drawing.Point(6, 51);
            this.lblChEnableState.Name = "lblChEnableState";
            this.lblChEnableState.TabIndex = 3;
            this.lblChEnableState.Text = "State:";
            // 
            // btnChEnable
            // 
            this.btnChEnable.Location = new System.Drawing.Point(163, 46);
            this.btnChEnable.Name = "btnChEnable";
            this.btnChEnable.Size = new System.Drawing.Size(62, 23);
            this.btnChEnable.TabIndex = 4;
            this.btnChEnable.Text = "Enable";
            this.btnChEnable.UseVisualStyleBackColor = true;
            this.btnChEnable.Click += new System.EventHandler(this.btnChEnable_Click);
            // 
            // btnChDisable
            // 
            this.btnChDisable.Location = new System.Drawing.Point(231, 46);
            this.btnChDisable.Name = "btnChDisable";
            this.btnChDisable.Size = new System.Drawing.Size(57, 23);
            this.btnChDisable.TabIndex = 5;
            this.btnChDisable.Text = "Disable";
            this.btnChDisable.UseVisualStyleBackColor = true;
            this.btnChDisable.Click += new System.EventHandler(this.btnChDisable_Click);
            // 
            // lblChCJCOffset
            // 
            this.lblChCJCOffset.AutoSize = true;
            this.lblChCJCOffset.Location = new System.Drawing.Point(6, 80);
            this.lblChCJCOffset.Name = "lblChCJCOffset";
            this.lblChCJCOffset.TabIndex = 6;
            this.lblChCJCOffset.Text = "CJC offset:";
            // 
            // numChCJCOffset
            // 
            this.numChCJCOffset.DecimalPlaces = 3;
            this.numChCJCOffset.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numChCJCOffset.Location = new System.Drawing.Point(85, 76);
            this.numChCJCOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numChCJCOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numChCJCOffset.Name = "numChCJCOffset";
            this.numChCJCOffset.Size = new System.Drawing.Size(140, 22);
            this.numChCJCOffset.TabIndex = 7;
            // 
            // btnSetChCJCOffset
            // 
            this.btnSetChCJCOffset.Location = new System.Drawing.Point(231, 75);
            this.btnSetChCJCOffset.Name = "btnSetChCJCOffset";
            this.btnSetChCJCOffset.Size = new System.Drawing.Size(57, 23);
            this.btnSetChCJCOffset.TabIndex = 8;
            this.btnSetChCJCOffset.Text = "Set";
            this.btnSetChCJCOffset.UseVisualStyleBackColor = true;
            this.btnSetChCJCOffset.Click += new System.EventHandler(this.btnSetChCJCOffset_Click);
            // 
            // gbxDevice
            // 
            this.gbxDevice.Controls.Add(this.lblDataFormat);
            this.gbxDevice.Controls.Add(this.cbxDataFormat);
            this.gbxDevice.Controls.Add(this.lblFilterRejection);
            this.gbxDevice.Controls.Add(this.cbxFilterRejection);
            this.gbxDevice.Controls.Add(this.lblWireDetection);
            this.gbxDevice.Controls.Add(this.cbxWireDetection);
            this.gbxDevice.Controls.Add(this.btnDeviceSetting);
            this.gbxDevice.Location = new System.Drawing.Point(3, 146);
            this.gbxDevice.Name = "gbxDevice";
            this.gbxDevice.Size = new System.Drawing.Size(294, 108);
            this.gbxDevice.TabIndex = 3;
            this.gbxDevice.TabStop = false;
            this.gbxDevice.Text = "Device Setting";
            // 
            // lblDataFormat
            // 
            this.lblDataFormat.AutoSize = true;
            this.lblDataFormat.Location = new System.Drawing.Point(6, 22);
            this.lblDataFormat.Name = "lblDataFormat";
            this.lblDataFormat.TabIndex = 0;
            this.lblDataFormat.Text = "Data format:";
            // 
            // cbxDataFormat
            // 
            this.cbxDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataFormat.Location = new System.Drawing.Point(110, 18);
            this.cbxDataFormat.Name = "cbxDataFormat";
            this.cbxDataFormat.Size = new System.Drawing.Size(115, 20);
            this.cbxDataFormat.TabIndex = 1;
            // 
            // lblFilterRejection
            // 
            this.lblFilterRejection.AutoSize = true;
            this.lblFilterRejection.Location = new System.Drawing.Point(6, 50);
            this.lblFilterRejection.Name = "lblFilterRejection";
            this.lblFilterRejection.TabIndex = 2;
            this.lblFilterRejection.Text = "Filter rejection:";
            // 
            // cbxFilterRejection
            // 
            this.cbxFilterRejection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterRejection.Location = new System.Drawing.Point(110, 46);
            this.cbxFilterRejection.Name = "cbxFilterRejection";
            this.cbxFilterRejection.Size = new System.Drawing.Size(115, 20);
            this.cbxFilterRejection.TabIndex = 3;
            // 
            // lblWireDetection
            // 
            this.lblWireDetection.AutoSize = true;
            this.lblWireDetection.Location = new System.Drawing.Point(6, 78);
            this.lblWireDetection.Name = "lblWireDetection";
            this.lblWireDetection.TabIndex = 4;
            this.lblWireDetection.Text = "Wire detection:";
            // 
            // cbxWireDetection
            // 
            this.cbxWireDetection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWireDetection.Location = new System.Drawing.Point(110, 74);
            this.cbxWireDetection.Name = "cbxWireDetection";
            this.cbxWireDetection.Size = new System.Drawing.Size(115, 20);
            this.cbxWireDetection.TabIndex = 5;
            // 
            // btnDeviceSetting
            // 
            this.btnDeviceSetting.Location = new System.Drawing.Point(231, 73);
            this.btnDeviceSetting.Name = "btnDeviceSetting";
            this.btnDeviceSetting.Size = new System.Drawing.Size(57, 23);
            this.btnDeviceSetting.TabIndex = 6;
            this.btnDeviceSetting.Text = "Set";
            this.btnDeviceSetting.UseVisualStyleBackColor = true;
            this.btnDeviceSetting.Click += new System.EventHandler(this.btnDeviceSetting_Click);
            // 
            // gbxCJC
            // 
            this.gbxCJC.Controls.Add(this.chkCJCEnable);
            this.gbxCJC.Controls.Add(this.lblCJCOffset);
            this.gbxCJC.Controls.Add(this.numCJCOffset);
            this.gbxCJC.Controls.Add(this.btnCJCSetting);
            this.gbxCJC.Location = new System.Drawing.Point(3, 260);
            this.gbxCJC.Name = "gbxCJC";
            this.gbxCJC.Size = new System.Drawing.Size(294, 80);
            this.gbxCJC.TabIndex = 4;
            this.gbxCJC.TabStop = false;
            this.gbxCJC.Text = "CJC Setting";
            // 
            // chkCJCEnable
            // 
            this.chkCJCEnable.AutoSize = true;
            this.chkCJCEnable.Location = new System.Drawing.Point(8, 21);
            this.chkCJCEnable.Name = "chkCJCEnable";
            this.chkCJCEnable.TabIndex = 0;
            this.chkCJCEnable.Text = "Enable CJC";
            this.chkCJCEnable.UseVisualStyleBackColor = true;
            // 
            // lblCJCOffset
            // 
            this.lblCJCOffset.AutoSize = true;
            this.lblCJCOffset.Location = new System.Drawing.Point(6, 50);
            this.lblCJCOffset.Name = "lblCJCOffset";
            this.lblCJCOffset.TabIndex = 1;
            this.lblCJCOffset.Text = "CJC offset:";
            // 
            // numCJCOffset
            // 
            this.numCJCOffset.DecimalPlaces = 3;
            this.numCJCOffset.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numCJCOffset.Location = new System.Drawing.Point(85, 46);
            this.numCJCOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numCJCOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numCJCOffset.Name = "numCJCOffset";
            this.numCJCOffset.Size = new System.Drawing.Size(140, 22);
            this.numCJCOffset.TabIndex = 2;
            // 
            // btnCJCSetting
            // 
            this.btnCJCSetting.Location = new System.Drawing.Point(231, 45);
            this.btnCJCSetting.Name = "btnCJCSetting";
            this.btnCJCSetting.Size = new System.Drawing.Size(57, 23);
            this.btnCJCSetting.TabIndex = 3;
            this.btnCJCSetting.Text = "Set";
            this.btnCJCSetting.UseVisualStyleBackColor = true;
            this.btnCJCSetting.Click += new System.EventHandler(this.btnCJCSetting_Click);
            // 
            // AISettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblChSelect);
            this.Controls.Add(this.chkSetAll);
            this.Controls.Add(this.gbxChannel);
            this.Controls.Add(this.gbxDevice);
            this.Controls.Add(this.gbxCJC);
            this.Name = "AISettingControl";
            this.Size = new System.Drawing.Size(300, 350);
            this.gbxChannel.ResumeLayout(false);
            this.gbxChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChCJCOffset)).EndInit();
            this.gbxDevice.ResumeLayout(false);
            this.gbxDevice.PerformLayout();
            this.gbxCJC.ResumeLayout(false);
            this.gbxCJC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCJCOffset)).EndInit();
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
        private System.Windows.Forms.Label lblChEnableState;
        private System.Windows.Forms.Button btnChEnable;
        private System.Windows.Forms.Button btnChDisable;
        private System.Windows.Forms.Label lblChCJCOffset;
        private System.Windows.Forms.NumericUpDown numChCJCOffset;
        private System.Windows.Forms.Button btnSetChCJCOffset;
        private System.Windows.Forms.GroupBox gbxDevice;
        private System.Windows.Forms.Label lblDataFormat;
        private System.Windows.Forms.ComboBox cbxDataFormat;
        private System.Windows.Forms.Label lblFilterRejection;
        private System.Windows.Forms.ComboBox cbxFilterRejection;
        private System.Windows.Forms.Label lblWireDetection;
        private System.Windows.Forms.ComboBox cbxWireDetection;
        private System.Windows.Forms.Button btnDeviceSetting;
        private System.Windows.Forms.GroupBox gbxCJC;
        private System.Windows.Forms.CheckBox chkCJCEnable;
        private System.Windows.Forms.Label lblCJCOffset;
        private System.Windows.Forms.NumericUpDown numCJCOffset;
        private System.Windows.Forms.Button btnCJCSetting;
    }
}
