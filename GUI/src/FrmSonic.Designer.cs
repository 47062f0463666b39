namespace GUI
{
    partial class FrmSonic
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSonic));
            this.btnMetadata = new System.Windows.Forms.Button();
            this.grBxOffset = new System.Windows.Forms.GroupBox();
            this.lblGlobalOffsetUnit = new System.Windows.Forms.Label();
            this.numTxBxOffset = new UserControls.NumTextBox();
            this.pcBxSonic = new System.Windows.Forms.PictureBox();
            this.tBarGlobalOffset = new System.Windows.Forms.TrackBar();
            this.lblVoltNull = new System.Windows.Forms.Label();
            this.lblVoltNeg = new System.Windows.Forms.Label();
            this.lblVoltPos = new System.Windows.Forms.Label();
            this.btnZero = new System.Windows.Forms.Button();
            this.grBxOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxSonic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGlobalOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMetadata
            // 
            this.btnMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMetadata.Location = new System.Drawing.Point(12, 193);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new System.Drawing.Size(71, 23);
            this.btnMetadata.TabIndex = 17;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // grBxOffset
            // 
            this.grBxOffset.Controls.Add(this.lblGlobalOffsetUnit);
            this.grBxOffset.Controls.Add(this.numTxBxOffset);
            this.grBxOffset.Location = new System.Drawing.Point(12, 138);
            this.grBxOffset.Name = "grBxOffset";
            this.grBxOffset.Size = new System.Drawing.Size(120, 49);
            this.grBxOffset.TabIndex = 16;
            this.grBxOffset.TabStop = false;
            this.grBxOffset.Text = "Offset";
            // 
            // lblGlobalOffsetUnit
            // 
            this.lblGlobalOffsetUnit.Location = new System.Drawing.Point(87, 19);
            this.lblGlobalOffsetUnit.Name = "lblGlobalOffsetUnit";
            this.lblGlobalOffsetUnit.Size = new System.Drawing.Size(19, 17);
            this.lblGlobalOffsetUnit.TabIndex = 70;
            this.lblGlobalOffsetUnit.Text = "V";
            this.lblGlobalOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numTxBxOffset
            // 
            this.numTxBxOffset.BackColor = System.Drawing.Color.Beige;
            this.numTxBxOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTxBxOffset.CultureInfo = new System.Globalization.CultureInfo("en");
            this.numTxBxOffset.EditColor = System.Drawing.Color.White;
            this.numTxBxOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTxBxOffset.ForeColor = System.Drawing.Color.Black;
            this.numTxBxOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTxBxOffset.Location = new System.Drawing.Point(6, 18);
            this.numTxBxOffset.MaxValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numTxBxOffset.MinValue = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numTxBxOffset.Name = "numTxBxOffset";
            this.numTxBxOffset.SentColor = System.Drawing.Color.LightBlue;
            this.numTxBxOffset.Size = new System.Drawing.Size(75, 18);
            this.numTxBxOffset.TabIndex = 4;
            this.numTxBxOffset.Text = "Not set";
            this.numTxBxOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTxBxOffset.UnsetColor = System.Drawing.Color.LightGray;
            this.numTxBxOffset.UnsetMessage = "Not set";
            this.numTxBxOffset.Value = null;
            this.numTxBxOffset.WarningColor = System.Drawing.Color.Red;
            this.numTxBxOffset.ValueChanged += new System.EventHandler(this.numTxBxOffset_ValueChanged);
            // 
            // pcBxSonic
            // 
            this.pcBxSonic.Image = ((System.Drawing.Image)(resources.GetObject("pcBxSonic.Image")));
            this.pcBxSonic.Location = new System.Drawing.Point(12, 12);
            this.pcBxSonic.Name = "pcBxSonic";
            this.pcBxSonic.Size = new System.Drawing.Size(120, 120);
            this.pcBxSonic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcBxSonic.TabIndex = 18;
            this.pcBxSonic.TabStop = false;
            // 
            // tBarGlobalOffset
            // 
            this.tBarGlobalOffset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tBarGlobalOffset.LargeChange = 200;
            this.tBarGlobalOffset.Location = new System.Drawing.Point(138, 12);
            this.tBarGlobalOffset.Maximum = 1200;
            this.tBarGlobalOffset.Minimum = -1200;
            this.tBarGlobalOffset.Name = "tBarGlobalOffset";
            this.tBarGlobalOffset.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarGlobalOffset.Size = new System.Drawing.Size(45, 203);
            this.tBarGlobalOffset.SmallChange = 100;
            this.tBarGlobalOffset.TabIndex = 19;
            this.tBarGlobalOffset.TickFrequency = 200;
            this.tBarGlobalOffset.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tBarGlobalOffset.Scroll += new System.EventHandler(this.tBarGlobalOffset_Scroll);
            // 
            // lblVoltNull
            // 
            this.lblVoltNull.AutoSize = true;
            this.lblVoltNull.Location = new System.Drawing.Point(203, 107);
            this.lblVoltNull.Name = "lblVoltNull";
            this.lblVoltNull.Size = new System.Drawing.Size(20, 13);
            this.lblVoltNull.TabIndex = 22;
            this.lblVoltNull.Text = "0V";
            // 
            // lblVoltNeg
            // 
            this.lblVoltNeg.AutoSize = true;
            this.lblVoltNeg.Location = new System.Drawing.Point(192, 202);
            this.lblVoltNeg.Name = "lblVoltNeg";
            this.lblVoltNeg.Size = new System.Drawing.Size(32, 13);
            this.lblVoltNeg.TabIndex = 21;
            this.lblVoltNeg.Text = "- 12V";
            // 
            // lblVoltPos
            // 
            this.lblVoltPos.AutoSize = true;
            this.lblVoltPos.Location = new System.Drawing.Point(192, 11);
            this.lblVoltPos.Name = "lblVoltPos";
            this.lblVoltPos.Size = new System.Drawing.Size(35, 13);
            this.lblVoltPos.TabIndex = 20;
            this.lblVoltPos.Text = "+ 12V";
            // 
            // btnZero
            // 
            this.btnZero.Location = new System.Drawing.Point(89, 192);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(43, 23);
            this.btnZero.TabIndex = 23;
            this.btnZero.Text = "Zero";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            // 
            // FrmSonic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 233);
            this.ControlBox = false;
            this.Controls.Add(this.btnZero);
            this.Controls.Add(this.lblVoltNull);
            this.Controls.Add(this.lblVoltNeg);
            this.Controls.Add(this.lblVoltPos);
            this.Controls.Add(this.tBarGlobalOffset);
            this.Controls.Add(this.pcBxSonic);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.grBxOffset);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmSonic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmSonic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSonic_FormClosing);
            this.Load += new System.EventHandler(this.FrmSonic_Load);
            this.grBxOffset.ResumeLayout(false);
            this.grBxOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxSonic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGlobalOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnMetadata;
        private System.Windows.Forms.GroupBox grBxOffset;
        internal System.Windows.Forms.Label lblGlobalOffsetUnit;
        private UserControls.NumTextBox numTxBxOffset;
        private System.Windows.Forms.PictureBox pcBxSonic;
        private System.Windows.Forms.TrackBar tBarGlobalOffset;
        private System.Windows.Forms.Label lblVoltNull;
        private System.Windows.Forms.Label lblVoltNeg;
        private System.Windows.Forms.Label lblVoltPos;
        private System.Windows.Forms.Button btnZero;
    }
}
