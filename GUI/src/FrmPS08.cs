/*
 * Shows one PS-08 supply with eight probe slots, each drawn as an LED and a button, plus a group
 * of supply-voltage labels. The constructor starts a background thread that, once a second, copies
 * each connected probe's colour onto its LED and closes the panel when the interface reports it is
 * closed. Events from the interface's DataCodec, subscribed in Load and unsubscribed in
 * FormClosing, create or drop the probe window for a slot and refresh the voltage labels. Every UI
 * change made from another thread is marshalled back through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using ApplicationState;
using ComEngine;

namespace GUI {
    public partial class FrmPS08 : Form {
        /// <summary>
        /// Shared by every open PS-08 panel, so the same unit opened over both USB and XPort can be
        /// spotted. An entry is added in the constructor and that one entry is removed in
        /// FormClosing.
        /// </summary>
        private static List<string> _serialNumbers = new List<string>();
        /// <summary>
        /// Delay between two polling passes of the worker thread.
        /// </summary>
        private const int _cSleepMs = 1000;
        /// <summary>
        /// Client width and height that Load requests in place of the designer's size.
        /// </summary>
        private const int _cWidth = 260;
        private const int _cHeight = 305;

        /// <summary>
        /// Loop flag for the worker; FormClosing clears it, so the thread ends after at most one
        /// more pass and sleep.
        /// </summary>
        private bool _working;
        private Thread _worker;
        private FrmPsMetadata _frmPsMetadata;
        private AComInterface _aComInterface;

        /// <summary>
        /// The three arrays share one index, slot number minus one: LED, button and probe window of
        /// the same slot.
        /// </summary>
        private UserControls.LED[] _led = new UserControls.LED[8];
        private Button[] _deviceButton = new Button[8];
        private IProbe[] _iProbes = new IProbe[8];

        public FrmPS08(AComInterface p_interface) {
            _aComInterface = p_interface;
            _frmPsMetadata = new FrmPsMetadata(_aComInterface, 0);

            InitializeComponent();

            // Title takes the form "PS-08[serial] (USB)" or "PS-08[serial] (XPort)"; other
            // interface types get no suffix.
            Text = "PS-08[" + p_interface.GetSerialNumber() + "]";
            switch (_aComInterface.Type) {
            case ComInterfaceType.ComInterfaceUsb:
                Text += " (USB)";
                break;
            case ComInterfaceType.ComInterfaceXPort:
                Text += " (XPort)";
                break;
            }

            _working = true;
            // Started here rather than in Load, but it only touches slots whose probe is set, and
            // probes are set only by events that Load subscribes after filling _led.
            _worker = new Thread(work);
            _worker.Start();

            string serialNumber = getDc().MetaData.SerialNumber;
            if (_serialNumbers.Contains(serialNumber)) {
                MessageBox.Show("The powersupply PS-08 with the serial number " + serialNumber.TrimEnd() + " has just been connected twice (via USB and via XPORT). Please remove one of the two instances!");
            }
            // The warning does not stop the second panel from opening, which adds an entry of its
            // own.
            _serialNumbers.Add(serialNumber);
        }

        /// <summary>
        /// Fills the slot arrays from the designer controls, then subscribes to events; the order
        /// matters because the probe handlers index into these arrays.
        /// </summary>
        private void FrmPS08_Load(object sender, EventArgs e) {
            ClientSize = new System.Drawing.Size(_cWidth, _cHeight);
            Location = FrmMainWindow.AvailableLocation(this);

            _led[0] = ledDevice1;
            _led[1] = ledDevice2;
            _led[2] = ledDevice3;
            _led[3] = ledDevice4;
            _led[4] = ledDevice5;
            _led[5] = ledDevice6;
            _led[6] = ledDevice7;
            _led[7] = ledDevice8;

            _deviceButton[0] = btnOpenBumbleBee1;
            _deviceButton[1] = btnOpenBumbleBee2;
            _deviceButton[2] = btnOpenBumbleBee3;
            _deviceButton[3] = btnOpenBumbleBee4;
            _deviceButton[4] = btnOpenBumbleBee5;
            _deviceButton[5] = btnOpenBumbleBee6;
            _deviceButton[6] = btnOpenBumbleBee7;
            _deviceButton[7] = btnOpenBumbleBee8;

            _aComInterface.ComDeviceRemoved += _aComInterface_ComDeviceRemoved;
            getDc().ComProbeConnected += FrmPS08_ComProbeConnected;
            getDc().ComProbeRemoved += FrmPS08_ComProbeRemoved;
            getDc().ComVoltageMeasured += FrmPS08_ComVoltageMeasured;
        }

        private void FrmPS08_FormClosing(object sender, FormClosingEventArgs e) {
            // List.Remove drops only the first matching entry, so when a unit was opened twice,
            // one entry stays for the other panel.
            _serialNumbers.Remove(getDc().MetaData.SerialNumber);

            _working = false;
            for (int i = 0; i < _iProbes.Length; i++) {
                if (_iProbes[i] != null) {
                    // Each probe is closed in its own try, so a failure in one does not keep the
                    // rest open.
                    try {
                        _iProbes[i].Close();
                        _iProbes[i] = null;
                    } catch (Exception) { }
                }
            }
            // Unsubscribing stops the DataCodec from calling into this form after it has closed.
            getDc().ComProbeConnected -= FrmPS08_ComProbeConnected;
            getDc().ComProbeRemoved -= FrmPS08_ComProbeRemoved;
            getDc().ComVoltageMeasured -= FrmPS08_ComVoltageMeasured;

            _aComInterface.ComDeviceRemoved -= _aComInterface_ComDeviceRemoved;

            _frmPsMetadata.Close();
        }

        /// <summary>
        /// The loop also ends when the application stops running, not just when this panel closes.
        /// </summary>
        private void work(object state) {
            while (_working && ApplicationState.ApplicationState.IsRunning) {
                for (int i = 0; i < _iProbes.Length; i++) {
                    try {
                        if (_iProbes[i] != null) {
                            // Errors for one probe are swallowed so the remaining slots are still
                            // polled in the same pass.
                            setLEDColor(i, _iProbes[i].GetRGBColor());
                        }
                    } catch (Exception) { }
                }

                // Removal of the device is noticed here by polling, as the ComDeviceRemoved
                // handler does nothing.
                if (_aComInterface.Closed) {
                    execClose();
                }
                Thread.Sleep(_cSleepMs);
            }
        }
        /// <summary>
        /// Runs on the worker thread; Invoke blocks it until the UI thread has set the colour. Only
        /// ColorOn changes here; whether the LED is lit is set by the connect and remove handlers.
        /// </summary>
        private void setLEDColor(int p_idx, Color p_color) {
            // Check InvokeRequired on calling thread control, not the LED.
            if (InvokeRequired) {
                // Invoke execution on parent thread.
                Invoke(new Action<int, Color>(setLEDColor), p_idx, p_color);
                return;
            }

            // Execute on parent threah.
            _led[p_idx].ColorOn = p_color;
        }

        /// <summary>
        /// Shows the notice and closes the form on the UI thread, which in turn runs FormClosing
        /// and stops the worker.
        /// </summary>
        private void execClose() {
            if (InvokeRequired) {
                Invoke(new Action(execClose));
                return;
            }

            MessageBox.Show("Com device PS-08 with serial number " + getDc().MetaData.SerialNumber + " has been removed.");
            Close();
        }

        /// <summary>
        /// Reads the codec from the interface on every call instead of keeping its own reference.
        /// </summary>
        private DataCodec getDc() { return _aComInterface.DataCodec; }

        private void _aComInterface_ComDeviceRemoved(object sender, ComInterfaceEventArgs e) { }

        /// <summary>
        /// The first click shows the probe window through ProcessShowButton; the caption then
        /// follows its visibility, "Close" while shown and "Open" while hidden. Slots without a
        /// probe ignore the click.
        /// </summary>
        private void btnOpenBumbleBee1_Click(object sender, EventArgs e) {
            if (_iProbes[0] != null) {
                _iProbes[0].ProcessShowButton();
                _deviceButton[0].Text = _iProbes[0].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee2_Click(object sender, EventArgs e) {
            if (_iProbes[1] != null) {
                _iProbes[1].ProcessShowButton();
                _deviceButton[1].Text = _iProbes[1].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee3_Click(object sender, EventArgs e) {
            if (_iProbes[2] != null) {
                _iProbes[2].ProcessShowButton();
                _deviceButton[2].Text = _iProbes[2].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee4_Click(object sender, EventArgs e) {
            if (_iProbes[3] != null) {
                _iProbes[3].ProcessShowButton();
                _deviceButton[3].Text = _iProbes[3].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee5_Click(object sender, EventArgs e) {
            if (_iProbes[4] != null) {
                _iProbes[4].ProcessShowButton();
                _deviceButton[4].Text = _iProbes[4].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee6_Click(object sender, EventArgs e) {
            if (_iProbes[5] != null) {
                _iProbes[5].ProcessShowButton();
                _deviceButton[5].Text = _iProbes[5].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee7_Click(object sender, EventArgs e) {
            if (_iProbes[6] != null) {
                _iProbes[6].ProcessShowButton();
                _deviceButton[6].Text = _iProbes[6].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee8_Click(object sender, EventArgs e) {
            if (_iProbes[7] != null) {
                _iProbes[7].ProcessShowButton();
                _deviceButton[7].Text = _iProbes[7].Visible ? "Close" : "Open";
            }
        }

        /// <summary>
        /// Copies this panel's title onto the metadata form and shows it modally; the form is
        /// created once in the constructor and closed in FormClosing.
        /// </summary>
        private void btnMetadata_Click(object sender, EventArgs e) {
            _frmPsMetadata.Text = Text;
            _frmPsMetadata.ShowDialog();
        }

        /// <summary>
        /// Closes only the interface; the worker sees Closed within about one second and then
        /// closes the form through execClose.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            _aComInterface.Close();
        }

        private void btnScan_Click(object sender, EventArgs e) {
            getDc().Scan();
        }

        /// <summary>
        /// Probe numbers from the device run from 1 to 8 and map to slots 0 to 7; for example
        /// DeviceNumber 3 gives index 2, which is btnOpenBumbleBee3 and ledDevice3.
        /// </summary>
        private void FrmPS08_ComProbeConnected(object sender, DataCodecEventArgs e) {
            IProbe probe = null;

            if (InvokeRequired) {
                // Inovke execution on parent thread.
                Invoke(new Action<object, DataCodecEventArgs>(FrmPS08_ComProbeConnected), sender, e);
                return;
            }

            byte devNo = (byte)(e.ACommandSet.DeviceNumber - 1);

            // Execute on parent threah.
            switch (e.ACommandSet.ProbeType) {
            // The probe type decides which window is built; all four get the interface serial
            // number and this panel's MDI parent. An unknown type throws before any slot is
            // changed.
            case ProbeType.BumbleBee:
                probe = new FrmBumbleBee((CommandSetBumbleBee)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = MdiParent };
                break;
            case ProbeType.Sonic:
                probe = new FrmSonic((CommandSetSonic)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = MdiParent };
                break;
            case ProbeType.HSDP2000:
                probe = new FrmHSDP2000((CommandSetHSDP2000)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = MdiParent };
                break;
            case ProbeType.FireFLy:
                probe = new FrmFireFly((CommandSetFireFly)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = MdiParent };
                break;
            default:
                throw new Exception("Tried to open a new probe iframe window but the type of the probe is not known. Type numbe = " + e.ACommandSet.ProbeType.ToString() + ".");
            }
            // Caption reads "Open" because the new probe window has not been shown yet.
            _deviceButton[devNo].Text = "Open";
            _iProbes[devNo] = probe;
            _led[devNo].ColorOn = e.ACommandSet.GetRGBColor();
            _led[devNo].On = true;
        }

        private void FrmPS08_ComProbeRemoved(object sender, DataCodecEventArgs e) {
            if (InvokeRequired) {
                Invoke(new Action<object, DataCodecEventArgs>(FrmPS08_ComProbeRemoved), sender, e);
                return;
            }

            // Same 1-based to 0-based mapping as for connection; the slot goes back to "No Device"
            // with its LED off.
            int index = e.ACommandSet.DeviceNumber - 1;
            _deviceButton[index].Text = "No Device";
            _led[index].On = false;
            _iProbes[index] = null;
        }

        private void FrmPS08_ComVoltageMeasured(object sender, DataCodecEventArgs e) {
            if (InvokeRequired) {
                Invoke(new Action<object, DataCodecEventArgs>(FrmPS08_ComVoltageMeasured), sender, e);
                return;
            }

            // Values are read from the codec, not from the event arguments, and formatted with two
            // decimals under the "en" culture so the separator is always a point, for example
            // 5.034 becomes "5.03".
            lblValueDigitalSupply5V.Text = getDc().DigitalSupply5V.ToString("0.00", new CultureInfo("en"));
            lblValueAnalogSupplyPos9V.Text = getDc().AnalogSupplyPos9V.ToString("0.00", new CultureInfo("en"));
            lblValueAnalogSupplyNeg9V.Text = getDc().AnalogSupplyNeg9V.ToString("0.00", new CultureInfo("en"));
        }
    }
}
