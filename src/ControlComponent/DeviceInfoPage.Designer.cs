namespace ControlComponent
{
    partial class DeviceInfoPage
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
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblFwVer = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.lblBoardID = new System.Windows.Forms.Label();
            this.numBoardID = new System.Windows.Forms.NumericUpDown();
            this.btnSetBoardID = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnSetDescription = new System.Windows.Forms.Button();
            this.lblWDTTimeout = new System.Windows.Forms.Label();
            this.numWDTTimeout = new System.Windows.Forms.NumericUpDown();
            this.btnSetWDTTimeout = new System.Windows.Forms.Button();
            this.btnLoadDefault = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numBoardID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWDTTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new System.Drawing.Point(12, 15);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.TabIndex = 0;
            this.lblDeviceName.Text = "Module name:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(130, 12);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.ReadOnly = true;
            this.txtDeviceName.Size = new System.Drawing.Size(200, 22);
            this.txtDeviceName.TabIndex = 1;
            // 
            // lblFwVer
            // 
            this.lblFwVer.AutoSize = true;
            this.lblFwVer.Location = new System.Drawing.Point(12, 44);
            this.lblFwVer.Name = "lblFwVer";
            this.lblFwVer.TabIndex = 2;
            this.lblFwVer.Text = "Firmware version:";
            // 
            // txtFwVer
            // 
            this.txtFwVer.Location = new System.Drawing.Point(130, 41);
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.txtFwVer.Size = new System.Drawing.Size(200, 22);
            this.txtFwVer.TabIndex = 3;
            // 
            // lblBoardID
            // 
            this.lblBoardID.AutoSize = true;
            this.lblBoardID.Location = new System.Drawing.Point(12, 73);
            this.lblBoardID.Name = "lblBoardID";
            this.lblBoardID.TabIndex = 4;
            this.lblBoardID.Text = "Board ID:";
            // 
            // numBoardID
            // 
            this.numBoardID.Enabled = false;
            this.numBoardID.Location = new System.Drawing.Point(130, 70);
            this.numBoardID.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numBoardID.Name = "numBoardID";
            this.numBoardID.Size = new System.Drawing.Size(200, 22);
            this.numBoardID.TabIndex = 5;
            // 
            // btnSetBoardID
            // 
            this.btnSetBoardID.Enabled = false;
            this.btnSetBoardID.Location = new System.Drawing.Point(336, 69);
            this.btnSetBoardID.Name = "btnSetBoardID";
            this.btnSetBoardID.Size = new System.Drawing.Size(75, 23);
            this.btnSetBoardID.TabIndex = 6;
            this.btnSetBoardID.Text = "Set";
            this.btnSetBoardID.UseVisualStyleBackColor = true;
            this.btnSetBoardID.Click += new System.EventHandler(this.btnSetBoardID_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 102);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(130, 99);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 22);
            this.txtDescription.TabIndex = 8;
            // 
            // btnSetDescription
            // 
            this.btnSetDescription.Location = new System.Drawing.Point(336, 98);
            this.btnSetDescription.Name = "btnSetDescription";
            this.btnSetDescription.Size = new System.Drawing.Size(75, 23);
            this.btnSetDescription.TabIndex = 9;
            this.btnSetDescription.Text = "Set";
            this.btnSetDescription.UseVisualStyleBackColor = true;
            this.btnSetDescription.Click += new System.EventHandler(this.btnSetDescription_Click);
            // 
            // lblWDTTimeout
            // 
            this.lblWDTTimeout.AutoSize = true;
            this.lblWDTTimeout.Location = new System.Drawing.Point(12, 131);
            this.lblWDTTimeout.Name = "lblWDTTimeout";
            this.lblWDTTimeout.TabIndex = 10;
            this.lblWDTTimeout.Text = "Watchdog timeout:";
            // 
            // numWDTTimeout
            // 
            this.numWDTTimeout.Location = new System.Drawing.Point(130, 128);
            this.numWDTTimeout.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.numWDTTimeout.Name = "numWDTTimeout";
            this.numWDTTimeout.Size = new System.Drawing.Size(200, 22);
            this.numWDTTimeout.TabIndex = 11;
            // 
            // btnSetWDTTimeout
            // 
            this.btnSetWDTTimeout.Location = new System.Drawing.Point(336, 127);
            this.btnSetWDTTimeout.Name = "btnSetWDTTimeout";
            this.btnSetWDTTimeout.Size = new System.Drawing.Size(75, 23);
            this.btnSetWDTTimeout.TabIndex = 12;
            this.btnSetWDTTimeout.Text = "Set";
            this.btnSetWDTTimeout.UseVisualStyleBackColor = true;
            this.btnSetWDTTimeout.Click += new System.EventHandler(this.btnSetWDTTimeout_Click);
            // 
            // btnLoadDefault
            // 
            this.btnLoadDefault.Location = new System.Drawing.Point(130, 164);
            this.btnLoadDefault.Name = "btnLoadDefault";
            this.btnLoadDefault.Size = new System.Drawing.Size(100, 23);
            this.btnLoadDefault.TabIndex = 13;
            this.btnLoadDefault.Text = "Load Default";
            this.btnLoadDefault.UseVisualStyleBackColor = true;
            this.btnLoadDefault.Click += new System.EventHandler(this.btnLoadDefault_Click);
            // 
            // DeviceInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.lblFwVer);
            this.Controls.Add(this.txtFwVer);
            this.Controls.Add(this.lblBoardID);
            this.Controls.Add(this.numBoardID);
            this.Controls.Add(this.btnSetBoardID);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnSetDescription);
            this.Controls.Add(this.lblWDTTimeout);
            this.Controls.Add(this.numWDTTimeout);
            this.Controls.Add(this.btnSetWDTTimeout);
            this.Controls.Add(this.btnLoadDefault);
            this.Name = "DeviceInfoPage";
            this.Size = new System.Drawing.Size(580, 415);
            ((System.ComponentModel.ISupportInitialize)(this.numBoardID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWDTTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lblFwVer;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.Label lblBoardID;
        private System.Windows.Forms.NumericUpDown numBoardID;
        private System.Windows.Forms.Button btnSetBoardID;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnSetDescription;
        private System.Windows.Forms.Label lblWDTTimeout;
        private System.Windows.Forms.NumericUpDown numWDTTimeout;
        private System.Windows.Forms.Button btnSetWDTTimeout;
        private System.Windows.Forms.Button btnLoadDefault;
    }
}
