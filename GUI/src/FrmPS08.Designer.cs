namespace GUI
{
	partial class FrmPS08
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
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPS08));
			this.pcBxPowerSupply03 = new System.Windows.Forms.PictureBox();
			this.btnOpenBumbleBee1 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee2 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee3 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee4 = new System.Windows.Forms.Button();
            this.ledDevice1 = new UserControls.LED();
            this.ledDevice2 = new UserControls.LED();
			this.ledDevice3 = new UserControls.LED();
			this.ledDevice4 = new UserControls.LED();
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
			this.ledDevice8 = new UserControls.LED();
			this.ledDevice7 = new UserControls.LED();
			this.ledDevice6 = new UserControls.LED();
			this.ledDevice5 = new UserControls.LED();
			this.btnOpenBumbleBee8 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee7 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee6 = new System.Windows.Forms.Button();
			this.btnOpenBumbleBee5 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pcBxPowerSupply03)).BeginInit();
			this.grpVoltages.SuspendLayout();
			this.SuspendLayout();
			// 
			// pcBxPowerSupply03
			// 
			this.pcBxPowerSupply03.Dock = System.Windows.Forms.DockStyle.Left;
			this.pcBxPowerSupply03.Image = ((System.Drawing.Image)(resources.GetObject("pcBxPowerSupply03.Image")));
			this.pcBxPowerSupply03.Location = new System.Drawing.Point(0, 0);
			this.pcBxPowerSupply03.Margin = new System.Windows.Forms.Padding(0);
			this.pcBxPowerSupply03.MaximumSize = new System.Drawing.Size(176, 374);
			this.pcBxPowerSupply03.MinimumSize = new System.Drawing.Size(176, 374);
			this.pcBxPowerSupply03.Name = "pcBxPowerSupply03";
			this.pcBxPowerSupply03.Size = new System.Drawing.Size(176, 374);
			this.pcBxPowerSupply03.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pcBxPowerSupply03.TabIndex = 0;
			this.pcBxPowerSupply03.TabStop = false;
			// 
			// btnOpenBumbleBee1
			// 
			this.btnOpenBumbleBee1.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee1.Location = new System.Drawing.Point(223, 74);
			this.btnOpenBumbleBee1.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee1.Name = "btnOpenBumbleBee1";
			this.btnOpenBumbleBee1.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee1.TabIndex = 1;
			this.btnOpenBumbleBee1.TabStop = false;
			this.btnOpenBumbleBee1.Text = "No Device";
			this.btnOpenBumbleBee1.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee1.Click += new System.EventHandler(this.btnOpenBumbleBee1_Click);
			// 
			// btnOpenBumbleBee2
			// 
			this.btnOpenBumbleBee2.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee2.Location = new System.Drawing.Point(223, 113);
			this.btnOpenBumbleBee2.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee2.Name = "btnOpenBumbleBee2";
			this.btnOpenBumbleBee2.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee2.TabIndex = 2;
			this.btnOpenBumbleBee2.TabStop = false;
			this.btnOpenBumbleBee2.Text = "No Device";
			this.btnOpenBumbleBee2.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee2.Click += new System.EventHandler(this.btnOpenBumbleBee2_Click);
			// 
			// btnOpenBumbleBee3
			// 
			this.btnOpenBumbleBee3.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee3.Location = new System.Drawing.Point(223, 154);
			this.btnOpenBumbleBee3.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee3.Name = "btnOpenBumbleBee3";
			this.btnOpenBumbleBee3.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee3.TabIndex = 3;
			this.btnOpenBumbleBee3.TabStop = false;
			this.btnOpenBumbleBee3.Text = "No Device";
			this.btnOpenBumbleBee3.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee3.Click += new System.EventHandler(this.btnOpenBumbleBee3_Click);
			// 
			// btnOpenBumbleBee4
			// 
			this.btnOpenBumbleBee4.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee4.Location = new System.Drawing.Point(223, 193);
			this.btnOpenBumbleBee4.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee4.Name = "btnOpenBumbleBee4";
			this.btnOpenBumbleBee4.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee4.TabIndex = 4;
			this.btnOpenBumbleBee4.TabStop = false;
			this.btnOpenBumbleBee4.Text = "No Device";
			this.btnOpenBumbleBee4.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee4.Click += new System.EventHandler(this.btnOpenBumbleBee4_Click);
			// 
			// ledDevice1
			// 
			this.ledDevice1.Blink = false;
			this.ledDevice1.BorderColor = System.Drawing.Color.Black;
			this.ledDevice1.BorderWidth = 1F;
			this.ledDevice1.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice1.ColorOn = System.Drawing.Color.Black;
			this.ledDevice1.Location = new System.Drawing.Point(188, 81);
			this.ledDevice1.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice1.Name = "ledDevice1";
			this.ledDevice1.On = false;
			this.ledDevice1.Size = new System.Drawing.Size(20, 18);
			this.ledDevice1.TabIndex = 15;
			this.ledDevice1.TabStop = false;
			// 
			// ledDevice2
			// 
			this.ledDevice2.Blink = false;
			this.ledDevice2.BorderColor = System.Drawing.Color.Black;
			this.ledDevice2.BorderWidth = 1F;
			this.ledDevice2.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice2.ColorOn = System.Drawing.Color.Black;
			this.ledDevice2.Location = new System.Drawing.Point(188, 121);
			this.ledDevice2.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice2.Name = "ledDevice2";
			this.ledDevice2.On = false;
			this.ledDevice2.Size = new System.Drawing.Size(20, 18);
			this.ledDevice2.TabIndex = 16;
			this.ledDevice2.TabStop = false;
			// 
			// ledDevice3
			// 
			this.ledDevice3.Blink = false;
			this.ledDevice3.BorderColor = System.Drawing.Color.Black;
			this.ledDevice3.BorderWidth = 1F;
			this.ledDevice3.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice3.ColorOn = System.Drawing.Color.Black;
			this.ledDevice3.Location = new System.Drawing.Point(188, 160);
			this.ledDevice3.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice3.Name = "ledDevice3";
			this.ledDevice3.On = false;
			this.ledDevice3.Size = new System.Drawing.Size(20, 18);
			this.ledDevice3.TabIndex = 17;
			this.ledDevice3.TabStop = false;
			// 
			// ledDevice4
			// 
			this.ledDevice4.Blink = false;
			this.ledDevice4.BorderColor = System.Drawing.Color.Black;
			this.ledDevice4.BorderWidth = 1F;
			this.ledDevice4.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice4.ColorOn = System.Drawing.Color.Black;
			this.ledDevice4.Location = new System.Drawing.Point(188, 201);
			this.ledDevice4.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice4.Name = "ledDevice4";
			this.ledDevice4.On = false;
			this.ledDevice4.Size = new System.Drawing.Size(20, 18);
			this.ledDevice4.TabIndex = 18;
			this.ledDevice4.TabStop = false;
			// 
			// btnMetadata
			// 
			this.btnMetadata.Location = new System.Drawing.Point(223, 330);
			this.btnMetadata.Margin = new System.Windows.Forms.Padding(4);
			this.btnMetadata.Name = "btnMetadata";
			this.btnMetadata.Size = new System.Drawing.Size(99, 28);
			this.btnMetadata.TabIndex = 5;
			this.btnMetadata.TabStop = false;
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
			this.grpVoltages.TabIndex = 34;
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
			// ledDevice8
			// 
			this.ledDevice8.Blink = false;
			this.ledDevice8.BorderColor = System.Drawing.Color.Black;
			this.ledDevice8.BorderWidth = 1F;
			this.ledDevice8.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice8.ColorOn = System.Drawing.Color.Black;
			this.ledDevice8.Location = new System.Drawing.Point(334, 201);
			this.ledDevice8.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice8.Name = "ledDevice8";
			this.ledDevice8.On = false;
			this.ledDevice8.Size = new System.Drawing.Size(20, 18);
			this.ledDevice8.TabIndex = 42;
			this.ledDevice8.TabStop = false;
			// 
			// ledDevice7
			// 
			this.ledDevice7.Blink = false;
			this.ledDevice7.BorderColor = System.Drawing.Color.Black;
			this.ledDevice7.BorderWidth = 1F;
			this.ledDevice7.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice7.ColorOn = System.Drawing.Color.Black;
			this.ledDevice7.Location = new System.Drawing.Point(334, 160);
			this.ledDevice7.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice7.Name = "ledDevice7";
			this.ledDevice7.On = false;
			this.ledDevice7.Size = new System.Drawing.Size(20, 18);
			this.ledDevice7.TabIndex = 41;
			this.ledDevice7.TabStop = false;
			// 
			// ledDevice6
			// 
			this.ledDevice6.Blink = false;
			this.ledDevice6.BorderColor = System.Drawing.Color.Black;
			this.ledDevice6.BorderWidth = 1F;
			this.ledDevice6.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice6.ColorOn = System.Drawing.Color.Black;
			this.ledDevice6.Location = new System.Drawing.Point(334, 121);
			this.ledDevice6.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice6.Name = "ledDevice6";
			this.ledDevice6.On = false;
			this.ledDevice6.Size = new System.Drawing.Size(20, 18);
			this.ledDevice6.TabIndex = 40;
			this.ledDevice6.TabStop = false;
			// 
			// ledDevice5
			// 
			this.ledDevice5.Blink = false;
			this.ledDevice5.BorderColor = System.Drawing.Color.Black;
			this.ledDevice5.BorderWidth = 1F;
			this.ledDevice5.ColorOff = System.Drawing.Color.DarkGray;
			this.ledDevice5.ColorOn = System.Drawing.Color.Black;
			this.ledDevice5.Location = new System.Drawing.Point(334, 81);
			this.ledDevice5.Margin = new System.Windows.Forms.Padding(5);
			this.ledDevice5.Name = "ledDevice5";
			this.ledDevice5.On = false;
			this.ledDevice5.Size = new System.Drawing.Size(20, 18);
			this.ledDevice5.TabIndex = 39;
			this.ledDevice5.TabStop = false;
			// 
			// btnOpenBumbleBee8
			// 
			this.btnOpenBumbleBee8.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee8.Location = new System.Drawing.Point(369, 193);
			this.btnOpenBumbleBee8.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee8.Name = "btnOpenBumbleBee8";
			this.btnOpenBumbleBee8.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee8.TabIndex = 38;
			this.btnOpenBumbleBee8.TabStop = false;
			this.btnOpenBumbleBee8.Text = "No Device";
			this.btnOpenBumbleBee8.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee8.Click += new System.EventHandler(this.btnOpenBumbleBee8_Click);
			// 
			// btnOpenBumbleBee7
			// 
			this.btnOpenBumbleBee7.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee7.Location = new System.Drawing.Point(369, 154);
			this.btnOpenBumbleBee7.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee7.Name = "btnOpenBumbleBee7";
			this.btnOpenBumbleBee7.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee7.TabIndex = 37;
			this.btnOpenBumbleBee7.TabStop = false;
			this.btnOpenBumbleBee7.Text = "No Device";
			this.btnOpenBumbleBee7.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee7.Click += new System.EventHandler(this.btnOpenBumbleBee7_Click);
			// 
			// btnOpenBumbleBee6
			// 
			this.btnOpenBumbleBee6.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee6.Location = new System.Drawing.Point(369, 113);
			this.btnOpenBumbleBee6.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee6.Name = "btnOpenBumbleBee6";
			this.btnOpenBumbleBee6.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee6.TabIndex = 36;
			this.btnOpenBumbleBee6.TabStop = false;
			this.btnOpenBumbleBee6.Text = "No Device";
			this.btnOpenBumbleBee6.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee6.Click += new System.EventHandler(this.btnOpenBumbleBee6_Click);
			// 
			// btnOpenBumbleBee5
			// 
			this.btnOpenBumbleBee5.BackColor = System.Drawing.Color.White;
			this.btnOpenBumbleBee5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenBumbleBee5.Location = new System.Drawing.Point(369, 74);
			this.btnOpenBumbleBee5.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenBumbleBee5.Name = "btnOpenBumbleBee5";
			this.btnOpenBumbleBee5.Size = new System.Drawing.Size(99, 33);
			this.btnOpenBumbleBee5.TabIndex = 35;
			this.btnOpenBumbleBee5.TabStop = false;
			this.btnOpenBumbleBee5.Text = "No Device";
			this.btnOpenBumbleBee5.UseVisualStyleBackColor = false;
			this.btnOpenBumbleBee5.Click += new System.EventHandler(this.btnOpenBumbleBee5_Click);
			// 
			// FrmPS08
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(482, 363);
			this.ControlBox = false;
			this.Controls.Add(this.ledDevice8);
			this.Controls.Add(this.ledDevice7);
			this.Controls.Add(this.ledDevice6);
			this.Controls.Add(this.ledDevice5);
			this.Controls.Add(this.btnOpenBumbleBee8);
			this.Controls.Add(this.btnOpenBumbleBee7);
			this.Controls.Add(this.btnOpenBumbleBee6);
			this.Controls.Add(this.btnOpenBumbleBee5);
			this.Controls.Add(this.grpVoltages);
			this.Controls.Add(this.btnScan);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnMetadata);
			this.Controls.Add(this.ledDevice4);
			this.Controls.Add(this.ledDevice3);
			this.Controls.Add(this.ledDevice2);
			this.Controls.Add(this.ledDevice1);
			this.Controls.Add(this.btnOpenBumbleBee4);
			this.Controls.Add(this.btnOpenBumbleBee3);
			this.Controls.Add(this.btnOpenBumbleBee2);
			this.Controls.Add(this.btnOpenBumbleBee1);
			this.Controls.Add(this.pcBxPowerSupply03);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(500, 410);
			this.MinimumSize = new System.Drawing.Size(500, 410);
			this.Name = "FrmPS08";
			this.ShowIcon = false;
			this.Text = "Power Supply 08";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPS08_FormClosing);
			this.Load += new System.EventHandler(this.FrmPS08_Load);
			((System.ComponentModel.ISupportInitialize)(this.pcBxPowerSupply03)).EndInit();
			this.grpVoltages.ResumeLayout(false);
			this.grpVoltages.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.PictureBox pcBxPowerSupply03;
		private System.Windows.Forms.Button btnOpenBumbleBee1;
		private System.Windows.Forms.Button btnOpenBumbleBee2;
		private System.Windows.Forms.Button btnOpenBumbleBee3;
		private System.Windows.Forms.Button btnOpenBumbleBee4;
        private UserControls.LED ledDevice1;
        private UserControls.LED ledDevice2;
        private UserControls.LED ledDevice3;
		private UserControls.LED ledDevice4;
		private System.Windows.Forms.Button btnMetadata;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnScan;
		private System.Windows.Forms.GroupBox grpVoltages;
		private System.Windows.Forms.Label lblValueDigitalSupply5V;
		private System.Windows.Forms.Label lblValueAnalogSupplyNeg9V;
		private System.Windows.Forms.Label lblValueAnalogSupplyPos9V;
		private System.Windows.Forms.Label lblVoltAnalogSupplyNeg9V;
		private System.Windows.Forms.Label lblVoltAnalogSupplyPos9V;
		private System.Windows.Forms.Label lblVoltDigitalSupply5V;
		private System.Windows.Forms.Label lblAnalogSupplyNeg9V;
		private System.Windows.Forms.Label lblAnalogSupplyPos9V;
		private System.Windows.Forms.Label lblDigitalSupply5V;
        private UserControls.LED ledDevice8;
        private UserControls.LED ledDevice7;
        private UserControls.LED ledDevice6;
        private UserControls.LED ledDevice5;
        private System.Windows.Forms.Button btnOpenBumbleBee8;
        private System.Windows.Forms.Button btnOpenBumbleBee7;
        private System.Windows.Forms.Button btnOpenBumbleBee6;
        private System.Windows.Forms.Button btnOpenBumbleBee5;
    }
}
