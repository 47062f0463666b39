using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComEngine;
//
using UI = UserControls;
namespace GUI
{
    public partial class FrmFireFly : Form, IProbe
    {
        private int _nackCounter = 0;                   //! hardware nack counter used to determine that this is the right hardware
        private const int _cMaxNack = 5;                //! maximium number of no acknowledges received in a row
        private const int _cMaxWidth = 355;             //! maximum width of the Window (w/o propagation delay rdg)
        private const int _cMinWidth = 430;             //! minimum width of the Window (w/ propagation delay rdg)
        private const int _cMaxColors = 7;              //! number of bars in the display window of the Bumble Bee
        private const int _cWidth = 355;                //! initial width of the window 
        private const int _cHeight = 430;               //! initial height of the window
        private FrmFireFlyMetadata _frmMetadata;        //! window for the metadata
        private bool _connected;                        //! determines the connection status of this specific sensor
        private ComEngine.CommandSetFireFly _commandSet;//! Communication status of this form
        //
        private bool _checkMainboardFirmwareVersion;    //! the mainboard version will be checked at device attachment only

        /** \brief Connection status of this sensor.
         */
        public bool Connected
        {
            get { return _connected; }
        }

        /** \brief Serial number passed in at construction.
         */
        public string PsSerialNumber { get; private set; }

        /** \brief Constructor.
         * 
         * \param p_commandSet pointer into the system's memory where the communication data resides.
         * 
         * */
        public FrmFireFly(CommandSetFireFly p_commandSet, string p_psSerialNumber)
        {
            _commandSet = p_commandSet;
            this.PsSerialNumber = p_psSerialNumber;
            // This is subscribed here rather than in Load, so removal closes the form even if it
            // was never shown. FormClosing removes it again.
            _commandSet.DeviceRemoved += new DeviceRemovedEventHandler(_commandSet_DeviceRemoved);
            // One metadata window is made per probe form, reused by every Metadata click and
            // closed along with this form.
            _frmMetadata = new FrmFireFlyMetadata(p_commandSet);

            InitializeComponent();

        }

        /** \brief Windows event handler that is triggered once the form is loaded.
         *  Registers for the event that is raised once a new device sample value is available.
         **/
        private void FrmFireFly_Load(object sender, EventArgs e)
        {
            ClientSize = new System.Drawing.Size(_cWidth, _cHeight);

            this.Location = FrmMainWindow.AvailableLocation(this);
            // Data updates start only once the form is first loaded.
            _commandSet.DataReceived += _commandSet_DataReceived;
            //
            toolTipProbeState.SetToolTip(lblProbStatus, "Probe Status");
            toolTipProbeState.SetToolTip(trBtnPower, "Switch PH ON/OFF");
        }

        /** \brief Form close event handler. De-registers from the data receive event.
        */
        private void FrmFireFly_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both handlers are removed so the command set stops calling into a closed form.
            _commandSet.DataReceived -= _commandSet_DataReceived;
            _commandSet.DeviceRemoved -= _commandSet_DeviceRemoved;
            _frmMetadata.Dispose();     //! dispose the metadata form as well
        }

        /** \brief return the actual display color.
        */
        public System.Drawing.Color GetRGBColor()
        {
            return getData().RGBColorAsColor;
        }

        /** \brief return the Form's title
        */
        public string GetFormTitle()
        {
            // For Model "M", PsSerialNumber "A1" and sensor serial "42" this gives "M[A1.42]".
            return _commandSet.MetaData.Model + "[" + PsSerialNumber + "." + _commandSet.MetaData.SerialNumber + "]";
        }

        /** \brief returns the actual device number (counted from 1 ... ).
         */
        public byte GetDeviceNumber()
        {
            return getData().DeviceNumber;
        }

