/*
 * Shows identifying fields of one connected device in read-only text boxes. On load it reads the
 * device's metadata through the DataCodec of the interface given to the constructor, parses it
 * into a ComEngine.MetaData object and copies each field into its box. Messages raised by the
 * parser appear in a message box.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class FrmPsMetadata : Form
    {
        ComEngine.AComInterface _aComInterface;

        /// <summary>
        /// Device number passed to RDMetaData on load; set only by the constructor.
        /// </summary>
        public byte DeviceNumber { get; private set; }

        public FrmPsMetadata(ComEngine.AComInterface p_aComInterface, byte p_deviceNumber)
        {
            InitializeComponent();
            DeviceNumber = p_deviceNumber;
            _aComInterface = p_aComInterface;
        }

        private void FrmMetadata_Load(object sender, EventArgs e)
        {
            ComEngine.MetaData l_metadata = new ComEngine.MetaData();
            // Subscribed before Csv2Data so that any message raised while parsing reaches the
            // handler.
            l_metadata.MetaDataMessage += new ComEngine.MetaDataMessageEventHandler(metaData_MetaDataMessage);
            l_metadata.Csv2Data(getDc().RDMetaData(DeviceNumber, ComEngine.DataCodec.CI2CPS02, false, false), false);

            txBxManufacturer.Text = l_metadata.Manufacturer;
            txBxEepromLayoutRev.Text = l_metadata.EEPROMLayoutRev;

            txBxModel.Text = l_metadata.Model;
            txBxDescription.Text = l_metadata.Description;
            txBxProductionDate.Text = l_metadata.ProductionDate;
            txBxSerialNumber.Text = l_metadata.SerialNumber;
            txBxHardwareRev.Text = l_metadata.HardwareRev;
            txBxSoftwareRev.Text = l_metadata.SoftwareRev;
        }

        void metaData_MetaDataMessage(object sender, ComEngine.MetaDataMessageEventArgs e)
        {
            MessageBox.Show(e.Message);
        }

        private ComEngine.DataCodec getDc()
        {
            return _aComInterface.DataCodec;
        }
    }
}
