/*
 * Shows a fixed-size, read-only window listing the metadata of a connected device, taken from the
 * command set passed to the constructor. The constructor builds the controls and then stores the
 * command set. The Load handler, attached at the end of InitializeComponent, reads MetaData once
 * and copies each value into its text box. The hardware and software revision strings are each
 * split by Functions.parseFirmware into a mainboard part and a keyboard part.
 */
using System;
using System.Windows.Forms;
using ComEngine;

namespace GUI
{
    public class FrmBumbleBeeMetadata : System.Windows.Forms.Form
    {
        private ComEngine.ACommandSet _commandSet;

        public FrmBumbleBeeMetadata(ComEngine.ACommandSet p_commandSet)
        {
            // Controls must exist before Load fires; by then _commandSet is already assigned, so
            // the handler can use it.
            InitializeComponent();

            _commandSet = p_commandSet;
        }

        private void FrmBumbleBeeMetadata_Load(object sender, EventArgs e)
        {
            // Keeping one MetaData reference means every box is filled from the same object.
            ComEngine.MetaData metadata = _commandSet.MetaData;

            txBxManufacturer.Text = metadata.Manufacturer;
            txBxEepromLayoutRev.Text = metadata.EEPROMLayoutRev;
            txBxModel.Text = metadata.Model;
            txBxDescription.Text = metadata.Description;
            txBxProductionDate.Text = metadata.ProductionDate;
            txBxCalibrationDueDate.Text = metadata.CalibrationDueDate;
            txBxCalibrationInstance.Text = metadata.CalibrationInstance;
            txBxSerialNumber.Text = metadata.SerialNumber;
            // The same revision string is passed twice with different section keys, and
            // parseFirmware returns the matching part for each.
            txBxMainboardRev.Text = Functions.parseFirmware(metadata.HardwareRev, "MAINBOARD");
            txBxKeyboardRev.Text = Functions.parseFirmware(metadata.HardwareRev, "KEYBOARD");
            txBxMainboardFirmware.Text = Functions.parseFirmware(metadata.SoftwareRev, "MAINBOARD");
            txBxKeyboardFirmware.Text = Functions.parseFirmware(metadata.SoftwareRev, "KEYBOARD");
        }

        #region Form designer code

