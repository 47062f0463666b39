namespace GUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using ComEngine;

    /// <summary>
    /// Power supple 02 c# form (usb and xport).
    /// </summary>
    public partial class FrmPS02
        : Form
    {
        /// <summary>
        /// Sleep time between read requests in milliseconds. 
        /// </summary>
        private const int _cSleepMs = 1000;

        /// <summary>
        /// Width of the form in screen points.
        /// </summary>
        private const int _cWidth = 255;

        /// <summary>
        /// Height of the form in screen points.
        /// </summary>
        private const int _cHeight = 305;

        /// <summary>
        /// Keep statistics about all both USB and XPORT serial numbers for each opened device.
        /// So during testing the wire harness the tester will get a warning if (s)he opens a device twice,
        /// one time via USB and one time via in XPORT.
        /// </summary>
        private static List<string> _serialNumbers = new List<string>();

        /// <summary>
        /// While flag that keep the background thread alive.
        /// </summary>
        private bool _working;

        /// <summary>
        /// Worker thread that started after the initializing.
        /// </summary>
        private Thread _worker = null;

        /// <summary>
        /// Metadata of the power supply.
        /// </summary>
        private FrmPsMetadata _frmPsMetadata;

        /// <summary>
        /// Common serial interface of USB or XPort.
        /// </summary>
        private AComInterface _aComInterface;

        /// <summary>
        /// Needed for dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Set which need the data transfer interface <see cref="_aComInterface"/> and the
        /// metadata of the power supply <see cref="_frmPsMetadata"/>.
        /// </summary>
        /// <param name="p_interface">Data transfer interface.</param>
        public FrmPS02(AComInterface p_interface)
        {
            _aComInterface = p_interface;
            _frmPsMetadata = new FrmPsMetadata(_aComInterface, 0);

            this.InitializeComponent();

            this.Text = "PS-02[" + p_interface.GetSerialNumber() + "]";
            switch (_aComInterface.Type)
            {
                case ComInterfaceType.ComInterfaceUsb:
                    {
                        this.Text = this.Text + " (USB)";
                        break;
                    }
                case ComInterfaceType.ComInterfaceXPort:
                    {
                        this.Text = this.Text + " (XPort)";
                        break;
                    }
            }

            // The unit's own serial is used here, not the interface serial in the title, so the
            // same unit opened once via USB and once via XPort gives the same key. The list is
            // static and shared by every PS-02 window.
            var serialNumber = getDc().MetaData.SerialNumber;
            if (_serialNumbers.Contains(serialNumber))
            {
                MessageBox.Show("The powersupply PS-02 has just been connected twice (via USB and via XPORT). Please remove one of the two instances!");
            }

            // On a duplicate the warning is shown but the form still opens. The list then holds
            // one entry for each of the two windows.
            _serialNumbers.Add(serialNumber);
        }

        /// <summary>
        /// Store/copy the local properties in the copy of form properties.
        /// Initial the front panel's LEDs and the protocol control events.
        /// </summary>
        /// <param name="sender">The PS-02 instance.</param>
        /// <param name="e">Not used.</param>
        private void FrmPS02_Load(object sender, EventArgs e)
        {
            // This replaces the client size set in the designer.
            this.ClientSize = new System.Drawing.Size(_cWidth, _cHeight);
            this.Location = FrmMainWindow.AvailableLocation(this);

            // Slot index is DeviceNumber - 1: slot 0 uses the device 1 controls and slot 1 uses
            // the device 3 controls.
            _led[0] = ledDevice1;
            _led[1] = ledDevice3;

            _deviceButton[0] = btnOpenBumbleBee1;
            _deviceButton[1] = btnOpenBumbleBee3;

            _aComInterface.ComDeviceRemoved += this._aComInterface_ComDeviceRemoved;

            // These events can arrive on other threads, so the handlers marshal to the UI thread.
            // The subscriptions are removed in FormClosing.
            this.getDc().ComProbeConnected += this.FrmPS02_ComProbeConnected;
            this.getDc().ComProbeRemoved += this.FrmPS02_ComProbeRemoved;

            this._working = true;
            // This is a foreground thread, so the process keeps running until the loop ends. It
            // starts only after the LED and button arrays are filled.
            this._worker = new Thread(this.work);
            this._worker.Start();
        }

        /// <summary>
        /// Stop the background worker thread
        /// Deinitialize the PS-02.
        /// Close the metadata interface.
        /// </summary>
        /// <param name="sender">This interface.</param>
        /// <param name="e">Closing event.</param>
        private void FrmPS02_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes this window's entry only, so a second window of the same unit is still
            // counted.
            _serialNumbers.Remove(getDc().MetaData.SerialNumber);

            this._working = false;

            // Each probe close is guarded so that one failure still lets the events be
            // unsubscribed and the metadata be closed. A slot is cleared only if its close
            // succeeded.
            for (int i = 0; i < this._iProbes.Length; ++i)
            {
                if (this._iProbes[i] != null)
                {
                    try
                    {
                        this._iProbes[i].Close();
                        this._iProbes[i] = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // A new delegate with the same target and method removes the handler added in Load.
            getDc().ComProbeConnected -= new ComProbeConnectedEventHandler(FrmPS02_ComProbeConnected);
            getDc().ComProbeRemoved -= new ComProbeRemovedEventHandler(FrmPS02_ComProbeRemoved);
            _aComInterface.ComDeviceRemoved -= new ComDeviceRemovedEventHandler(_aComInterface_ComDeviceRemoved);

            _frmPsMetadata.Close();
        }

        /// <summary>
        /// Worker thread for LED color and close handler.
        /// </summary>
        /// <param name="state">Not used.</param>
        private void work(object state)
        {
            // The loop stops when this form closes or when the application stops running.
            while (_working && ApplicationState.ApplicationState.IsRunning)
            {
                for (int i = 0; i < this._iProbes.Length; ++i)
                {
                    try
                    {
                        if (this._iProbes[i] != null)
                        {
                            // The color is read on this worker thread. Exceptions are swallowed so
                            // one failing probe does not stop updates for the other slot or end
                            // the loop.
                            setLEDColor(i, this._iProbes[i].GetRGBColor());
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Closing the interface does not close this form directly. This check notices it
                // within about one sleep period (1000 ms).
                if (_aComInterface.Closed)
                {
                    // Invoke is synchronous, so this thread waits while the message box is open.
                    // Close then runs FormClosing, which clears _working and ends the loop after
                    // the next sleep.
                    execClose();
                }

                Thread.Sleep(_cSleepMs);
            }
        }

        private void setLEDColor(int p_idx, Color p_color)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, Color>(setLEDColor), new object[] { p_idx, p_color });
                return;
            }

            this._led[p_idx].ColorOn = p_color;
        }

        /// <summary>
        /// Close PS-02.
        /// </summary>
        private void execClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(execClose));
                return;
            }

            MessageBox.Show("Com device PS-02 with serial number "
                + getDc().MetaData.SerialNumber + " has been removed.");

            this.Close();
        }

        /// <summary>
        /// Helper function to get local data codec.
        /// </summary>
        /// <returns>Da codec.</returns>
        private DataCodec getDc()
        {
            return _aComInterface.DataCodec;
        }

        /// <summary>
        /// Handler for removing com-device. Not used.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void _aComInterface_ComDeviceRemoved(object sender, ComInterfaceEventArgs e)
        {
        }

        /// <summary>
        /// Show or hide the probe window of the first device.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnOpenBumbleBee1_Click(object sender, EventArgs e)
        {
            if (this._iProbes[0] != null)
            {
                this._iProbes[0].ProcessShowButton();
                // The label follows the window's visibility after the toggle: "Close" while it is
                // shown.
                this._deviceButton[0].Text = this._iProbes[0].Visible ? "Close" : "Open";
            }
        }

        /// <summary>
        /// Show or hide the probe window of the second device.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnOpenBumbleBee3_Click(object sender, EventArgs e)
        {
            if (this._iProbes[1] != null)
            {
                this._iProbes[1].ProcessShowButton();
                this._deviceButton[1].Text = this._iProbes[1].Visible ? "Close" : "Open";
            }
        }

        /// <summary>
        /// Show the metadata dialog of the PS-02.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnMetadata_Click(object sender, EventArgs e)
        {
            // The dialog title repeats this form's serial and interface type.
            _frmPsMetadata.Text = this.Text;
            _frmPsMetadata.ShowDialog();
        }

        /// <summary>
        /// Close the data transfer interface.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes later, when the worker sees Closed.
            _aComInterface.Close();
        }

        /// <summary>
        /// Scan for connected probes.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btnScan_Click(object sender, EventArgs e)
        {
            // Results come back through the ComProbeConnected and ComProbeRemoved events.
            getDc().Scan();
        }

        /// <summary>
        /// Create the probe window for a newly connected probe and switch on its LED.
        /// </summary>
        /// <param name="sender">Data codec.</param>
        /// <param name="e">Command set of the connected probe.</param>
        private void FrmPS02_ComProbeConnected(object sender, DataCodecEventArgs e)
        {
            IProbe probe = null;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DataCodecEventArgs>(FrmPS02_ComProbeConnected), new object[] { sender, e });
                return;
            }

            try
            {
                // DeviceNumber 1 maps to slot 0 and 2 maps to slot 1. Any other value indexes
                // outside the two-element arrays, and the catch below reports it.
                byte idx = (byte)(e.ACommandSet.DeviceNumber - 1);
                switch (e.ACommandSet.ProbeType)
                {
                    case ProbeType.BumbleBee:
                        // The probe window gets the same MDI parent as this form.
                        probe = new FrmBumbleBee((CommandSetBumbleBee)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                        break;
                    case ProbeType.Sonic:
                        probe = new FrmSonic((CommandSetSonic)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                        break;
                    case ProbeType.HSDP2000:
                        probe = new FrmHSDP2000((CommandSetHSDP2000)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                        break;
                    case ProbeType.FireFLy:
                        probe = new FrmFireFly((CommandSetFireFly)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                        break;
                    default:
                        throw new Exception("Tried to open a new probe iframe window but the type of the probe is not known. Type numbe = "
                            + e.ACommandSet.ProbeType.ToString() + ".");
                }

                // The slot is written only after a window was created. An unknown probe type
                // throws first and leaves the slot unchanged.
                this._deviceButton[idx].Text = "Open";
                this._iProbes[idx] = probe;
                this._led[idx].ColorOn = e.ACommandSet.GetRGBColor();
                this._led[idx].On = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Could not open Port 2\nPS02: DeviceNumber=" + e.ACommandSet.DeviceNumber.ToString()
                    + "\nResistance on RA7 probably does not exist on device");
            }
        }

        /// <summary>
        /// Reset button and LED of a removed probe.
        /// </summary>
        /// <param name="sender">Data codec.</param>
        /// <param name="e">Command set of the removed probe.</param>
        private void FrmPS02_ComProbeRemoved(object sender, DataCodecEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DataCodecEventArgs>(FrmPS02_ComProbeRemoved), new object[] { sender, e });
                return;
            }

            // A probe outside slots 1 and 2 was rejected by the connect handler and has no slot.
            int idx = e.ACommandSet.DeviceNumber - 1;
            if (idx >= this._iProbes.Length)
            {
                return;
            }
            this._deviceButton[idx].Text = "No Device";
            this._led[idx].On = false;
            this._iProbes[idx] = null;
        }

        /// <summary>
        /// Free ressources.
        /// </summary>
        /// <param name="disposing">True if managed ressources are present.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
