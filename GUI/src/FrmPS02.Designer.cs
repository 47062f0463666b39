namespace GUI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;

    partial class FrmPS02
    {
        /// <summary>
        /// Picture of the power supply.
        /// </summary>
        private PictureBox pcBxPowerSupply02;

        /// <summary>
        /// Clickable buttons to control the LEDs (and the corresponding probes).
        /// </summary>
        private Button btnOpenBumbleBee1;
        private Button btnOpenBumbleBee3;

        /// <summary>
        /// Button arrays needed for the control via shortcut.
        /// </summary>
        private Button[] _deviceButton = new Button[2];

        /// <summary>
        /// Array of LEDs.
        /// </summary>
        private LED[] _led = new LED[2];

        /// <summary>
        /// Display of LEDs.
        /// </summary>
        private LED ledDevice1;
        private LED ledDevice3;

        /// <summary>
        /// Button to open another PS-02 metadata frame or to close it,
        /// if it is already open.
        /// </summary>
        private Button btnMetadata;

        /// <summary>
        /// Button to close PS-02
        /// </summary>
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Hidden button to scan for probes.
        /// </summary>
        private System.Windows.Forms.Button btnScan;

        /// <summary>
        /// Hidden group of the supply voltages.
        /// </summary>
        private System.Windows.Forms.GroupBox grpVoltages;

        /// <summary>
        /// Label to display the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblValueDigitalSupply5V;

        /// <summary>
        /// Label to display the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblValueAnalogSupplyNeg9V;

        /// <summary>
        /// Label to display the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblValueAnalogSupplyPos9V;

        /// <summary>
        /// Unit of the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblVoltAnalogSupplyNeg9V;

        /// <summary>
        /// Unit of the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblVoltAnalogSupplyPos9V;

        /// <summary>
        /// Unit of the voltage not used here.
        /// </summary>
        private System.Windows.Forms.Label lblVoltDigitalSupply5V;

        /// <summary>
        /// Label of value not used here.
        /// </summary>
        private System.Windows.Forms.Label lblAnalogSupplyNeg9V;

        /// <summary>
        /// Label of value.
        /// </summary>
        private System.Windows.Forms.Label lblAnalogSupplyPos9V;

        /// <summary>
        /// Label of value not used here.
        /// </summary>
        private System.Windows.Forms.Label lblDigitalSupply5V;

        private IProbe[] _iProbes = new IProbe[2];

        /// <summary>
        /// Erzeugt den Fenstercode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GUI.FrmPS02));
            this.pcBxPowerSupply02 = new System.Windows.Forms.PictureBox();
            this.btnOpenBumbleBee1 = new System.Windows.Forms.Button();
            this.btnOpenBumbleBee3 = new System.Windows.Forms.Button();
            this.ledDevice3 = new global::UserControls.LED();
            this.ledDevice1 = new global::UserControls.LED();
            this.btnMetadata = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.grpVoltages = new System.Windows.Forms.GroupBox();
            this.lblValueDigitalSupply5V = new System.Windows.Forms.Label();
            this.lblValueAnalogSupplyNeg9V = new System.Windows.Forms.Label();
            this.lblValueAnalogSupplyPos9V = new System.Windows.Forms.Label();
            this.lblVoltAnalogSupplyNeg9V = new System.Windows.Forms.Label();
            this.lblVoltAnalogSupplyPos9V = new System.Windows.Forms.Label();
            this.lblVoltDigitalSupply5V = new System.Windows.Forms.Label();
            this.lblAnalogSupplyNeg9V = new System.Windows.Forms.Label();
            this.lblAnalogSupplyPos9V = new System.Windows.Forms.Label();
            this.lblDigitalSupply5V = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxPowerSupply02)).BeginInit();
            this.grpVoltages.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcBxPowerSupply02
            // 
            this.pcBxPowerSupply02.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcBxPowerSupply02.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pcBxPowerSupply02.Image")));
            this.pcBxPowerSupply02.Location = new System.Drawing.Point(0, 0);
            this.pcBxPowerSupply02.Margin = new System.Windows.Forms.Padding(0);
            this.pcBxPowerSupply02.MaximumSize = new System.Drawing.Size(176, 374);
            this.pcBxPowerSupply02.MinimumSize = new System.Drawing.Size(176, 374);
            this.pcBxPowerSupply02.Name = "pcBxPowerSupply02";
            this.pcBxPowerSupply02.Size = new System.Drawing.Size(176, 374);
            this.pcBxPowerSupply02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcBxPowerSupply02.TabIndex = 0;
            this.pcBxPowerSupply02.TabStop = false;
            // 
            // btnOpenBumleBee1/3
            // 
            this.btnOpenBumbleBee1.BackColor = System.Drawing.Color.White;
            this.btnOpenBumbleBee1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenBumbleBee1.Location = new System.Drawing.Point(223, 71);
            this.btnOpenBumbleBee1.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenBumbleBee1.Name = "btnOpenBumbleBee1";
            this.btnOpenBumbleBee1.Size = new System.Drawing.Size(99, 33);
            this.btnOpenBumbleBee1.TabIndex = 1;
            this.btnOpenBumbleBee1.Text = "No Device";
            this.btnOpenBumbleBee1.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee1.Click += new System.EventHandler(this.btnOpenBumbleBee1_Click);
            this.btnOpenBumbleBee3.BackColor = System.Drawing.Color.White;
            this.btnOpenBumbleBee3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenBumbleBee3.Location = new System.Drawing.Point(223, 151);
            this.btnOpenBumbleBee3.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenBumbleBee3.Name = "btnOpenBumbleBee3";
            this.btnOpenBumbleBee3.Size = new System.Drawing.Size(99, 33);
            this.btnOpenBumbleBee3.TabIndex = 2;
            this.btnOpenBumbleBee3.Text = "No Device";
            this.btnOpenBumbleBee3.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee3.Click += new System.EventHandler(this.btnOpenBumbleBee3_Click);
            // 
            // ledDevice3
            // 
            this.ledDevice3.Blink = false;
            this.ledDevice3.BorderColor = System.Drawing.Color.Black;
            this.ledDevice3.BorderWidth = 1F;
            this.ledDevice3.ColorOff = System.Drawing.Color.DarkGray;
            this.ledDevice3.ColorOn = System.Drawing.Color.Black;
            this.ledDevice3.Location = new System.Drawing.Point(188, 158);
            this.ledDevice3.Margin = new System.Windows.Forms.Padding(5);
            this.ledDevice3.Name = "ledDevice3";
            this.ledDevice3.On = false;
            this.ledDevice3.Size = new System.Drawing.Size(20, 18);
            this.ledDevice3.TabIndex = 18;
            this.ledDevice3.TabStop = false;
            // 
            // ledDevice1
            // 
            this.ledDevice1.Blink = false;
            this.ledDevice1.BorderColor = System.Drawing.Color.Black;
            this.ledDevice1.BorderWidth = 1F;
            this.ledDevice1.ColorOff = System.Drawing.Color.DarkGray;
            this.ledDevice1.ColorOn = System.Drawing.Color.Black;
            this.ledDevice1.Location = new System.Drawing.Point(188, 79);
            this.ledDevice1.Margin = new System.Windows.Forms.Padding(5);
            this.ledDevice1.Name = "ledDevice1";
            this.ledDevice1.On = false;
            this.ledDevice1.Size = new System.Drawing.Size(20, 18);
            this.ledDevice1.TabIndex = 17;
            this.ledDevice1.TabStop = false;
            // 
            // btnMetadata
            // 
            this.btnMetadata.Location = new System.Drawing.Point(223, 330);
            this.btnMetadata.Margin = new System.Windows.Forms.Padding(4);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new System.Drawing.Size(99, 28);
            this.btnMetadata.TabIndex = 3;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(221, 294);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(221, 258);
            this.btnScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(100, 28);
            this.btnScan.TabIndex = 20;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Visible = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // grpVoltages
            // 
            this.grpVoltages.Controls.Add(this.lblValueDigitalSupply5V);
            this.grpVoltages.Controls.Add(this.lblValueAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblValueAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblVoltAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblVoltAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblVoltDigitalSupply5V);
            this.grpVoltages.Controls.Add(this.lblAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblDigitalSupply5V);
            this.grpVoltages.Location = new System.Drawing.Point(188, 366);
            this.grpVoltages.Margin = new System.Windows.Forms.Padding(4);
            this.grpVoltages.Name = "grpVoltages";
            this.grpVoltages.Padding = new System.Windows.Forms.Padding(4);
            this.grpVoltages.Size = new System.Drawing.Size(133, 81);
            this.grpVoltages.TabIndex = 35;
            this.grpVoltages.TabStop = false;
            this.grpVoltages.Text = "Supply voltages";
            this.grpVoltages.Visible = false;
            // 
            // lblValueDigitalSupply5V
            // 
            this.lblValueDigitalSupply5V.AutoSize = true;
            this.lblValueDigitalSupply5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueDigitalSupply5V.Location = new System.Drawing.Point(57, 26);
            this.lblValueDigitalSupply5V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblValueDigitalSupply5V.Name = "lblValueDigitalSupply5V";
            this.lblValueDigitalSupply5V.Size = new System.Drawing.Size(13, 17);
            this.lblValueDigitalSupply5V.TabIndex = 41;
            this.lblValueDigitalSupply5V.Text = "-";
            // 
            // lblValueAnalogSupplyNeg9V
            // 
            this.lblValueAnalogSupplyNeg9V.AutoSize = true;
            this.lblValueAnalogSupplyNeg9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueAnalogSupplyNeg9V.Location = new System.Drawing.Point(57, 58);
            this.lblValueAnalogSupplyNeg9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblValueAnalogSupplyNeg9V.Name = "lblValueAnalogSupplyNeg9V";
            this.lblValueAnalogSupplyNeg9V.Size = new System.Drawing.Size(13, 17);
            this.lblValueAnalogSupplyNeg9V.TabIndex = 40;
            this.lblValueAnalogSupplyNeg9V.Text = "-";
            // 
            // lblValueAnalogSupplyPos9V
            // 
            this.lblValueAnalogSupplyPos9V.AutoSize = true;
            this.lblValueAnalogSupplyPos9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueAnalogSupplyPos9V.Location = new System.Drawing.Point(57, 42);
            this.lblValueAnalogSupplyPos9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblValueAnalogSupplyPos9V.Name = "lblValueAnalogSupplyPos9V";
            this.lblValueAnalogSupplyPos9V.Size = new System.Drawing.Size(13, 17);
            this.lblValueAnalogSupplyPos9V.TabIndex = 39;
            this.lblValueAnalogSupplyPos9V.Text = "-";
            // 
            // lblVoltAnalogSupplyNeg9V
            // 
            this.lblVoltAnalogSupplyNeg9V.AutoSize = true;
            this.lblVoltAnalogSupplyNeg9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltAnalogSupplyNeg9V.Location = new System.Drawing.Point(96, 42);
            this.lblVoltAnalogSupplyNeg9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblVoltAnalogSupplyNeg9V.Name = "lblVoltAnalogSupplyNeg9V";
            this.lblVoltAnalogSupplyNeg9V.Size = new System.Drawing.Size(17, 17);
            this.lblVoltAnalogSupplyNeg9V.TabIndex = 38;
            this.lblVoltAnalogSupplyNeg9V.Text = "V";
            // 
            // lblVoltAnalogSupplyPos9V
            // 
            this.lblVoltAnalogSupplyPos9V.AutoSize = true;
            this.lblVoltAnalogSupplyPos9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltAnalogSupplyPos9V.Location = new System.Drawing.Point(96, 58);
            this.lblVoltAnalogSupplyPos9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblVoltAnalogSupplyPos9V.Name = "lblVoltAnalogSupplyPos9V";
            this.lblVoltAnalogSupplyPos9V.Size = new System.Drawing.Size(17, 17);
            this.lblVoltAnalogSupplyPos9V.TabIndex = 37;
            this.lblVoltAnalogSupplyPos9V.Text = "V";
            // 
            // lblVoltDigitalSupply5V
            // 
            this.lblVoltDigitalSupply5V.AutoSize = true;
            this.lblVoltDigitalSupply5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltDigitalSupply5V.Location = new System.Drawing.Point(96, 26);
            this.lblVoltDigitalSupply5V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblVoltDigitalSupply5V.Name = "lblVoltDigitalSupply5V";
            this.lblVoltDigitalSupply5V.Size = new System.Drawing.Size(17, 17);
            this.lblVoltDigitalSupply5V.TabIndex = 36;
            this.lblVoltDigitalSupply5V.Text = "V";
            // 
            // lblAnalogSupplyNeg9V
            // 
            this.lblAnalogSupplyNeg9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalogSupplyNeg9V.Location = new System.Drawing.Point(9, 58);
            this.lblAnalogSupplyNeg9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAnalogSupplyNeg9V.Name = "lblAnalogSupplyNeg9V";
            this.lblAnalogSupplyNeg9V.Size = new System.Drawing.Size(45, 20);
            this.lblAnalogSupplyNeg9V.TabIndex = 35;
            this.lblAnalogSupplyNeg9V.Text = "-9V:";
            this.lblAnalogSupplyNeg9V.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAnalogSupplyPos9V
            // 
            this.lblAnalogSupplyPos9V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalogSupplyPos9V.Location = new System.Drawing.Point(9, 42);
            this.lblAnalogSupplyPos9V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAnalogSupplyPos9V.Name = "lblAnalogSupplyPos9V";
            this.lblAnalogSupplyPos9V.Size = new System.Drawing.Size(45, 23);
            this.lblAnalogSupplyPos9V.TabIndex = 34;
            this.lblAnalogSupplyPos9V.Text = "+9V:";
            this.lblAnalogSupplyPos9V.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDigitalSupply5V
            // 
            this.lblDigitalSupply5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigitalSupply5V.Location = new System.Drawing.Point(9, 26);
            this.lblDigitalSupply5V.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblDigitalSupply5V.Name = "lblDigitalSupply5V";
            this.lblDigitalSupply5V.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDigitalSupply5V.Size = new System.Drawing.Size(45, 16);
            this.lblDigitalSupply5V.TabIndex = 33;
            this.lblDigitalSupply5V.Text = "5V:";
            this.lblDigitalSupply5V.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FrmPS02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 363);
            this.ControlBox = false;
            this.Controls.Add(this.grpVoltages);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.ledDevice3);
            this.Controls.Add(this.ledDevice1);
            this.Controls.Add(this.btnOpenBumbleBee3);
            this.Controls.Add(this.btnOpenBumbleBee1);
            this.Controls.Add(this.pcBxPowerSupply02);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(341, 410);
            this.MinimumSize = new System.Drawing.Size(341, 410);
            this.Name = "FrmPS02";
            this.ShowIcon = false;
            this.Text = "Power Supply 02";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPS02_FormClosing);
            this.Load += new System.EventHandler(this.FrmPS02_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcBxPowerSupply02)).EndInit();
            this.grpVoltages.ResumeLayout(false);
            this.grpVoltages.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