        protected override void Dispose(bool disposing)
        {
            // Component cleanup runs only on explicit disposal, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txBxKeyboardFirmware;
        private System.Windows.Forms.TextBox txBxMainboardFirmware;
        private System.Windows.Forms.TextBox txBxMainboardRev;
        private System.Windows.Forms.TextBox txBxSerialNumber;
        private System.Windows.Forms.TextBox txBxCalibrationInstance;
        private System.Windows.Forms.TextBox txBxCalibrationDueDate;
        private System.Windows.Forms.TextBox txBxProductionDate;
        private System.Windows.Forms.TextBox txBxDescription;
        private System.Windows.Forms.TextBox txBxModel;
        private System.Windows.Forms.TextBox txBxEepromLayoutRev;
        private System.Windows.Forms.TextBox txBxManufacturer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblKeyboardFirmware;
        private System.Windows.Forms.Label lblMainboardFirmware;
        private System.Windows.Forms.Label lblMainboardRev;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblCalibrationInstance;
        private System.Windows.Forms.Label lblCalibrationDueDate;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblEepromLayoutRev;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.Label lblKeyboardRev;
        private System.Windows.Forms.TextBox txBxKeyboardRev;
        
        /// <summary>
        /// Every text box is ReadOnly with TabStop off, so the form only displays data. Removing
        /// the Load subscription near the end would leave all boxes empty.
        /// </summary>
        private void InitializeComponent()
        {
            txBxKeyboardFirmware = new System.Windows.Forms.TextBox();
            txBxMainboardFirmware = new System.Windows.Forms.TextBox();
            txBxMainboardRev = new System.Windows.Forms.TextBox();
            txBxSerialNumber = new System.Windows.Forms.TextBox();
            txBxCalibrationInstance = new System.Windows.Forms.TextBox();
            txBxCalibrationDueDate = new System.Windows.Forms.TextBox();
            txBxProductionDate = new System.Windows.Forms.TextBox();
            txBxDescription = new System.Windows.Forms.TextBox();
            txBxModel = new System.Windows.Forms.TextBox();
            txBxEepromLayoutRev = new System.Windows.Forms.TextBox();
            txBxManufacturer = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            lblKeyboardFirmware = new System.Windows.Forms.Label();
            lblMainboardFirmware = new System.Windows.Forms.Label();
            lblMainboardRev = new System.Windows.Forms.Label();
            lblSerialNumber = new System.Windows.Forms.Label();
            lblCalibrationInstance = new System.Windows.Forms.Label();
            lblCalibrationDueDate = new System.Windows.Forms.Label();
            lblProductionDate = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            lblModel = new System.Windows.Forms.Label();
            lblEepromLayoutRev = new System.Windows.Forms.Label();
            lblManufacturer = new System.Windows.Forms.Label();
            lblKeyboardRev = new System.Windows.Forms.Label();
            txBxKeyboardRev = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txBxKeyboardFirmware
            // 
            txBxKeyboardFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxKeyboardFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxKeyboardFirmware.Location = new System.Drawing.Point(150, 320);
            txBxKeyboardFirmware.Name = "txBxKeyboardFirmware";
            txBxKeyboardFirmware.ReadOnly = true;
            txBxKeyboardFirmware.Size = new System.Drawing.Size(253, 18);
            txBxKeyboardFirmware.TabIndex = 42;
            txBxKeyboardFirmware.TabStop = false;
            // 
            // txBxMainboardFirmware
            // 
            txBxMainboardFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxMainboardFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxMainboardFirmware.Location = new System.Drawing.Point(150, 295);
            txBxMainboardFirmware.Name = "txBxMainboardFirmware";
            txBxMainboardFirmware.ReadOnly = true;
            txBxMainboardFirmware.Size = new System.Drawing.Size(253, 18);
            txBxMainboardFirmware.TabIndex = 43;
            txBxMainboardFirmware.TabStop = false;
            // 
            // txBxMainboardRev
            // 
            txBxMainboardRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxMainboardRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxMainboardRev.Location = new System.Drawing.Point(150, 247);
            txBxMainboardRev.Name = "txBxMainboardRev";
            txBxMainboardRev.ReadOnly = true;
            txBxMainboardRev.Size = new System.Drawing.Size(253, 18);
            txBxMainboardRev.TabIndex = 41;
            txBxMainboardRev.TabStop = false;
            // 
            // txBxSerialNumber
            // 
            txBxSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxSerialNumber.Location = new System.Drawing.Point(150, 222);
            txBxSerialNumber.Name = "txBxSerialNumber";
            txBxSerialNumber.ReadOnly = true;
            txBxSerialNumber.Size = new System.Drawing.Size(336, 18);
            txBxSerialNumber.TabIndex = 40;
            txBxSerialNumber.TabStop = false;
            // 
            // txBxCalibrationInstance
            // 
            txBxCalibrationInstance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxCalibrationInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxCalibrationInstance.Location = new System.Drawing.Point(150, 197);
            txBxCalibrationInstance.Name = "txBxCalibrationInstance";
            txBxCalibrationInstance.ReadOnly = true;
            txBxCalibrationInstance.Size = new System.Drawing.Size(253, 18);
            txBxCalibrationInstance.TabIndex = 39;
            txBxCalibrationInstance.TabStop = false;
            // 
            // txBxCalibrationDueDate
            // 
            txBxCalibrationDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxCalibrationDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxCalibrationDueDate.Location = new System.Drawing.Point(150, 172);
            txBxCalibrationDueDate.Name = "txBxCalibrationDueDate";
            txBxCalibrationDueDate.ReadOnly = true;
            txBxCalibrationDueDate.Size = new System.Drawing.Size(253, 18);
            txBxCalibrationDueDate.TabIndex = 38;
            txBxCalibrationDueDate.TabStop = false;
            // 
            // txBxProductionDate
            // 
            txBxProductionDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxProductionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxProductionDate.Location = new System.Drawing.Point(150, 147);
            txBxProductionDate.Name = "txBxProductionDate";
            txBxProductionDate.ReadOnly = true;
            txBxProductionDate.Size = new System.Drawing.Size(336, 18);
            txBxProductionDate.TabIndex = 37;
            txBxProductionDate.TabStop = false;
            // 
            // txBxDescription
            // 
            txBxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxDescription.Location = new System.Drawing.Point(150, 122);
            txBxDescription.Name = "txBxDescription";
            txBxDescription.ReadOnly = true;
            txBxDescription.Size = new System.Drawing.Size(448, 18);
            txBxDescription.TabIndex = 36;
            txBxDescription.TabStop = false;
            // 
            // txBxModel
            // 
            txBxModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxModel.Location = new System.Drawing.Point(150, 97);
            txBxModel.Name = "txBxModel";
            txBxModel.ReadOnly = true;
            txBxModel.Size = new System.Drawing.Size(336, 18);
            txBxModel.TabIndex = 35;
            txBxModel.TabStop = false;
            // 
            // txBxEepromLayoutRev
            // 
            txBxEepromLayoutRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxEepromLayoutRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxEepromLayoutRev.Location = new System.Drawing.Point(150, 72);
            txBxEepromLayoutRev.Name = "txBxEepromLayoutRev";
            txBxEepromLayoutRev.ReadOnly = true;
            txBxEepromLayoutRev.Size = new System.Drawing.Size(253, 18);
            txBxEepromLayoutRev.TabIndex = 34;
            txBxEepromLayoutRev.TabStop = false;
            // 
            // txBxManufacturer
            // 
            txBxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxManufacturer.Location = new System.Drawing.Point(150, 47);
            txBxManufacturer.Name = "txBxManufacturer";
            txBxManufacturer.ReadOnly = true;
            txBxManufacturer.Size = new System.Drawing.Size(336, 18);
            txBxManufacturer.TabIndex = 33;
            txBxManufacturer.TabStop = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(16, 13);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(234, 13);
            label11.TabIndex = 32;
            label11.Text = "Characteristics of the connected device";
            // 
            // lblKeyboardFirmware
            // 
            lblKeyboardFirmware.AutoSize = true;
            lblKeyboardFirmware.Location = new System.Drawing.Point(13, 323);
            lblKeyboardFirmware.Name = "lblKeyboardFirmware";
            lblKeyboardFirmware.Size = new System.Drawing.Size(97, 13);
            lblKeyboardFirmware.TabIndex = 30;
            lblKeyboardFirmware.Text = "Keyboard Firmware";
            // 
            // lblMainboardFirmware
            // 
            lblMainboardFirmware.AutoSize = true;
            lblMainboardFirmware.Location = new System.Drawing.Point(13, 298);
            lblMainboardFirmware.Name = "lblMainboardFirmware";
            lblMainboardFirmware.Size = new System.Drawing.Size(102, 13);
            lblMainboardFirmware.TabIndex = 31;
            lblMainboardFirmware.Text = "Mainboard Firmware";
            // 
            // lblMainboardRev
            // 
            lblMainboardRev.AutoSize = true;
            lblMainboardRev.Location = new System.Drawing.Point(13, 250);
            lblMainboardRev.Name = "lblMainboardRev";
            lblMainboardRev.Size = new System.Drawing.Size(83, 13);
            lblMainboardRev.TabIndex = 29;
            lblMainboardRev.Text = "Mainboard Rev.";
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.AutoSize = true;
            lblSerialNumber.Location = new System.Drawing.Point(13, 225);
            lblSerialNumber.Name = "lblSerialNumber";
            lblSerialNumber.Size = new System.Drawing.Size(73, 13);
            lblSerialNumber.TabIndex = 28;
            lblSerialNumber.Text = "Serial Number";
            // 
            // lblCalibrationInstance
            // 
            lblCalibrationInstance.AutoSize = true;
            lblCalibrationInstance.Location = new System.Drawing.Point(13, 200);
            lblCalibrationInstance.Name = "lblCalibrationInstance";
            lblCalibrationInstance.Size = new System.Drawing.Size(100, 13);
            lblCalibrationInstance.TabIndex = 27;
            lblCalibrationInstance.Text = "Calibration Instance";
            // 
            // lblCalibrationDueDate
            // 
            lblCalibrationDueDate.AutoSize = true;
            lblCalibrationDueDate.Location = new System.Drawing.Point(13, 175);
            lblCalibrationDueDate.Name = "lblCalibrationDueDate";
            lblCalibrationDueDate.Size = new System.Drawing.Size(101, 13);
            lblCalibrationDueDate.TabIndex = 26;
            lblCalibrationDueDate.Text = "Calibration due date";
            // 
            // lblProductionDate
            // 
            lblProductionDate.AutoSize = true;
            lblProductionDate.Location = new System.Drawing.Point(13, 150);
            lblProductionDate.Name = "lblProductionDate";
            lblProductionDate.Size = new System.Drawing.Size(84, 13);
            lblProductionDate.TabIndex = 25;
            lblProductionDate.Text = "Production Date";
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Location = new System.Drawing.Point(13, 125);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(60, 13);
            lblDescription.TabIndex = 24;
            lblDescription.Text = "Description";
            // 
            // lblModel
            // 
            lblModel.AutoSize = true;
            lblModel.Location = new System.Drawing.Point(13, 100);
            lblModel.Name = "lblModel";
            lblModel.Size = new System.Drawing.Size(36, 13);
            lblModel.TabIndex = 23;
            lblModel.Text = "Model";
            // 
            // lblEepromLayoutRev
            // 
            lblEepromLayoutRev.AutoSize = true;
            lblEepromLayoutRev.Location = new System.Drawing.Point(12, 75);
            lblEepromLayoutRev.Name = "lblEepromLayoutRev";
            lblEepromLayoutRev.Size = new System.Drawing.Size(114, 13);
            lblEepromLayoutRev.TabIndex = 22;
            lblEepromLayoutRev.Text = "EEPROM Layout Rev.";
            // 
            // lblManufacturer
            // 
            lblManufacturer.AutoSize = true;
            lblManufacturer.Location = new System.Drawing.Point(12, 50);
            lblManufacturer.Name = "lblManufacturer";
            lblManufacturer.Size = new System.Drawing.Size(70, 13);
            lblManufacturer.TabIndex = 21;
            lblManufacturer.Text = "Manufacturer";
            // 
            // lblKeyboardRev
            // 
            lblKeyboardRev.AutoSize = true;
            lblKeyboardRev.Location = new System.Drawing.Point(13, 274);
            lblKeyboardRev.Name = "lblKeyboardRev";
            lblKeyboardRev.Size = new System.Drawing.Size(78, 13);
            lblKeyboardRev.TabIndex = 29;
            lblKeyboardRev.Text = "Keyboard Rev.";
            // 
            // txBxKeyboardRev
            // 
            txBxKeyboardRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txBxKeyboardRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            txBxKeyboardRev.Location = new System.Drawing.Point(150, 271);
            txBxKeyboardRev.Name = "txBxKeyboardRev";
            txBxKeyboardRev.ReadOnly = true;
            txBxKeyboardRev.Size = new System.Drawing.Size(253, 18);
            txBxKeyboardRev.TabIndex = 41;
            txBxKeyboardRev.TabStop = false;
            // 
            // FrmBumbleBeeMetadata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 358);
            this.Controls.Add(txBxKeyboardFirmware);
            this.Controls.Add(txBxMainboardFirmware);
            this.Controls.Add(txBxKeyboardRev);
            this.Controls.Add(txBxMainboardRev);
            this.Controls.Add(txBxSerialNumber);
            this.Controls.Add(txBxCalibrationInstance);
            this.Controls.Add(txBxCalibrationDueDate);
            this.Controls.Add(txBxProductionDate);
            this.Controls.Add(txBxDescription);
            this.Controls.Add(txBxModel);
            this.Controls.Add(txBxEepromLayoutRev);
            this.Controls.Add(txBxManufacturer);
            this.Controls.Add(label11);
            this.Controls.Add(lblKeyboardFirmware);
            this.Controls.Add(lblKeyboardRev);
            this.Controls.Add(lblMainboardFirmware);
            this.Controls.Add(lblMainboardRev);
            this.Controls.Add(lblSerialNumber);
            this.Controls.Add(lblCalibrationInstance);
            this.Controls.Add(lblCalibrationDueDate);
            this.Controls.Add(lblProductionDate);
            this.Controls.Add(lblDescription);
            this.Controls.Add(lblModel);
            this.Controls.Add(lblEepromLayoutRev);
            this.Controls.Add(lblManufacturer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBumbleBeeMetadata";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BumbleBee Metadata";
            this.Load += FrmBumbleBeeMetadata_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
