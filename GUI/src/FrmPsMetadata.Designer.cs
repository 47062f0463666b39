namespace GUI
{
    partial class FrmPsMetadata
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
            this.txBxSoftwareRev = new System.Windows.Forms.TextBox();
            this.txBxHardwareRev = new System.Windows.Forms.TextBox();
            this.txBxSerialNumber = new System.Windows.Forms.TextBox();
            this.txBxProductionDate = new System.Windows.Forms.TextBox();
            this.txBxDescription = new System.Windows.Forms.TextBox();
            this.txBxModel = new System.Windows.Forms.TextBox();
            this.txBxEepromLayoutRev = new System.Windows.Forms.TextBox();
            this.txBxManufacturer = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSoftwareRev = new System.Windows.Forms.Label();
            this.lblHardwareRev = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblEepromLayoutRev = new System.Windows.Forms.Label();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txBxSoftwareRev
            // 
            this.txBxSoftwareRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxSoftwareRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxSoftwareRev.Location = new System.Drawing.Point(150, 224);
            this.txBxSoftwareRev.Name = "txBxSoftwareRev";
            this.txBxSoftwareRev.ReadOnly = true;
            this.txBxSoftwareRev.Size = new System.Drawing.Size(287, 18);
            this.txBxSoftwareRev.TabIndex = 41;
            this.txBxSoftwareRev.TabStop = false;
            // 
            // txBxHardwareRev
            // 
            this.txBxHardwareRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxHardwareRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxHardwareRev.Location = new System.Drawing.Point(150, 199);
            this.txBxHardwareRev.Name = "txBxHardwareRev";
            this.txBxHardwareRev.ReadOnly = true;
            this.txBxHardwareRev.Size = new System.Drawing.Size(287, 18);
            this.txBxHardwareRev.TabIndex = 40;
            this.txBxHardwareRev.TabStop = false;
            // 
            // txBxSerialNumber
            // 
            this.txBxSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxSerialNumber.Location = new System.Drawing.Point(150, 174);
            this.txBxSerialNumber.Name = "txBxSerialNumber";
            this.txBxSerialNumber.ReadOnly = true;
            this.txBxSerialNumber.Size = new System.Drawing.Size(350, 18);
            this.txBxSerialNumber.TabIndex = 39;
            this.txBxSerialNumber.TabStop = false;
            // 
            // txBxProductionDate
            // 
            this.txBxProductionDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxProductionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxProductionDate.Location = new System.Drawing.Point(150, 147);
            this.txBxProductionDate.Name = "txBxProductionDate";
            this.txBxProductionDate.ReadOnly = true;
            this.txBxProductionDate.Size = new System.Drawing.Size(287, 18);
            this.txBxProductionDate.TabIndex = 36;
            this.txBxProductionDate.TabStop = false;
            // 
            // txBxDescription
            // 
            this.txBxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxDescription.Location = new System.Drawing.Point(150, 122);
            this.txBxDescription.Name = "txBxDescription";
            this.txBxDescription.ReadOnly = true;
            this.txBxDescription.Size = new System.Drawing.Size(448, 18);
            this.txBxDescription.TabIndex = 35;
            this.txBxDescription.TabStop = false;
            // 
            // txBxModel
            // 
            this.txBxModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxModel.Location = new System.Drawing.Point(150, 97);
            this.txBxModel.Name = "txBxModel";
            this.txBxModel.ReadOnly = true;
            this.txBxModel.Size = new System.Drawing.Size(350, 18);
            this.txBxModel.TabIndex = 34;
            this.txBxModel.TabStop = false;
            // 
            // txBxEepromLayoutRev
            // 
            this.txBxEepromLayoutRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxEepromLayoutRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxEepromLayoutRev.Location = new System.Drawing.Point(150, 72);
            this.txBxEepromLayoutRev.Name = "txBxEepromLayoutRev";
            this.txBxEepromLayoutRev.ReadOnly = true;
            this.txBxEepromLayoutRev.Size = new System.Drawing.Size(287, 18);
            this.txBxEepromLayoutRev.TabIndex = 33;
            this.txBxEepromLayoutRev.TabStop = false;
            // 
            // txBxManufacturer
            // 
            this.txBxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxManufacturer.Location = new System.Drawing.Point(150, 47);
            this.txBxManufacturer.Name = "txBxManufacturer";
            this.txBxManufacturer.ReadOnly = true;
            this.txBxManufacturer.Size = new System.Drawing.Size(350, 18);
            this.txBxManufacturer.TabIndex = 32;
            this.txBxManufacturer.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(234, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Characteristics of the connected device";
            // 
            // lblSoftwareRev
            // 
            this.lblSoftwareRev.AutoSize = true;
            this.lblSoftwareRev.Location = new System.Drawing.Point(13, 225);
            this.lblSoftwareRev.Name = "lblSoftwareRev";
            this.lblSoftwareRev.Size = new System.Drawing.Size(75, 13);
            this.lblSoftwareRev.TabIndex = 30;
            this.lblSoftwareRev.Text = "Firmware Rev.";
            // 
            // lblHardwareRev
            // 
            this.lblHardwareRev.AutoSize = true;
            this.lblHardwareRev.Location = new System.Drawing.Point(13, 200);
            this.lblHardwareRev.Name = "lblHardwareRev";
            this.lblHardwareRev.Size = new System.Drawing.Size(79, 13);
            this.lblHardwareRev.TabIndex = 29;
            this.lblHardwareRev.Text = "Hardware Rev.";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(13, 175);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(73, 13);
            this.lblSerialNumber.TabIndex = 28;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.AutoSize = true;
            this.lblProductionDate.Location = new System.Drawing.Point(13, 150);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(84, 13);
            this.lblProductionDate.TabIndex = 25;
            this.lblProductionDate.Text = "Production Date";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(13, 125);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 24;
            this.lblDescription.Text = "Description";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(13, 100);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(36, 13);
            this.lblModel.TabIndex = 23;
            this.lblModel.Text = "Model";
            // 
            // lblEepromLayoutRev
            // 
            this.lblEepromLayoutRev.AutoSize = true;
            this.lblEepromLayoutRev.Location = new System.Drawing.Point(12, 75);
            this.lblEepromLayoutRev.Name = "lblEepromLayoutRev";
            this.lblEepromLayoutRev.Size = new System.Drawing.Size(114, 13);
            this.lblEepromLayoutRev.TabIndex = 22;
            this.lblEepromLayoutRev.Text = "EEPROM Layout Rev.";
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(12, 50);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(70, 13);
            this.lblManufacturer.TabIndex = 21;
            this.lblManufacturer.Text = "Manufacturer";
            // 
            // FrmPsMetadata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 262);
            this.Controls.Add(this.txBxSoftwareRev);
            this.Controls.Add(this.txBxHardwareRev);
            this.Controls.Add(this.txBxSerialNumber);
            this.Controls.Add(this.txBxProductionDate);
            this.Controls.Add(this.txBxDescription);
            this.Controls.Add(this.txBxModel);
            this.Controls.Add(this.txBxEepromLayoutRev);
            this.Controls.Add(this.txBxManufacturer);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblSoftwareRev);
            this.Controls.Add(this.lblHardwareRev);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblProductionDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblEepromLayoutRev);
            this.Controls.Add(this.lblManufacturer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPsMetadata";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmPsMetaData";
            this.Load += new System.EventHandler(this.FrmMetadata_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txBxSoftwareRev;
        private System.Windows.Forms.TextBox txBxHardwareRev;
        private System.Windows.Forms.TextBox txBxSerialNumber;
        private System.Windows.Forms.TextBox txBxProductionDate;
        private System.Windows.Forms.TextBox txBxDescription;
        private System.Windows.Forms.TextBox txBxModel;
        private System.Windows.Forms.TextBox txBxEepromLayoutRev;
        private System.Windows.Forms.TextBox txBxManufacturer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblSoftwareRev;
        private System.Windows.Forms.Label lblHardwareRev;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblEepromLayoutRev;
        private System.Windows.Forms.Label lblManufacturer;
    }
}
