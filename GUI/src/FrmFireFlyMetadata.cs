/*
 * Shows the connected device's metadata in a dialog of read-only text boxes. The constructor keeps
 * the caller's command set, and the Load handler reads its MetaData once and copies each field
 * into the matching box.
 */
using System;
using System.Windows.Forms;
using ComEngine;

namespace GUI
{
    public partial class FrmFireFlyMetadata : Form
    {
        private ComEngine.ACommandSet _commandSet;
        public FrmFireFlyMetadata(ComEngine.ACommandSet p_commandSet)
        {
            InitializeComponent();
            // Stored before the form is shown, so _commandSet is set by the time the Load handler
            // reads it.
            _commandSet = p_commandSet;
        }

        private void FrmFireFlyMetadata_Load(object sender, EventArgs e)
        {
            // Read once when the form loads; the read-only boxes are not refreshed while the
            // dialog stays open.
            ComEngine.MetaData l_metadata = _commandSet.MetaData;
            // Each field is copied into its box unchanged, with no formatting or checks.
            txBxManufacturer.Text = l_metadata.Manufacturer;
            txBxEepromLayoutRev.Text = l_metadata.EEPROMLayoutRev;
            txBxModel.Text = l_metadata.Model;
            txBxDescription.Text = l_metadata.Description;
            txBxProductionDate.Text = l_metadata.ProductionDate;
            txBxCalibrationDueDate.Text = l_metadata.CalibrationDueDate;
            txBxCalibrationInstance.Text = l_metadata.CalibrationInstance;
            txBxSerialNumber.Text = l_metadata.SerialNumber;
            txBxHardwareRev.Text = l_metadata.HardwareRev;
            txBxSoftwareRev.Text = l_metadata.SoftwareRev;
            txBxPropagationDelay.Text = l_metadata.PropagationDelay;
        }

        private void lblSoftwareRev_Click(object sender, EventArgs e)
        {

        }
    }
}
