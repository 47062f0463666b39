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
            this.pcBxFireFly = new System.Windows.Forms.PictureBox();
            this.grpBxBatteryVoltage = new System.Windows.Forms.GroupBox();
            this.lblBatteryVoltage = new System.Windows.Forms.Label();
            this.grpBxCommunicationStatus = new System.Windows.Forms.GroupBox();
            this.lblError = new System.Windows.Forms.Label();
            this.grpBxPropagationDelay = new System.Windows.Forms.GroupBox();
            this.lblPropagationDelay = new System.Windows.Forms.Label();
            this.toolTipProbeState = new System.Windows.Forms.ToolTip(this.components);
            this.ledBattery3 = new UserControls.LED();
            this.ledBattery2 = new UserControls.LED();
            this.ledBattery1 = new UserControls.LED();
            this.ledBattery0 = new UserControls.LED();
            this.trBtnPower = new UserControls.TransparentButton();
            this.trBtnAutoZero = new UserControls.TransparentButton();
            this.ledProbStatus = new UserControls.LED();
            this.grBxProbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxFireFly)).BeginInit();
            this.grpBxBatteryVoltage.SuspendLayout();
            this.grpBxCommunicationStatus.SuspendLayout();
            this.grpBxPropagationDelay.SuspendLayout();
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
            // pcBxFireFly
            // 
            this.pcBxFireFly.BackColor = System.Drawing.Color.LimeGreen;
            this.pcBxFireFly.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcBxFireFly.Image = global::GUI.Properties.Resources.pcBxFireFly;
            this.pcBxFireFly.Location = new System.Drawing.Point(0, 0);
            this.pcBxFireFly.Margin = new System.Windows.Forms.Padding(2);
            this.pcBxFireFly.MaximumSize = new System.Drawing.Size(184, 390);
            this.pcBxFireFly.MinimumSize = new System.Drawing.Size(184, 390);
            this.pcBxFireFly.Name = "pcBxFireFly";
            this.pcBxFireFly.Size = new System.Drawing.Size(184, 390);
            this.pcBxFireFly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcBxFireFly.TabIndex = 0;
            this.pcBxFireFly.TabStop = false;
            // 
            // grpBxBatteryVoltage
            // 
            this.grpBxBatteryVoltage.Controls.Add(this.lblBatteryVoltage);
            this.grpBxBatteryVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grpBxBatteryVoltage.Location = new System.Drawing.Point(195, 72);
            this.grpBxBatteryVoltage.Name = "grpBxBatteryVoltage";
            this.grpBxBatteryVoltage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpBxBatteryVoltage.Size = new System.Drawing.Size(136, 43);
            this.grpBxBatteryVoltage.TabIndex = 105;
            this.grpBxBatteryVoltage.TabStop = false;
            this.grpBxBatteryVoltage.Text = "Battery Voltage";
            // 
            // lblBatteryVoltage
            // 
            this.lblBatteryVoltage.AutoSize = true;
            this.lblBatteryVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBatteryVoltage.Location = new System.Drawing.Point(6, 20);
            this.lblBatteryVoltage.Name = "lblBatteryVoltage";
            this.lblBatteryVoltage.Size = new System.Drawing.Size(30, 15);
            this.lblBatteryVoltage.TabIndex = 104;
            this.lblBatteryVoltage.Text = "OFF";
            // 
            // grpBxCommunicationStatus
            // 
            this.grpBxCommunicationStatus.Controls.Add(this.lblError);
            this.grpBxCommunicationStatus.Controls.Add(this.btnResetCom);
            this.grpBxCommunicationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grpBxCommunicationStatus.Location = new System.Drawing.Point(195, 128);
            this.grpBxCommunicationStatus.Name = "grpBxCommunicationStatus";
            this.grpBxCommunicationStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpBxCommunicationStatus.Size = new System.Drawing.Size(136, 122);
            this.grpBxCommunicationStatus.TabIndex = 106;
            this.grpBxCommunicationStatus.TabStop = false;
            this.grpBxCommunicationStatus.Text = "Communication Status";
            this.grpBxCommunicationStatus.Enter += new System.EventHandler(this.grpBxCommunicationStatus_Enter);
            // 
            // lblError
            // 
            this.lblError.AutoEllipsis = true;
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblError.Location = new System.Drawing.Point(6, 37);
            this.lblError.MaximumSize = new System.Drawing.Size(120, 50);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(30, 15);
            this.lblError.TabIndex = 104;
            this.lblError.Text = "OFF";
            // 
            // grpBxPropagationDelay
            // 
            this.grpBxPropagationDelay.Controls.Add(this.lblPropagationDelay);
            this.grpBxPropagationDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grpBxPropagationDelay.Location = new System.Drawing.Point(195, 256);
            this.grpBxPropagationDelay.Name = "grpBxPropagationDelay";
            this.grpBxPropagationDelay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpBxPropagationDelay.Size = new System.Drawing.Size(136, 43);
            this.grpBxPropagationDelay.TabIndex = 114;
            this.grpBxPropagationDelay.TabStop = false;
            this.grpBxPropagationDelay.Text = "Propagation Delay";
            // 
            // lblPropagationDelay
            // 
            this.lblPropagationDelay.AutoSize = true;
            this.lblPropagationDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPropagationDelay.Location = new System.Drawing.Point(6, 20);
            this.lblPropagationDelay.Name = "lblPropagationDelay";
            this.lblPropagationDelay.Size = new System.Drawing.Size(30, 15);
            this.lblPropagationDelay.TabIndex = 104;
            this.lblPropagationDelay.Text = "OFF";
            this.lblPropagationDelay.Click += new System.EventHandler(this.lblPropagationDelay_Click);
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
            // trBtnPower
            // 
            this.trBtnPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trBtnPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trBtnPower.Location = new System.Drawing.Point(58, 299);
            this.trBtnPower.Margin = new System.Windows.Forms.Padding(4);
            this.trBtnPower.Name = "trBtnPower";
            this.trBtnPower.Size = new System.Drawing.Size(65, 38);
            this.trBtnPower.TabIndex = 109;
            this.trBtnPower.TabStop = false;
            this.trBtnPower.Click += new System.EventHandler(this.trBtnPower_Click);
            // 
            // trBtnAutoZero
            // 
            this.trBtnAutoZero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trBtnAutoZero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trBtnAutoZero.Location = new System.Drawing.Point(58, 128);
            this.trBtnAutoZero.Margin = new System.Windows.Forms.Padding(4);
            this.trBtnAutoZero.Name = "trBtnAutoZero";
            this.trBtnAutoZero.Size = new System.Drawing.Size(65, 43);
            this.trBtnAutoZero.TabIndex = 92;
            this.trBtnAutoZero.TabStop = false;
            this.trBtnAutoZero.Click += new System.EventHandler(this.trBtnAutoZero_Click);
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
            this.Controls.Add(this.grpBxPropagationDelay);
            this.Controls.Add(this.grpBxCommunicationStatus);
            this.Controls.Add(this.grpBxBatteryVoltage);
            this.Controls.Add(this.trBtnPower);
            this.Controls.Add(this.chBxKeyboardLock);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.trBtnAutoZero);
            this.Controls.Add(this.ledProbStatus);
            this.Controls.Add(this.grBxProbStatus);
            this.Controls.Add(this.pcBxFireFly);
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
            ((System.ComponentModel.ISupportInitialize)(this.pcBxFireFly)).EndInit();
            this.grpBxBatteryVoltage.ResumeLayout(false);
            this.grpBxBatteryVoltage.PerformLayout();
            this.grpBxCommunicationStatus.ResumeLayout(false);
            this.grpBxCommunicationStatus.PerformLayout();
            this.grpBxPropagationDelay.ResumeLayout(false);
            this.grpBxPropagationDelay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pcBxFireFly;
        private System.Windows.Forms.GroupBox grBxProbStatus;
        private UserControls.LED ledProbStatus;
        private UserControls.TransparentButton trBtnAutoZero;
        private System.Windows.Forms.Button btnResetCom;
        private System.Windows.Forms.Button btnMetadata;
        private System.Windows.Forms.CheckBox chBxKeyboardLock;
        private UserControls.TransparentButton trBtnPower;
        private System.Windows.Forms.Label lblProbStatus;
        private System.Windows.Forms.GroupBox grpBxBatteryVoltage;
        private System.Windows.Forms.GroupBox grpBxCommunicationStatus;
        private System.Windows.Forms.GroupBox grpBxPropagationDelay;
        private System.Windows.Forms.Label lblPropagationDelay;
        private System.Windows.Forms.Label lblBatteryVoltage;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.ToolTip toolTipProbeState;
        private UserControls.LED ledBattery0;
        private UserControls.LED ledBattery1;
        private UserControls.LED ledBattery2;
        private UserControls.LED ledBattery3;
    }
}
