/*
 * A fixed-size dialog shows the connected device's metadata read-only. The constructor builds the
 * controls and stores the command set. The Load handler reads the command set's MetaData, copies
 * each string into a text box, and derives the mainboard and keyboard firmware strings from the
 * one SoftwareRev value. The Designer region lays out paired labels and text boxes and wires the
 * Load event.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ComEngine;

namespace GUI
{
    /// <summary>
    /// Shows connected device characteristics
    /// </summary>
    public class FrmDeviceMetadata : Form
    {
        /// <summary>
        /// Set once in the constructor and read only in the Load handler.
        /// </summary>
        private ACommandSet _commandSet;

        /// <summary>
        /// The command set's MetaData is read only in the Load handler, so it must be filled before
        /// the dialog is shown.
        /// </summary>
        public FrmDeviceMetadata(ACommandSet p_commandSet)
        {
            // This also subscribes FrmDeviceMetadata_Load, which runs only when the form is first
            // shown, so _commandSet is already set by then.
            InitializeComponent();
            _commandSet = p_commandSet;
        }

        private void FrmDeviceMetadata_Load(object sender, EventArgs e)
        {
            // The metadata is read once per load, and no shown code refreshes the text boxes while
            // the dialog stays open.
            MetaData l_metaData = this._commandSet.MetaData;

            txBxManufacturer.Text = l_metaData.Manufacturer;
            txBxEepromLayoutRev.Text = l_metaData.EEPROMLayoutRev;
            txBxModel.Text = l_metaData.Model;
            txBxDescription.Text = l_metaData.Description;
            txBxProductionDate.Text = l_metaData.ProductionDate;
            txBxCalibrationDueDate.Text = l_metaData.CalibrationDueDate;
            txBxCalibrationInstance.Text = l_metaData.CalibrationInstance;
            txBxSerialNumber.Text = l_metaData.SerialNumber;
            txBxHardwareRev.Text = l_metaData.HardwareRev;

            // Both firmware boxes are filled from the same SoftwareRev string; the second argument
            // selects which part parseFirmware returns.
            txBxMainboardFirmware.Text = Functions.parseFirmware(l_metaData.SoftwareRev, "MAINBOARD");
            txBxKeyboardFirmware.Text = Functions.parseFirmware(l_metaData.SoftwareRev, "KEYBOARD");

            // Keyboard firmware is parsed for every device but shown only for CommandSetBumbleBee
            // and its subclasses.
            if(!(_commandSet is CommandSetBumbleBee))
            {
                // The client height stays at 322, so hiding this row leaves empty space at the
                // bottom.
                txBxKeyboardFirmware.Visible = false;
                lblKeyboardFirmware.Visible = false;
            }
        }

        #region Designer code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The child controls are disposed by base.Dispose through the Controls collection, not
            // through components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows step 25 pixels down, e.g. the Manufacturer box at y 47 and Model at y 97. Each text
        /// box is ReadOnly with TabStop off, so it only displays values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblEepromLayoutRev = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.lblCalibrationDueDate = new System.Windows.Forms.Label();
            this.lblCalibrationInstance = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblHardwareRev = new System.Windows.Forms.Label();
            this.lblMainboardFirmware = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txBxManufacturer = new System.Windows.Forms.TextBox();
            this.txBxEepromLayoutRev = new System.Windows.Forms.TextBox();
            this.txBxModel = new System.Windows.Forms.TextBox();
            this.txBxDescription = new System.Windows.Forms.TextBox();
            this.txBxProductionDate = new System.Windows.Forms.TextBox();
            this.txBxCalibrationDueDate = new System.Windows.Forms.TextBox();
            this.txBxCalibrationInstance = new System.Windows.Forms.TextBox();
            this.txBxSerialNumber = new System.Windows.Forms.TextBox();
            this.txBxHardwareRev = new System.Windows.Forms.TextBox();
            this.txBxMainboardFirmware = new System.Windows.Forms.TextBox();
            this.lblKeyboardFirmware = new System.Windows.Forms.Label();
            this.txBxKeyboardFirmware = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(12, 50);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(70, 13);
            this.lblManufacturer.TabIndex = 0;
            this.lblManufacturer.Text = "Manufacturer";
            // 
            // lblEepromLayoutRev
            // 
            this.lblEepromLayoutRev.AutoSize = true;
            this.lblEepromLayoutRev.Location = new System.Drawing.Point(12, 75);
            this.lblEepromLayoutRev.Name = "lblEepromLayoutRev";
            this.lblEepromLayoutRev.Size = new System.Drawing.Size(114, 13);
            this.lblEepromLayoutRev.TabIndex = 1;
            this.lblEepromLayoutRev.Text = "EEPROM Layout Rev.";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(13, 100);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(36, 13);
            this.lblModel.TabIndex = 2;
            this.lblModel.Text = "Model";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(13, 125);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.AutoSize = true;
            this.lblProductionDate.Location = new System.Drawing.Point(13, 150);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(84, 13);
            this.lblProductionDate.TabIndex = 4;
            this.lblProductionDate.Text = "Production Date";
            // 
            // lblCalibrationDueDate
            // 
            this.lblCalibrationDueDate.AutoSize = true;
            this.lblCalibrationDueDate.Location = new System.Drawing.Point(13, 175);
            this.lblCalibrationDueDate.Name = "lblCalibrationDueDate";
            this.lblCalibrationDueDate.Size = new System.Drawing.Size(101, 13);
            this.lblCalibrationDueDate.TabIndex = 5;
            this.lblCalibrationDueDate.Text = "Calibration due date";
            // 
            // lblCalibrationInstance
            // 
            this.lblCalibrationInstance.AutoSize = true;
            this.lblCalibrationInstance.Location = new System.Drawing.Point(13, 200);
            this.lblCalibrationInstance.Name = "lblCalibrationInstance";
            this.lblCalibrationInstance.Size = new System.Drawing.Size(100, 13);
            this.lblCalibrationInstance.TabIndex = 6;
            this.lblCalibrationInstance.Text = "Calibration Instance";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(13, 225);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(73, 13);
            this.lblSerialNumber.TabIndex = 7;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblHardwareRev
            // 
            this.lblHardwareRev.AutoSize = true;
            this.lblHardwareRev.Location = new System.Drawing.Point(13, 250);
            this.lblHardwareRev.Name = "lblHardwareRev";
            this.lblHardwareRev.Size = new System.Drawing.Size(79, 13);
            this.lblHardwareRev.TabIndex = 8;
            this.lblHardwareRev.Text = "Hardware Rev.";
            // 
            // lblMainboardFirmware
            // 
            this.lblMainboardFirmware.AutoSize = true;
            this.lblMainboardFirmware.Location = new System.Drawing.Point(13, 275);
            this.lblMainboardFirmware.Name = "lblMainboardFirmware";
            this.lblMainboardFirmware.Size = new System.Drawing.Size(102, 13);
            this.lblMainboardFirmware.TabIndex = 9;
            this.lblMainboardFirmware.Text = "Mainboard Firmware";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(234, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Characteristics of the connected device";
            // 
            // txBxManufacturer
            // 
            this.txBxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxManufacturer.Location = new System.Drawing.Point(150, 47);
            this.txBxManufacturer.Name = "txBxManufacturer";
            this.txBxManufacturer.ReadOnly = true;
            this.txBxManufacturer.Size = new System.Drawing.Size(336, 18);
            this.txBxManufacturer.TabIndex = 11;
            this.txBxManufacturer.TabStop = false;
            // 
            // txBxEepromLayoutRev
            // 
            this.txBxEepromLayoutRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxEepromLayoutRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxEepromLayoutRev.Location = new System.Drawing.Point(150, 72);
            this.txBxEepromLayoutRev.Name = "txBxEepromLayoutRev";
            this.txBxEepromLayoutRev.ReadOnly = true;
            this.txBxEepromLayoutRev.Size = new System.Drawing.Size(253, 18);
            this.txBxEepromLayoutRev.TabIndex = 12;
            this.txBxEepromLayoutRev.TabStop = false;
            // 
            // txBxModel
            // 
            this.txBxModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxModel.Location = new System.Drawing.Point(150, 97);
            this.txBxModel.Name = "txBxModel";
            this.txBxModel.ReadOnly = true;
            this.txBxModel.Size = new System.Drawing.Size(336, 18);
            this.txBxModel.TabIndex = 13;
            this.txBxModel.TabStop = false;
            // 
            // txBxDescription
            // 
            this.txBxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxDescription.Location = new System.Drawing.Point(150, 122);
            this.txBxDescription.Name = "txBxDescription";
            this.txBxDescription.ReadOnly = true;
            this.txBxDescription.Size = new System.Drawing.Size(448, 18);
            this.txBxDescription.TabIndex = 14;
            this.txBxDescription.TabStop = false;
            // 
            // txBxProductionDate
            // 
            this.txBxProductionDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxProductionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxProductionDate.Location = new System.Drawing.Point(150, 147);
            this.txBxProductionDate.Name = "txBxProductionDate";
            this.txBxProductionDate.ReadOnly = true;
            this.txBxProductionDate.Size = new System.Drawing.Size(336, 18);
            this.txBxProductionDate.TabIndex = 15;
            this.txBxProductionDate.TabStop = false;
            // 
            // txBxCalibrationDueDate
            // 
            this.txBxCalibrationDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxCalibrationDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxCalibrationDueDate.Location = new System.Drawing.Point(150, 172);
            this.txBxCalibrationDueDate.Name = "txBxCalibrationDueDate";
            this.txBxCalibrationDueDate.ReadOnly = true;
            this.txBxCalibrationDueDate.Size = new System.Drawing.Size(253, 18);
            this.txBxCalibrationDueDate.TabIndex = 16;
            this.txBxCalibrationDueDate.TabStop = false;
            // 
            // txBxCalibrationInstance
            // 
            this.txBxCalibrationInstance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxCalibrationInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxCalibrationInstance.Location = new System.Drawing.Point(150, 197);
            this.txBxCalibrationInstance.Name = "txBxCalibrationInstance";
            this.txBxCalibrationInstance.ReadOnly = true;
            this.txBxCalibrationInstance.Size = new System.Drawing.Size(253, 18);
            this.txBxCalibrationInstance.TabIndex = 17;
            this.txBxCalibrationInstance.TabStop = false;
            // 
            // txBxSerialNumber
            // 
            this.txBxSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxSerialNumber.Location = new System.Drawing.Point(150, 222);
            this.txBxSerialNumber.Name = "txBxSerialNumber";
            this.txBxSerialNumber.ReadOnly = true;
            this.txBxSerialNumber.Size = new System.Drawing.Size(336, 18);
            this.txBxSerialNumber.TabIndex = 18;
            this.txBxSerialNumber.TabStop = false;
            // 
            // txBxHardwareRev
            // 
            this.txBxHardwareRev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxHardwareRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxHardwareRev.Location = new System.Drawing.Point(150, 247);
            this.txBxHardwareRev.Name = "txBxHardwareRev";
            this.txBxHardwareRev.ReadOnly = true;
            this.txBxHardwareRev.Size = new System.Drawing.Size(253, 18);
            this.txBxHardwareRev.TabIndex = 19;
            this.txBxHardwareRev.TabStop = false;
            // 
            // txBxMainboardFirmware
            // 
            this.txBxMainboardFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxMainboardFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxMainboardFirmware.Location = new System.Drawing.Point(150, 272);
            this.txBxMainboardFirmware.Name = "txBxMainboardFirmware";
            this.txBxMainboardFirmware.ReadOnly = true;
            this.txBxMainboardFirmware.Size = new System.Drawing.Size(253, 18);
            this.txBxMainboardFirmware.TabIndex = 20;
            this.txBxMainboardFirmware.TabStop = false;
            // 
            // lblKeyboardFirmware
            // 
            this.lblKeyboardFirmware.AutoSize = true;
            this.lblKeyboardFirmware.Location = new System.Drawing.Point(13, 300);
            this.lblKeyboardFirmware.Name = "lblKeyboardFirmware";
            this.lblKeyboardFirmware.Size = new System.Drawing.Size(97, 13);
            this.lblKeyboardFirmware.TabIndex = 9;
            this.lblKeyboardFirmware.Text = "Keyboard Firmware";
            // 
            // txBxKeyboardFirmware
            // 
            this.txBxKeyboardFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txBxKeyboardFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.txBxKeyboardFirmware.Location = new System.Drawing.Point(150, 297);
            this.txBxKeyboardFirmware.Name = "txBxKeyboardFirmware";
            this.txBxKeyboardFirmware.ReadOnly = true;
            this.txBxKeyboardFirmware.Size = new System.Drawing.Size(253, 18);
            this.txBxKeyboardFirmware.TabIndex = 20;
            this.txBxKeyboardFirmware.TabStop = false;
            // 
            // FrmDeviceMetadata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 322);
            this.Controls.Add(this.txBxKeyboardFirmware);
            this.Controls.Add(this.txBxMainboardFirmware);
            this.Controls.Add(this.txBxHardwareRev);
            this.Controls.Add(this.txBxSerialNumber);
            this.Controls.Add(this.txBxCalibrationInstance);
            this.Controls.Add(this.txBxCalibrationDueDate);
            this.Controls.Add(this.txBxProductionDate);
            this.Controls.Add(this.txBxDescription);
            this.Controls.Add(this.txBxModel);
            this.Controls.Add(this.txBxEepromLayoutRev);
            this.Controls.Add(this.txBxManufacturer);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblKeyboardFirmware);
            this.Controls.Add(this.lblMainboardFirmware);
            this.Controls.Add(this.lblHardwareRev);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblCalibrationInstance);
            this.Controls.Add(this.lblCalibrationDueDate);
            this.Controls.Add(this.lblProductionDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblEepromLayoutRev);
            this.Controls.Add(this.lblManufacturer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeviceMetadata";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Metadata";
            this.Load += new System.EventHandler(this.FrmDeviceMetadata_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.Label lblEepromLayoutRev;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.Label lblCalibrationDueDate;
        private System.Windows.Forms.Label lblCalibrationInstance;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblHardwareRev;
        private System.Windows.Forms.Label lblMainboardFirmware;
        /// <summary>
        /// The bold heading at the top of the dialog.
        /// </summary>
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txBxManufacturer;
        private System.Windows.Forms.TextBox txBxEepromLayoutRev;
        private System.Windows.Forms.TextBox txBxModel;
        private System.Windows.Forms.TextBox txBxDescription;
        private System.Windows.Forms.TextBox txBxProductionDate;
        private System.Windows.Forms.TextBox txBxCalibrationDueDate;
        private System.Windows.Forms.TextBox txBxCalibrationInstance;
        private System.Windows.Forms.TextBox txBxSerialNumber;
        private System.Windows.Forms.TextBox txBxHardwareRev;
        private System.Windows.Forms.TextBox txBxMainboardFirmware;
        private System.Windows.Forms.Label lblKeyboardFirmware;
        private System.Windows.Forms.TextBox txBxKeyboardFirmware;

        #endregion
    }
}