        /** \brief Sets this sensor connected/disconnected.
        	This function is called by FrmMainWindow when receiving a packet from the respective sensor.
            This function then increments/resets the counter _nackCounter.
         */
        public void SetConnected(bool p_connected)
        {
            _connected = p_connected;

            // Only misses while the window is visible count, so a hidden or closing form never
            // shows the message. With _cMaxNack = 5 the form hides on the 6th miss in a row.
            // Hiding does not clear the counter; only a connected call does.
            if (!p_connected && this.Visible)
            {   // the this.Visible checks if the window is in closing/closed state.
                _nackCounter++;
                if (_cMaxNack < _nackCounter)
                {
                    MessageBox.Show("Connection with probe \"" + GetDeviceNumber().ToString() + "\" lost, form will be closed.");
                    setHidden();    //! sets the form invisible
                }
            }
            if (p_connected)
            {
                // Any single answer clears the run of misses, so only consecutive misses can hide
                // the form.
                _nackCounter = 0;
            }
        }

        /** \brief Enables/disables the form's actual (in)visibility.
         */
        public void ProcessShowButton()
        {
            if (Visible)
            {	// remove the form from the visible list
                setHidden();
            }
            else
            {
                Show();
                Focus();
                // The title and propagation delay are read each time the form is shown. Data
                // updates never change them.
                Text = GetFormTitle();
                _frmMetadata.Text = GetFormTitle();
                lblPropagationDelay.Text = _commandSet.MetaData.PropagationDelay.ToString();
            }
        }
        /** \brief Windows event handler for new sample values. 
		 * Display the data that was just received.
         */
        private void _commandSet_DataReceived(object sender)
        {
            // Any exception ends the update silently, and controls set before it keep their new
            // values.
            try
            {
                // A hidden or closing form skips the whole update, so no call is marshalled to the
                // UI thread for it.
                if (!Visible)   //! it may happen that a thread is suspended while processing data; no invocation required then.... 
                {
                    return;     //! ...do nothing
                }

                // Invoke blocks the calling thread until this handler has run again on the UI
                // thread, where the Visible check repeats.
                if (InvokeRequired)
                {
                    Invoke(new Action<object>(_commandSet_DataReceived), new object[] { sender });
                    return;
                }

                // Update the Probe state image 
                FireFlyProbState prbState = getData().ProbeStatus;
                pcBxFireFly.BackColor = prbState.OnColor;

                ledProbStatus.ColorOff = prbState.OffColor;
                ledProbStatus.ColorOn = prbState.OnColor;
                ledProbStatus.Blink = prbState.IsBlinking;
                lblProbStatus.Text = prbState.Status;
                //

                // Update the Probe status and tooltip
                toolTipProbeState.SetToolTip(ledProbStatus, prbState.Status);

                // Update the Communication status and tooltip
                FireFlyError err = getData().ErrorState;
                lblError.Text = err.Error;
                // The text match is exact and case-sensitive. Either that status or a nonzero
                // error code enables Reset.
                if ((prbState.Status=="Error") || (err.Code != 0))
                {
                    btnResetCom.Enabled = true;
                }
                else
                {
                    btnResetCom.Enabled = false;
                }
                
                // Update the Battery indicators
                FireFlyBatteryState bat = getData().BatteryState;
                //
                lblBatteryVoltage.Text = bat.Voltage;

                // LED0 is the bottom indicator and LED3 the top one.
                ledBattery0.ColorOff = bat.LED0.ColorOff;
                ledBattery0.ColorOn = bat.LED0.ColorOn;
                ledBattery0.Blink = bat.LED0.Blinking;
                //
                ledBattery1.ColorOff = bat.LED1.ColorOff;
                ledBattery1.ColorOn = bat.LED1.ColorOn;
                ledBattery1.Blink = bat.LED1.Blinking;
                //
                ledBattery2.ColorOff = bat.LED2.ColorOff;
                ledBattery2.ColorOn = bat.LED2.ColorOn;
                ledBattery2.Blink = bat.LED2.Blinking;
                //
                ledBattery3.ColorOff = bat.LED3.ColorOff;
                ledBattery3.ColorOn = bat.LED3.ColorOn;
                ledBattery3.Blink = bat.LED3.Blinking;
                
            }
            catch(Exception)
            {
            }
        }

