/*
 * Lets the user set a Sonic probe's global offset, from -12 to +12 V, with either a numeric text
 * box or a vertical slider, and writes each accepted value to the device with WRGlobalOffset. The
 * two controls are kept in step through _cSliderScale. While a handler updates the other control,
 * it detaches that control's handler, so a user change is not echoed back as a second write.
 * ProcessShowButton toggles the window; it closes itself when the command set reports the device
 * removed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GUI.Properties;
using UserControls;

namespace GUI
{
    //This class serves for changing the global offset of the Sonic module
    public partial class FrmSonic : Form, IProbe
    {
        private const int _cWidth = 235;
        private const int _cHeight = 220;

        /// <summary>
        /// Volts per slider step: slider -1200..1200 maps to -12..12 V, so slider 350 gives 3.5 V
        /// and 2.5 V puts the slider at 250.
        /// </summary>
        private static readonly decimal _cSliderScale = 0.01M;

        ComEngine.SonicData _sonicData;
        ComEngine.CommandSetSonic _commandSet;
        FrmDeviceMetadata _frmMetadata;

        public string PsSerialNumber { get; private set; }

        public FrmSonic(ComEngine.CommandSetSonic p_commandSet, string p_psSerialNumber)
        {
            _commandSet = p_commandSet;
            PsSerialNumber = p_psSerialNumber;
            _commandSet.DeviceRemoved += new ComEngine.DeviceRemovedEventHandler(_commandSet_DeviceRemoved); 
            
            // Created once here, shown modally by btnMetadata_Click and disposed in
            // FrmSonic_FormClosing.
            _frmMetadata = new FrmDeviceMetadata(p_commandSet);

            InitializeComponent();
            // Text box and device both start from a 0 V offset.
            numTxBxOffset.Value = 0.0M;
            _commandSet.WRGlobalOffset(0.0M);
        }

        private void FrmSonic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate instance still removes the handler, because delegates compare equal
            // by target and method.
            _commandSet.DeviceRemoved -= new ComEngine.DeviceRemovedEventHandler(_commandSet_DeviceRemoved);
            _frmMetadata.Dispose();
        }

        private void FrmSonic_Load(object sender, EventArgs e)
        {
            ClientSize = new Size(_cWidth, _cHeight);
            Location = FrmMainWindow.AvailableLocation(this);
            numTxBxOffset.Value = 0.0M;
            _commandSet.WRGlobalOffset(0.0M);     

        }

        #region IProbe implementation

        /// <summary>
        /// Get the color for displaying measurement graphs
        /// </summary>
        /// <returns>Color of the ratiometer</returns>
        public Color GetRGBColor()
        {
            return Color.Black;
        }

        public void ProcessShowButton()
        {
            // A visible form is hidden; a hidden one is shown, focused and retitled along with the
            // metadata form.
            if (Visible)
            {
                setHidden();
            }
            else
            {
                Show();
                Focus();
                Text = GetFormTitle();
                _frmMetadata.Text = GetFormTitle();
            }
        }

        public string GetFormTitle()
        {
            // For example, model "A", PsSerialNumber "7" and probe serial "12" give "A[7.12]".
            return _commandSet.MetaData.Model + "[" + PsSerialNumber + "." + _commandSet.MetaData.SerialNumber + "]";
        }

        private void setHidden()
        {
            //Even it is not really necessary, the method is prepared for being called from a different thread
            if (InvokeRequired)
            {
                Invoke(new Action(setHidden));
                return;
            }

            Hide();
        }
    #endregion

        private void _commandSet_DeviceRemoved(object sender)
        {
            //Even it is not really necessary, the method is prepared for being called from a different thread
            if (InvokeRequired)
            {
                Invoke(new Action<object>(_commandSet_DeviceRemoved), sender);
                return;
            }

            // The notice appears only when visible; Close runs either way and raises FormClosing,
            // which detaches this handler.
            if (Visible)
            {
                MessageBox.Show("The Sonic probe with serial number " + _commandSet.MetaData.SerialNumber + " has been removed. The corresponding window will be closed now.");
            }

            Close();
        }

        #region GUI handling

        private void numTxBxOffset_ValueChanged(object sender, EventArgs e)
        {
            decimal? l_value = numTxBxOffset.Value;
            // A null Value, the unset state, leaves slider and device untouched.
            if (l_value.HasValue)
            {
                tBarGlobalOffset.Scroll -= new EventHandler(tBarGlobalOffset_Scroll);
                // Division then truncating cast: 2.555 V gives 255.5, then 255.
                tBarGlobalOffset.Value = (int)(numTxBxOffset.Value / _cSliderScale).Value;
                tBarGlobalOffset.Scroll += new EventHandler(tBarGlobalOffset_Scroll);

                _commandSet.WRGlobalOffset(numTxBxOffset.Value.Value);
            }
        }

        private void tBarGlobalOffset_Scroll(object sender, EventArgs e)
        {
            decimal l_value = tBarGlobalOffset.Value * _cSliderScale;
   
            // Detached so setting the text box does not run numTxBxOffset_ValueChanged, which
            // would move the slider and send the offset again.
            numTxBxOffset.ValueChanged -= new EventHandler(numTxBxOffset_ValueChanged);
            numTxBxOffset.Value = l_value;
            numTxBxOffset.ValueChanged += new EventHandler(numTxBxOffset_ValueChanged);

            // Keeps further Scroll events out of this handler while the write runs.
            tBarGlobalOffset.Scroll -= new EventHandler(tBarGlobalOffset_Scroll);
            _commandSet.WRGlobalOffset(l_value);
            tBarGlobalOffset.Scroll += new EventHandler(tBarGlobalOffset_Scroll);
        }

        private void btnZero_Click(object sender, EventArgs e)
        {
            // With both handlers detached, resetting the controls sends nothing; only the write
            // below does.
            numTxBxOffset.ValueChanged -= new EventHandler(numTxBxOffset_ValueChanged);
            tBarGlobalOffset.Scroll -= new EventHandler(tBarGlobalOffset_Scroll);
            numTxBxOffset.Value = 0.0M;
            tBarGlobalOffset.Value = 0;

            // A failing write is reported and swallowed, so the handlers below are reattached in
            // every case.
            try
            {
                _commandSet.WRGlobalOffset(0.0M);
            }
            catch(Exception exc)
            {
                MessageBox.Show("Message: " + exc.Message);
            }

            tBarGlobalOffset.Scroll += new EventHandler(tBarGlobalOffset_Scroll);
            numTxBxOffset.ValueChanged += new EventHandler(numTxBxOffset_ValueChanged);
        }

        private void btnMetadata_Click(object sender, EventArgs e)
        {
            _frmMetadata.ShowDialog();
        }

        #endregion
    }
}
