namespace GUI
{
    partial class FrmFireFly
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grBxProbStatus = new System.Windows.Forms.GroupBox();
            this.lblProbStatus = new System.Windows.Forms.Label();
            this.btnResetCom = new System.Windows.Forms.Button();
            this.btnMetadata = new System.Windows.Forms.Button();
            this.chBxKeyboardLock = new System.Windows.Forms.CheckBox();
            this.pcBxBumbleBee = new System.Windows.Forms.PictureBox();
            this.grpBxBatteryVoltage = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTipProbeState = new System.Windows.Forms.ToolTip(this.components);
            this.ledBattery3 = new UserControls.LED();
            this.ledBattery2 = new UserControls.LED();
            this.ledBattery1 = new UserControls.LED();
            this.ledBattery0 = new UserControls.LED();
            this.transparentButton1 = new UserControls.TransparentButton();
            this.trBtnModeNeg = new UserControls.TransparentButton();
            this.ledProbStatus = new UserControls.LED();
            this.grBxProbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxBumbleBee)).BeginInit();
            this.grpBxBatteryVoltage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBxProbStatus
            // 
            this.grBxProbStatus.Controls.Add(this.lblProbStatus);
            this.grBxProbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grBxProbStatus.Location = new System.Drawing.Point(195, 11);
            this.grBxProbStatus.Name = "grBxProbStatus";
            this.grBxProbStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grBxProbStatus.Size = new System.Drawing.Size(136, 43);
            this.grBxProbStatus.TabIndex = 89;
            this.grBxProbStatus.TabStop = false;
            this.grBxProbStatus.Text = "Probe Status";
            this.toolTipProbeState.SetToolTip(this.grBxProbStatus, "This is Our Pobe Tooltip");
            // 
            // lblProbStatus
            // 
            this.lblProbStatus.AutoSize = true;
            this.lblProbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblProbStatus.Location = new System.Drawing.Point(6, 20);
            this.lblProbStatus.Name = "lblProbStatus";
            this.lblProbStatus.Size = new System.Drawing.Size(30, 15);
            this.lblProbStatus.TabIndex = 104;
            this.lblProbStatus.Text = "OFF";
            // 
            // btnResetCom
            // 
            this.btnResetCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetCom.Location = new System.Drawing.Point(22, 85);
            this.btnResetCom.Name = "btnResetCom";
            this.btnResetCom.Size = new System.Drawing.Size(97, 24);
            this.btnResetCom.TabIndex = 13;
            this.btnResetCom.Text = "Reset";
            this.btnResetCom.UseVisualStyleBackColor = true;
            this.btnResetCom.Click += new System.EventHandler(this.btnResetCom_Click);
            // 
            // btnMetadata
            // 
            this.btnMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMetadata.Location = new System.Drawing.Point(206, 354);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new System.Drawing.Size(118, 23);
            this.btnMetadata.TabIndex = 14;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // chBxKeyboardLock
            // 
            this.chBxKeyboardLock.AutoSize = true;
            this.chBxKeyboardLock.Location = new System.Drawing.Point(198, 314);
            this.chBxKeyboardLock.Name = "chBxKeyboardLock";
            this.chBxKeyboardLock.Size = new System.Drawing.Size(98, 17);
            this.chBxKeyboardLock.TabIndex = 10;
            this.chBxKeyboardLock.Text = "Keyboard Lock";
            this.chBxKeyboardLock.UseVisualStyleBackColor = true;
            this.chBxKeyboardLock.CheckedChanged += new System.EventHandler(this.chBxKeyboardLock_CheckedChanged);
            // 
            // pcBxBumbleBee
            // 
            this.pcBxBumbleBee.BackColor = System.Drawing.Color.LimeGreen;
            this.pcBxBumbleBee.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcBxBumbleBee.Image = global::GUI.Properties.Resources.pcBxFireFly;
            this.pcBxBumbleBee.Location = new System.Drawing.Point(0, 0);
            this.pcBxBumbleBee.Margin = new System.Windows.Forms.Padding(2);
            this.pcBxBumbleBee.MaximumSize = new System.Drawing.Size(184, 390);
            this.pcBxBumbleBee.MinimumSize = new System.Drawing.Size(184, 390);
            this.pcBxBumbleBee.Name = "pcBxBumbleBee";
            this.pcBxBumbleBee.Size = new System.Drawing.Size(184, 390);
            this.pcBxBumbleBee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcBxBumbleBee.TabIndex = 0;
            this.pcBxBumbleBee.TabStop = false;
            // 
            // grpBxBatteryVoltage
            // 
            this.grpBxBatteryVoltage.Controls.Add(this.label1);
            this.grpBxBatteryVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grpBxBatteryVoltage.Location = new System.Drawing.Point(195, 72);
            this.grpBxBatteryVoltage.Name = "grpBxBatteryVoltage";
            this.grpBxBatteryVoltage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpBxBatteryVoltage.Size = new System.Drawing.Size(136, 43);
            this.grpBxBatteryVoltage.TabIndex = 105;
            this.grpBxBatteryVoltage.TabStop = false;
            this.grpBxBatteryVoltage.Text = "Battery Voltage";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 104;
            this.label1.Text = "OFF";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnResetCom);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox1.Location = new System.Drawing.Point(195, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(136, 122);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Communication Status";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.MaximumSize = new System.Drawing.Size(120, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 15);
            this.label2.TabIndex = 104;
            this.label2.Text = "OFF";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox2.Location = new System.Drawing.Point(195, 256);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox2.Size = new System.Drawing.Size(136, 43);
            this.groupBox2.TabIndex = 114;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Propagation Delay";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 15);
            this.label3.TabIndex = 104;
            this.label3.Text = "OFF";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // toolTipProbeState
            // 
            this.toolTipProbeState.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipProbeStatus);
            // 
            // ledBattery3
            // 
            this.ledBattery3.Blink = false;
            this.ledBattery3.BorderColor = System.Drawing.Color.Black;
            this.ledBattery3.BorderWidth = 0F;
            this.ledBattery3.ColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ledBattery3.ColorOn = System.Drawing.Color.LimeGreen;
            this.ledBattery3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ledBattery3.Location = new System.Drawing.Point(124, 201);
            this.ledBattery3.Margin = new System.Windows.Forms.Padding(4);
            this.ledBattery3.MaximumSize = new System.Drawing.Size(15, 15);
            this.ledBattery3.MinimumSize = new System.Drawing.Size(15, 15);
            this.ledBattery3.Name = "ledBattery3";
            this.ledBattery3.On = true;
            this.ledBattery3.Padding = new System.Windows.Forms.Padding(1);
            this.ledBattery3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ledBattery3.Size = new System.Drawing.Size(15, 15);
            this.ledBattery3.TabIndex = 0;
            this.ledBattery3.TabStop = false;
            // 
            // ledBattery2
            // 
            this.ledBattery2.Blink = false;
            this.ledBattery2.BorderColor = System.Drawing.Color.Black;
            this.ledBattery2.BorderWidth = 0F;
            this.ledBattery2.ColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ledBattery2.ColorOn = System.Drawing.Color.LimeGreen;
            this.ledBattery2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ledBattery2.Location = new System.Drawing.Point(124, 221);
            this.ledBattery2.Margin = new System.Windows.Forms.Padding(4);
            this.ledBattery2.MaximumSize = new System.Drawing.Size(15, 15);
            this.ledBattery2.MinimumSize = new System.Drawing.Size(15, 15);
            this.ledBattery2.Name = "ledBattery2";
            this.ledBattery2.On = true;
            this.ledBattery2.Padding = new System.Windows.Forms.Padding(1);
            this.ledBattery2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ledBattery2.Size = new System.Drawing.Size(15, 15);
            this.ledBattery2.TabIndex = 1;
            this.ledBattery2.TabStop = false;
            // 
            // ledBattery1
            // 
            this.ledBattery1.Blink = false;
            this.ledBattery1.BorderColor = System.Drawing.Color.Black;
            this.ledBattery1.BorderWidth = 0F;
            this.ledBattery1.ColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ledBattery1.ColorOn = System.Drawing.Color.LimeGreen;
            this.ledBattery1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ledBattery1.Location = new System.Drawing.Point(124, 241);
            this.ledBattery1.Margin = new System.Windows.Forms.Padding(4);
            this.ledBattery1.MaximumSize = new System.Drawing.Size(15, 15);
            this.ledBattery1.MinimumSize = new System.Drawing.Size(15, 15);
            this.ledBattery1.Name = "ledBattery1";
            this.ledBattery1.On = true;
            this.ledBattery1.Padding = new System.Windows.Forms.Padding(1);
            this.ledBattery1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ledBattery1.Size = new System.Drawing.Size(15, 15);
            this.ledBattery1.TabIndex = 2;
            this.ledBattery1.TabStop = false;
            // 
            // ledBattery0
            // 
            this.ledBattery0.Blink = false;
            this.ledBattery0.BorderColor = System.Drawing.Color.Black;
            this.ledBattery0.BorderWidth = 0F;
            this.ledBattery0.ColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ledBattery0.ColorOn = System.Drawing.Color.LimeGreen;
            this.ledBattery0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ledBattery0.Location = new System.Drawing.Point(124, 261);
            this.ledBattery0.Margin = new System.Windows.Forms.Padding(4);
            this.ledBattery0.MaximumSize = new System.Drawing.Size(15, 15);
            this.ledBattery0.MinimumSize = new System.Drawing.Size(15, 15);
            this.ledBattery0.Name = "ledBattery0";
            this.ledBattery0.On = true;
            this.ledBattery0.Padding = new System.Windows.Forms.Padding(1);
            this.ledBattery0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ledBattery0.Size = new System.Drawing.Size(15, 15);
            this.ledBattery0.TabIndex = 3;
            this.ledBattery0.TabStop = false;
            // 
            // transparentButton1
            // 
            this.transparentButton1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.transparentButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transparentButton1.Location = new System.Drawing.Point(58, 299);
            this.transparentButton1.Margin = new System.Windows.Forms.Padding(4);
            this.transparentButton1.Name = "transparentButton1";
            this.transparentButton1.Size = new System.Drawing.Size(65, 38);
            this.transparentButton1.TabIndex = 109;
            this.transparentButton1.TabStop = false;
            this.transparentButton1.Click += new System.EventHandler(this.transparentButton1_Click);
            // 
            // trBtnModeNeg
            // 
            this.trBtnModeNeg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trBtnModeNeg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trBtnModeNeg.Location = new System.Drawing.Point(58, 128);
            this.trBtnModeNeg.Margin = new System.Windows.Forms.Padding(4);
            this.trBtnModeNeg.Name = "trBtnModeNeg";
            this.trBtnModeNeg.Size = new System.Drawing.Size(65, 43);
            this.trBtnModeNeg.TabIndex = 92;
            this.trBtnModeNeg.TabStop = false;
            this.trBtnModeNeg.Click += new System.EventHandler(this.trBtnModeNeg_Click);
            // 
            // ledProbStatus
            // 
            this.ledProbStatus.Blink = false;
            this.ledProbStatus.BorderColor = System.Drawing.Color.Black;
            this.ledProbStatus.BorderWidth = 0F;
            this.ledProbStatus.ColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ledProbStatus.ColorOn = System.Drawing.Color.LimeGreen;
            this.ledProbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ledProbStatus.Location = new System.Drawing.Point(124, 98);
            this.ledProbStatus.Margin = new System.Windows.Forms.Padding(4);
            this.ledProbStatus.Name = "ledProbStatus";
            this.ledProbStatus.On = true;
            this.ledProbStatus.Padding = new System.Windows.Forms.Padding(1);
            this.ledProbStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ledProbStatus.Size = new System.Drawing.Size(14, 15);
            this.ledProbStatus.TabIndex = 90;
            this.ledProbStatus.TabStop = false;
            // 
            // FrmFireFly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 389);
            this.ControlBox = false;
            this.Controls.Add(this.ledBattery3);
            this.Controls.Add(this.ledBattery2);
            this.Controls.Add(this.ledBattery1);
            this.Controls.Add(this.ledBattery0);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpBxBatteryVoltage);
            this.Controls.Add(this.transparentButton1);
            this.Controls.Add(this.chBxKeyboardLock);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.trBtnModeNeg);
            this.Controls.Add(this.ledProbStatus);
            this.Controls.Add(this.grBxProbStatus);
            this.Controls.Add(this.pcBxBumbleBee);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(100, 100);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(354, 428);
            this.MinimumSize = new System.Drawing.Size(354, 428);
            this.Name = "FrmFireFly";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmFireFly";
            this.Load += new System.EventHandler(this.FrmFireFly_Load);
            this.Shown += new System.EventHandler(this.FrmFireFly_Shown);
            this.grBxProbStatus.ResumeLayout(false);
            this.grBxProbStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxBumbleBee)).EndInit();
            this.grpBxBatteryVoltage.ResumeLayout(false);
            this.grpBxBatteryVoltage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pcBxBumbleBee;
        private System.Windows.Forms.GroupBox grBxProbStatus;
        private UserControls.LED ledProbStatus;
        private UserControls.TransparentButton trBtnModeNeg;
        private System.Windows.Forms.Button btnResetCom;
        private System.Windows.Forms.Button btnMetadata;
        private System.Windows.Forms.CheckBox chBxKeyboardLock;
        private UserControls.TransparentButton transparentButton1;
        private System.Windows.Forms.Label lblProbStatus;
        private System.Windows.Forms.GroupBox grpBxBatteryVoltage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTipProbeState;
        private UserControls.LED ledBattery0;
        private UserControls.LED ledBattery1;
        private UserControls.LED ledBattery2;
        private UserControls.LED ledBattery3;
    }
}