        /** \brief getter method for FireFly data structure
        */
        FireFlyData getData() { return _commandSet.FireFlyData; }

        /** \brief sets the form hidden but before checks if we are in the right thread.
         */
        private void setHidden()
        {
            // this mimics the InvokeRequired approach in the _commandSet_DataReceived() function
            if (InvokeRequired)
            {
                // SetConnected may run on a communication thread, so hiding is moved to the UI
                // thread here.
                Invoke(new Action(setHidden));
                return;
            }
            Hide();
        }

        /** \brief Evnet handler for when this window is shown.
         * 
         * */
        private void FrmFireFly_Shown(object sender, EventArgs e)
        {
        }

        /** \brief Event handler to respond on a device removed event
         */
        void _commandSet_DeviceRemoved(object sender)
        {
            if (InvokeRequired)
            {
                // Close must run on the UI thread. It raises FormClosing, which unsubscribes and
                // disposes the metadata window.
                Invoke(new Action<object>(_commandSet_DeviceRemoved), new object[] { sender });
                return;
            }

            if (Visible)
            {
                // The message is shown only when the form is visible, but the form closes either
                // way.
                MessageBox.Show("The FireFly probe with serial number " + _commandSet.MetaData.SerialNumber + " has been removed. The corresponding window will be closed now.");
            }
            Close();
        }

        private void btnMetadata_Click(object sender, EventArgs e)
        {
            // The metadata is read from the sensor before the modal dialog opens, so the dialog
            // shows the values just read.
            _commandSet.MetaData.Csv2Data(_commandSet.DataCodec.RDMetaData(_commandSet.DeviceNumber, DataCodec.CI2CFireFly, false, false), false);

            this._frmMetadata.ShowDialog();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            _commandSet.ResetError();
        }

        /// <summary>
        /// This only sends the power-status query and changes nothing on the form.
        /// </summary>
        private void trBtnPower_Click(object sender, EventArgs e)
        {
            // Get Power Status i.e. (on/off) 
            _commandSet.RDPowerStatus();
        }

        private void trBtnAutoZero_Click(object sender, EventArgs e)
        {
            // The LED turns blue at once as feedback. The next data update overwrites it with the
            // probe state colours.
            ledProbStatus.ColorOff = System.Drawing.Color.White;
            ledProbStatus.ColorOn = System.Drawing.Color.Blue;
            ledProbStatus.On = true;

            _commandSet.AutoZero();
        }

        private void chBxKeyboardLock_CheckedChanged(object sender, EventArgs e)
        {
            // The lock state is sent to the probe on every change, in both directions.
            Byte OnOff;
            if (chBxKeyboardLock.Checked == true)
            {
                OnOff = CommandSetBumbleBee.CCheckboxOn;

                //disable buttons so when user double clicks we don't make an autozero send
                trBtnAutoZero.Enabled = false;
                trBtnPower.Enabled = false;
                
            }
            else
            {
                OnOff = CommandSetBumbleBee.CCheckboxOff;

                //enable buttons
                trBtnAutoZero.Enabled = true;
                trBtnPower.Enabled = true;

            }
            _commandSet.KeyLock(OnOff);
        }

        private void toolTip2_Popup(object sender, PopupEventArgs e)
        {

        }        
        //
        private void toolTipProbeStatus(object sender, PopupEventArgs e)
        {

        }
        
        private void btnResetCom_Click(object sender, EventArgs e)
        {
            _commandSet.ResetError();
        }

        private void grpBxCommunicationStatus_Enter(object sender, EventArgs e)
        {

        }

        private void lblPropagationDelay_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// This forwards to Form.Close, so FormClosing cleanup runs.
        /// </summary>
        void IProbe.Close()
        {
            Close();
        }
        /// <summary>
        /// Unlike setHidden, this setter does not move to the UI thread, so callers must already be
        /// on it.
        /// </summary>
        bool IProbe.Visible 
        { 
            get { return Visible; } 
            set { Visible = value; }
        }    
    }
}
