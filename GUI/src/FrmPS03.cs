/*
 * Shows one PS-03 power supply window for a single communication interface, with four probe slots
 * that each have a button and an LED, plus supply voltage labels. Probe windows are created and
 * dropped through the data codec's connect and remove events, and all three per-slot arrays are
 * indexed by the device number minus one. A background thread polls every live probe's colour once
 * per second and pushes it to the matching LED through Invoke, and closes the form once the
 * interface reports closed. A static serial-number list, shared by all such windows, detects the
 * same unit opened through two interfaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using ApplicationState;
using ComEngine;

using UserControls;

namespace GUI
{
    public class FrmPS03 : Form
    {
        #region const and member declarations

        /// <summary>
        /// Pause between worker passes, so LED colours and the closed-interface check lag by up to
        /// one second.
        /// </summary>
        private const int _cSleepMs = 1000;

        /// <summary>
        /// Client size applied in Load, replacing the designer's 323x363.
        /// </summary>
        private const int _cWidth = 260;
        private const int _cHeight = 305;

        /// <summary>
        /// Loop flag for the worker thread; FormClosing clears it, and the loop stops after its
        /// current sleep.
        /// </summary>
        private bool _working;
        private Thread _worker;

        /// <summary>
        /// Created with the interface in the constructor, shown modally by the Metadata button and
        /// closed in FormClosing.
        /// </summary>
        private FrmPsMetadata _frmPsMetadata;

        private AComInterface _aComInterface;

        /// <summary>
        /// Shared by every PS-03 window. The constructor adds this unit's serial and FormClosing
        /// removes that one entry, so a serial already present means the unit is open through a
        /// second interface.
        /// </summary>
        private static List<String> _serialNumbers = new List<String>();

        #endregion const and member declarations

        #region designer members

        private IContainer components;
        private PictureBox pcBxPowerSupply03;
        private Button btnOpenBumbleBee1;
        private Button btnOpenBumbleBee2;
        private Button btnOpenBumbleBee3;
        private Button btnOpenBumbleBee4;
        private UserControls.LED ledDevice1;
        private UserControls.LED ledDevice2;
        private UserControls.LED ledDevice3;
        private UserControls.LED ledDevice4;
        private Button btnMetadata;
        private Button btnClose;
        private Button btnScan;
        private GroupBox grpVoltages;
        private Label lblValueDigitalSupply5V;
        private Label lblValueAnalogSupplyNeg9V;
        private Label lblValueAnalogSupplyPos9V;
        private Label lblVoltAnalogSupplyNeg9V;
        private Label lblVoltAnalogSupplyPos9V;
        private Label lblVoltDigitalSupply5V;
        private Label lblAnalogSupplyNeg9V;
        private Label lblAnalogSupplyPos9V;
        private Label lblDigitalSupply5V;

        #endregion designer members

        #region constructor, load, closing

        /// <summary>
        /// Starts the worker before Load runs; that is harmless because the worker only touches
        /// slots whose probe is set, and probes are set only by the connect handler subscribed in
        /// Load. The serial is added even when already present, so a unit open twice has two
        /// entries and closing one window removes only one.
        /// </summary>
        public FrmPS03(AComInterface p_interface)
        {
            _aComInterface = p_interface;
            _frmPsMetadata = new FrmPsMetadata(_aComInterface, 0);

            this.InitializeComponent();
            // Title is "PS-03[serial]" plus " (USB)" or " (XPort)". Any other interface type gets
            // no suffix.
            this.Text = "PS-03[" + p_interface.GetSerialNumber() + "]";

            switch (_aComInterface.Type)
            {
                case ComInterfaceType.ComInterfaceUsb:
                    this.Text = this.Text + " (USB)";
                    break;
                case ComInterfaceType.ComInterfaceXPort:
                    this.Text = this.Text + " (XPort)";
                    break;
            }

            _working = true;
            _worker = new Thread(work);
            _worker.Start();

            String serialNumber = getDc().MetaData.SerialNumber;
            if (_serialNumbers.Contains(serialNumber))
            {
                MessageBox.Show("The powersupply PS-03 with the serial number " + serialNumber.TrimEnd() + " has just been connected twice (via USB and via XPORT). Please remove one of the two instances!");
            }
            _serialNumbers.Add(serialNumber);
        }

        /// <summary>
        /// Fills the slot arrays from the designer controls and subscribes to interface and codec
        /// events; handlers index these arrays, so the order matters.
        /// </summary>
        private void FrmPS03_Load(object sender, EventArgs e)
        {
            ClientSize = new Size(_cWidth, _cHeight);
            Location = FrmMainWindow.AvailableLocation(this);

            _led[0] = ledDevice1;
            _led[1] = ledDevice2;
            _led[2] = ledDevice3;
            _led[3] = ledDevice4;     

            _deviceButton[0] = btnOpenBumbleBee1;
            _deviceButton[1] = btnOpenBumbleBee2;
            _deviceButton[2] = btnOpenBumbleBee3;
            _deviceButton[3] = btnOpenBumbleBee4;

            _aComInterface.ComDeviceRemoved += _aComInterface_ComDeviceRemoved;
            getDc().ComProbeConnected += FrmPS03_ComProbeConnected;
            getDc().ComProbeRemoved += FrmPS03_ComProbeRemoved;
            getDc().ComVoltageMeasured += FrmPS03_ComVoltageMeasured;
        }

        private void FrmPS03_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes a single matching entry, leaving the other window's entry when the same unit
            // is open twice.
            _serialNumbers.Remove(getDc().MetaData.SerialNumber);

            _working = false;
            // Closes each live probe window. A failure is swallowed so the remaining probes and
            // the unsubscribes below still run.
            for (int i = 0; i < _iProbes.Length; i++)
            {
                if (_iProbes[i] != null)
                {
                    try
                    {
                        _iProbes[i].Close();
                        _iProbes[i] = null;
                    }
                    catch (Exception)
                    { }
                }
            }

            getDc().ComProbeConnected -= FrmPS03_ComProbeConnected;
            getDc().ComProbeRemoved -= FrmPS03_ComProbeRemoved;
            getDc().ComVoltageMeasured -= FrmPS03_ComVoltageMeasured;

            _aComInterface.ComDeviceRemoved -= _aComInterface_ComDeviceRemoved;

            _frmPsMetadata.Close();            
        }

        #endregion constructor, load, closing

        #region worker

        /// <summary>
        /// Runs on the worker thread until the form closes or the application stops running.
        /// Interface closure is detected here by polling, not through the empty ComDeviceRemoved
        /// handler.
        /// </summary>
        private void work(object state)
        {
            while (_working && ApplicationState.ApplicationState.IsRunning)
            {
                for (int i = 0; i < _iProbes.Length; i++)
                {
                    try
                    {
                        // Each probe is read inside its own try, so one failing probe does not
                        // stop the others from updating.
                        if (_iProbes[i] != null)
                        {
                            setLEDColor(i, _iProbes[i].GetRGBColor());
                        }
                    }
                    catch (Exception) { }
                }

                // Reached after the Close button or a lost connection; execClose then closes the
                // form, whose FormClosing clears _working and ends this loop.
                if (_aComInterface.Closed)
                {
                    execClose();
                }

                // The sleep time determines how often the colours in the 
                // device application windows are updated.
                Thread.Sleep(_cSleepMs);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the worker waits until the UI thread has set the colour.
        /// </summary>
        private void setLEDColor(int p_idx, Color p_color)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, Color>(setLEDColor), p_idx, p_color);
            }
            else
            {
                _led[p_idx].ColorOn = p_color;
            }
        }

        /// <summary>
        /// Shows the removal message and closes the form on the UI thread, whichever thread calls
        /// it.
        /// </summary>
        private void execClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(execClose));
            }
            else
            {
                MessageBox.Show("Com device PS-03 with serial number " + getDc().MetaData.SerialNumber + " has been removed.");
                this.Close();
            }
        }

        private DataCodec getDc()
        {
            return _aComInterface.DataCodec;
        }

        #endregion worker

        #region UI control
        #region All Close
        /// <summary>
        /// Kept empty; closure is handled by the worker's poll of the interface's Closed flag.
        /// </summary>
        private void _aComInterface_ComDeviceRemoved(object sender, ComInterfaceEventArgs e)
        {
        }
        #endregion

        #region Button Click eventhandler

        /// <summary>
        /// Toggles the slot's probe window and labels the button "Close" while the window is
        /// visible and "Open" otherwise. An empty slot ignores the click.
        /// </summary>
        private void btnOpenBumbleBee1_Click(object sender, EventArgs e)
        {
            if (_iProbes[0] != null)
            {
                _iProbes[0].ProcessShowButton();
                _deviceButton[0].Text = _iProbes[0].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee2_Click(object sender, EventArgs e)
        {
            if (_iProbes[1] != null)
            {
                _iProbes[1].ProcessShowButton();
                _deviceButton[1].Text = _iProbes[1].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee3_Click(object sender, EventArgs e)
        {
            if (_iProbes[2] != null)
            {
                _iProbes[2].ProcessShowButton();
                _deviceButton[2].Text = _iProbes[2].Visible ? "Close" : "Open";
            }
        }

        private void btnOpenBumbleBee4_Click(object sender, EventArgs e)
        {
            if (_iProbes[3] != null)
            {
                _iProbes[3].ProcessShowButton();
                _deviceButton[3].Text = _iProbes[3].Visible ? "Close" : "Open";
            }
        }

        /// <summary>
        /// Copies this window's title so the dialog names the same unit and interface.
        /// </summary>
        private void btnMetadata_Click(object sender, EventArgs e)
        {
            _frmPsMetadata.Text = this.Text;
            _frmPsMetadata.ShowDialog();
        }

        /// <summary>
        /// Closes only the interface; the form itself closes within about one second, when the
        /// worker sees the closed flag and calls execClose.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _aComInterface.Close();
        }
        /// <summary>
        /// The Scan button is hidden in the designer, so this runs only if it is made visible.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            getDc().Scan();
        }

        #endregion Button Click eventhandler
        #endregion UI control

        #region event controls

        /// <summary>
        /// Slot arrays shared by the event handlers and the worker, indexed by DeviceNumber - 1
        /// (device 1 is slot 0). A null probe marks an empty slot.
        /// </summary>
        private Button[] _deviceButton = new Button[4];

        private UserControls.LED[] _led = new UserControls.LED[4];

        private IProbe[] _iProbes = new IProbe[4];

        void FrmPS03_ComProbeConnected(object sender, DataCodecEventArgs e)
        {
            IProbe iProbe = null;

            #region InvokeRequired

            // The codec may raise this off the UI thread; the handler re-enters itself on the UI
            // thread and returns so the body runs once.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DataCodecEventArgs>(FrmPS03_ComProbeConnected), sender, e);
                return;
            }

            #endregion InvokeRequired

            // DeviceNumber is 1-based and must lie in 1..4 for the arrays; for example, device 3
            // maps to slot 2.
            byte cmdIdx = (byte)(e.ACommandSet.DeviceNumber - 1);

            // Example: open frmBumbleBee with correct adress.
            switch (e.ACommandSet.ProbeType)
            {
                case ProbeType.BumbleBee:
                    iProbe = new FrmBumbleBee((CommandSetBumbleBee)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                    break;

                case ProbeType.Sonic:
                    iProbe = new FrmSonic((CommandSetSonic)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                    break;

                case ProbeType.HSDP2000:
                    iProbe = new FrmHSDP2000((CommandSetHSDP2000)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                    break;

                case ProbeType.FireFLy:
                    iProbe = new FrmFireFly((CommandSetFireFly)e.ACommandSet, _aComInterface.GetSerialNumber()) { MdiParent = this.MdiParent };
                    break;

                default:
                    // An unknown probe type throws before any slot is touched, so the slot keeps
                    // its previous state.
                    throw new Exception("Tried to open a new probe iframe window but the type of the probe is not known. Type numbe = " + e.ACommandSet.ProbeType.ToString() + ".");
            }

            _deviceButton[cmdIdx].Text = "Open";
            _iProbes[cmdIdx] = iProbe;
            // The LED starts with the command set's colour; afterwards the worker refreshes it
            // from the probe window each second.
            _led[cmdIdx].ColorOn = e.ACommandSet.GetRGBColor();
            _led[cmdIdx].On = true;
        }

        void FrmPS03_ComProbeRemoved(object sender, DataCodecEventArgs e)
        {
            #region InvokeRequired

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DataCodecEventArgs>(FrmPS03_ComProbeRemoved), sender, e);
                return;
            }

            #endregion InvokeRequired

            // Returns the slot to its designer state: "No Device", LED off, and no probe, so the
            // worker and the slot's button ignore it.
            int deviceNumber = e.ACommandSet.DeviceNumber;
            _deviceButton[deviceNumber - 1].Text = "No Device";
            _led[deviceNumber - 1].On = false;
            _iProbes[deviceNumber - 1] = null;
        }

        private void FrmPS03_ComVoltageMeasured(object sender, DataCodecEventArgs e)
        {
            #region InvokeRequired

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DataCodecEventArgs>(FrmPS03_ComVoltageMeasured), sender, e);
                return;
            }

            #endregion InvokeRequired

            // Reads the values from the codec and formats them with two decimals in English
            // culture, so the decimal separator is a dot whatever the system locale; for example,
            // 5.0312 becomes "5.03".
            this.lblValueDigitalSupply5V.Text = getDc().DigitalSupply5V.ToString("0.00", new CultureInfo("en"));
            this.lblValueAnalogSupplyPos9V.Text = getDc().AnalogSupplyPos9V.ToString("0.00", new CultureInfo("en"));
            this.lblValueAnalogSupplyNeg9V.Text = getDc().AnalogSupplyNeg9V.ToString("0.00", new CultureInfo("en"));
        }

        #endregion event controls

        #region designer code

        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base Form release its
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Scan button and the voltage group box start hidden, and the
        /// designer's client size is overridden in Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPS03));
            this.pcBxPowerSupply03 = new PictureBox();
            this.btnOpenBumbleBee1 = new Button();
            this.btnOpenBumbleBee2 = new Button();
            this.btnOpenBumbleBee3 = new Button();
            this.btnOpenBumbleBee4 = new Button();
            this.ledDevice1 = new UserControls.LED();
            this.ledDevice2 = new UserControls.LED();
            this.ledDevice3 = new UserControls.LED();
            this.ledDevice4 = new UserControls.LED();
            this.btnMetadata = new Button();
            this.btnClose = new Button();
            this.btnScan = new Button();
            this.grpVoltages = new GroupBox();
            this.lblValueDigitalSupply5V = new Label();
            this.lblValueAnalogSupplyNeg9V = new Label();
            this.lblValueAnalogSupplyPos9V = new Label();
            this.lblVoltAnalogSupplyNeg9V = new Label();
            this.lblVoltAnalogSupplyPos9V = new Label();
            this.lblVoltDigitalSupply5V = new Label();
            this.lblAnalogSupplyNeg9V = new Label();
            this.lblAnalogSupplyPos9V = new Label();
            this.lblDigitalSupply5V = new Label();
            ((ISupportInitialize)(this.pcBxPowerSupply03)).BeginInit();
            this.grpVoltages.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcBxPowerSupply03
            // 
            this.pcBxPowerSupply03.Dock = DockStyle.Left;
            this.pcBxPowerSupply03.Image = ((Image)(resources.GetObject("pcBxPowerSupply03.Image")));
            this.pcBxPowerSupply03.Location = new Point(0, 0);
            this.pcBxPowerSupply03.Margin = new Padding(0);
            this.pcBxPowerSupply03.MaximumSize = new Size(176, 374);
            this.pcBxPowerSupply03.MinimumSize = new Size(176, 374);
            this.pcBxPowerSupply03.Name = "pcBxPowerSupply03";
            this.pcBxPowerSupply03.Size = new Size(176, 374);
            this.pcBxPowerSupply03.SizeMode = PictureBoxSizeMode.Zoom;
            this.pcBxPowerSupply03.TabIndex = 0;
            this.pcBxPowerSupply03.TabStop = false;
            // 
            // btnOpenBumbleBee1
            // 
            this.btnOpenBumbleBee1.BackColor = Color.White;
            this.btnOpenBumbleBee1.Cursor = Cursors.Hand;
            this.btnOpenBumbleBee1.Location = new Point(223, 74);
            this.btnOpenBumbleBee1.Margin = new Padding(4);
            this.btnOpenBumbleBee1.Name = "btnOpenBumbleBee1";
            this.btnOpenBumbleBee1.Size = new Size(99, 33);
            this.btnOpenBumbleBee1.TabIndex = 1;
            this.btnOpenBumbleBee1.TabStop = false;
            this.btnOpenBumbleBee1.Text = "No Device";
            this.btnOpenBumbleBee1.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee1.Click += new EventHandler(this.btnOpenBumbleBee1_Click);
            // 
            // btnOpenBumbleBee2
            // 
            this.btnOpenBumbleBee2.BackColor = Color.White;
            this.btnOpenBumbleBee2.Cursor = Cursors.Hand;
            this.btnOpenBumbleBee2.Location = new Point(223, 113);
            this.btnOpenBumbleBee2.Margin = new Padding(4);
            this.btnOpenBumbleBee2.Name = "btnOpenBumbleBee2";
            this.btnOpenBumbleBee2.Size = new Size(99, 33);
            this.btnOpenBumbleBee2.TabIndex = 2;
            this.btnOpenBumbleBee2.TabStop = false;
            this.btnOpenBumbleBee2.Text = "No Device";
            this.btnOpenBumbleBee2.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee2.Click += new EventHandler(this.btnOpenBumbleBee2_Click);
            // 
            // btnOpenBumbleBee3
            // 
            this.btnOpenBumbleBee3.BackColor = Color.White;
            this.btnOpenBumbleBee3.Cursor = Cursors.Hand;
            this.btnOpenBumbleBee3.Location = new Point(223, 154);
            this.btnOpenBumbleBee3.Margin = new Padding(4);
            this.btnOpenBumbleBee3.Name = "btnOpenBumbleBee3";
            this.btnOpenBumbleBee3.Size = new Size(99, 33);
            this.btnOpenBumbleBee3.TabIndex = 3;
            this.btnOpenBumbleBee3.TabStop = false;
            this.btnOpenBumbleBee3.Text = "No Device";
            this.btnOpenBumbleBee3.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee3.Click += new EventHandler(this.btnOpenBumbleBee3_Click);
            // 
            // btnOpenBumbleBee4
            // 
            this.btnOpenBumbleBee4.BackColor = Color.White;
            this.btnOpenBumbleBee4.Cursor = Cursors.Hand;
            this.btnOpenBumbleBee4.Location = new Point(223, 193);
            this.btnOpenBumbleBee4.Margin = new Padding(4);
            this.btnOpenBumbleBee4.Name = "btnOpenBumbleBee4";
            this.btnOpenBumbleBee4.Size = new Size(99, 33);
            this.btnOpenBumbleBee4.TabIndex = 4;
            this.btnOpenBumbleBee4.TabStop = false;
            this.btnOpenBumbleBee4.Text = "No Device";
            this.btnOpenBumbleBee4.UseVisualStyleBackColor = false;
            this.btnOpenBumbleBee4.Click += new EventHandler(this.btnOpenBumbleBee4_Click);
            // 
            // ledDevice1
            // 
            this.ledDevice1.Blink = false;
            this.ledDevice1.BorderColor = Color.Black;
            this.ledDevice1.BorderWidth = 1F;
            this.ledDevice1.ColorOff = Color.DarkGray;
            this.ledDevice1.ColorOn = Color.Black;
            this.ledDevice1.Location = new Point(188, 81);
            this.ledDevice1.Margin = new Padding(5);
            this.ledDevice1.Name = "ledDevice1";
            this.ledDevice1.On = false;
            this.ledDevice1.Size = new Size(20, 18);
            this.ledDevice1.TabIndex = 15;
            this.ledDevice1.TabStop = false;
            // 
            // ledDevice2
            // 
            this.ledDevice2.Blink = false;
            this.ledDevice2.BorderColor = Color.Black;
            this.ledDevice2.BorderWidth = 1F;
            this.ledDevice2.ColorOff = Color.DarkGray;
            this.ledDevice2.ColorOn = Color.Black;
            this.ledDevice2.Location = new Point(188, 121);
            this.ledDevice2.Margin = new Padding(5);
            this.ledDevice2.Name = "ledDevice2";
            this.ledDevice2.On = false;
            this.ledDevice2.Size = new Size(20, 18);
            this.ledDevice2.TabIndex = 16;
            this.ledDevice2.TabStop = false;
            // 
            // ledDevice3
            // 
            this.ledDevice3.Blink = false;
            this.ledDevice3.BorderColor = Color.Black;
            this.ledDevice3.BorderWidth = 1F;
            this.ledDevice3.ColorOff = Color.DarkGray;
            this.ledDevice3.ColorOn = Color.Black;
            this.ledDevice3.Location = new Point(188, 160);
            this.ledDevice3.Margin = new Padding(5);
            this.ledDevice3.Name = "ledDevice3";
            this.ledDevice3.On = false;
            this.ledDevice3.Size = new Size(20, 18);
            this.ledDevice3.TabIndex = 17;
            this.ledDevice3.TabStop = false;
            // 
            // ledDevice4
            // 
            this.ledDevice4.Blink = false;
            this.ledDevice4.BorderColor = Color.Black;
            this.ledDevice4.BorderWidth = 1F;
            this.ledDevice4.ColorOff = Color.DarkGray;
            this.ledDevice4.ColorOn = Color.Black;
            this.ledDevice4.Location = new Point(188, 201);
            this.ledDevice4.Margin = new Padding(5);
            this.ledDevice4.Name = "ledDevice4";
            this.ledDevice4.On = false;
            this.ledDevice4.Size = new Size(20, 18);
            this.ledDevice4.TabIndex = 18;
            this.ledDevice4.TabStop = false;
            // 
            // btnMetadata
            // 
            this.btnMetadata.Location = new Point(223, 330);
            this.btnMetadata.Margin = new Padding(4);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new Size(99, 28);
            this.btnMetadata.TabIndex = 5;
            this.btnMetadata.TabStop = false;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new EventHandler(this.btnMetadata_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(221, 294);
            this.btnClose.Margin = new Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(221, 258);
            this.btnScan.Margin = new Padding(4);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(100, 28);
            this.btnScan.TabIndex = 20;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Visible = false;
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // grpVoltages
            // 
            this.grpVoltages.Controls.Add(this.lblValueDigitalSupply5V);
            this.grpVoltages.Controls.Add(this.lblValueAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblValueAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblVoltAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblVoltAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblVoltDigitalSupply5V);
            this.grpVoltages.Controls.Add(this.lblAnalogSupplyNeg9V);
            this.grpVoltages.Controls.Add(this.lblAnalogSupplyPos9V);
            this.grpVoltages.Controls.Add(this.lblDigitalSupply5V);
            this.grpVoltages.Location = new Point(188, 366);
            this.grpVoltages.Margin = new Padding(4);
            this.grpVoltages.Name = "grpVoltages";
            this.grpVoltages.Padding = new Padding(4);
            this.grpVoltages.Size = new Size(133, 81);
            this.grpVoltages.TabIndex = 34;
            this.grpVoltages.TabStop = false;
            this.grpVoltages.Text = "Supply voltages";
            this.grpVoltages.Visible = false;
            // 
            // lblValueDigitalSupply5V
            // 
            this.lblValueDigitalSupply5V.AutoSize = true;
            this.lblValueDigitalSupply5V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblValueDigitalSupply5V.Location = new Point(57, 26);
            this.lblValueDigitalSupply5V.Margin = new Padding(1, 0, 1, 0);
            this.lblValueDigitalSupply5V.Name = "lblValueDigitalSupply5V";
            this.lblValueDigitalSupply5V.Size = new Size(13, 17);
            this.lblValueDigitalSupply5V.TabIndex = 41;
            this.lblValueDigitalSupply5V.Text = "-";
            // 
            // lblValueAnalogSupplyNeg9V
            // 
            this.lblValueAnalogSupplyNeg9V.AutoSize = true;
            this.lblValueAnalogSupplyNeg9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblValueAnalogSupplyNeg9V.Location = new Point(57, 58);
            this.lblValueAnalogSupplyNeg9V.Margin = new Padding(1, 0, 1, 0);
            this.lblValueAnalogSupplyNeg9V.Name = "lblValueAnalogSupplyNeg9V";
            this.lblValueAnalogSupplyNeg9V.Size = new Size(13, 17);
            this.lblValueAnalogSupplyNeg9V.TabIndex = 40;
            this.lblValueAnalogSupplyNeg9V.Text = "-";
            // 
            // lblValueAnalogSupplyPos9V
            // 
            this.lblValueAnalogSupplyPos9V.AutoSize = true;
            this.lblValueAnalogSupplyPos9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblValueAnalogSupplyPos9V.Location = new Point(57, 42);
            this.lblValueAnalogSupplyPos9V.Margin = new Padding(1, 0, 1, 0);
            this.lblValueAnalogSupplyPos9V.Name = "lblValueAnalogSupplyPos9V";
            this.lblValueAnalogSupplyPos9V.Size = new Size(13, 17);
            this.lblValueAnalogSupplyPos9V.TabIndex = 39;
            this.lblValueAnalogSupplyPos9V.Text = "-";
            // 
            // lblVoltAnalogSupplyNeg9V
            // 
            this.lblVoltAnalogSupplyNeg9V.AutoSize = true;
            this.lblVoltAnalogSupplyNeg9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltAnalogSupplyNeg9V.Location = new Point(96, 42);
            this.lblVoltAnalogSupplyNeg9V.Margin = new Padding(1, 0, 1, 0);
            this.lblVoltAnalogSupplyNeg9V.Name = "lblVoltAnalogSupplyNeg9V";
            this.lblVoltAnalogSupplyNeg9V.Size = new Size(17, 17);
            this.lblVoltAnalogSupplyNeg9V.TabIndex = 38;
            this.lblVoltAnalogSupplyNeg9V.Text = "V";
            // 
            // lblVoltAnalogSupplyPos9V
            // 
            this.lblVoltAnalogSupplyPos9V.AutoSize = true;
            this.lblVoltAnalogSupplyPos9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltAnalogSupplyPos9V.Location = new Point(96, 58);
            this.lblVoltAnalogSupplyPos9V.Margin = new Padding(1, 0, 1, 0);
            this.lblVoltAnalogSupplyPos9V.Name = "lblVoltAnalogSupplyPos9V";
            this.lblVoltAnalogSupplyPos9V.Size = new Size(17, 17);
            this.lblVoltAnalogSupplyPos9V.TabIndex = 37;
            this.lblVoltAnalogSupplyPos9V.Text = "V";
            // 
            // lblVoltDigitalSupply5V
            // 
            this.lblVoltDigitalSupply5V.AutoSize = true;
            this.lblVoltDigitalSupply5V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltDigitalSupply5V.Location = new Point(96, 26);
            this.lblVoltDigitalSupply5V.Margin = new Padding(1, 0, 1, 0);
            this.lblVoltDigitalSupply5V.Name = "lblVoltDigitalSupply5V";
            this.lblVoltDigitalSupply5V.Size = new Size(17, 17);
            this.lblVoltDigitalSupply5V.TabIndex = 36;
            this.lblVoltDigitalSupply5V.Text = "V";
            // 
            // lblAnalogSupplyNeg9V
            // 
            this.lblAnalogSupplyNeg9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalogSupplyNeg9V.Location = new Point(9, 58);
            this.lblAnalogSupplyNeg9V.Margin = new Padding(1, 0, 1, 0);
            this.lblAnalogSupplyNeg9V.Name = "lblAnalogSupplyNeg9V";
            this.lblAnalogSupplyNeg9V.Size = new Size(45, 20);
            this.lblAnalogSupplyNeg9V.TabIndex = 35;
            this.lblAnalogSupplyNeg9V.Text = "-9V:";
            this.lblAnalogSupplyNeg9V.TextAlign = ContentAlignment.TopRight;
            // 
            // lblAnalogSupplyPos9V
            // 
            this.lblAnalogSupplyPos9V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalogSupplyPos9V.Location = new Point(9, 42);
            this.lblAnalogSupplyPos9V.Margin = new Padding(1, 0, 1, 0);
            this.lblAnalogSupplyPos9V.Name = "lblAnalogSupplyPos9V";
            this.lblAnalogSupplyPos9V.Size = new Size(45, 23);
            this.lblAnalogSupplyPos9V.TabIndex = 34;
            this.lblAnalogSupplyPos9V.Text = "+9V:";
            this.lblAnalogSupplyPos9V.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDigitalSupply5V
            // 
            this.lblDigitalSupply5V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDigitalSupply5V.Location = new Point(9, 26);
            this.lblDigitalSupply5V.Margin = new Padding(1, 0, 1, 0);
            this.lblDigitalSupply5V.Name = "lblDigitalSupply5V";
            this.lblDigitalSupply5V.RightToLeft = RightToLeft.No;
            this.lblDigitalSupply5V.Size = new Size(45, 16);
            this.lblDigitalSupply5V.TabIndex = 33;
            this.lblDigitalSupply5V.Text = "5V:";
            this.lblDigitalSupply5V.TextAlign = ContentAlignment.TopRight;
            // 
            // FrmPS03
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(323, 363);
            this.ControlBox = false;
            this.Controls.Add(this.grpVoltages);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.ledDevice4);
            this.Controls.Add(this.ledDevice3);
            this.Controls.Add(this.ledDevice2);
            this.Controls.Add(this.ledDevice1);
            this.Controls.Add(this.btnOpenBumbleBee4);
            this.Controls.Add(this.btnOpenBumbleBee3);
            this.Controls.Add(this.btnOpenBumbleBee2);
            this.Controls.Add(this.btnOpenBumbleBee1);
            this.Controls.Add(this.pcBxPowerSupply03);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(341, 410);
            this.MinimumSize = new Size(341, 410);
            this.Name = "FrmPS03";
            this.ShowIcon = false;
            this.Text = "Power Supply 03";
            this.FormClosing += new FormClosingEventHandler(this.FrmPS03_FormClosing);
            this.Load += new EventHandler(this.FrmPS03_Load);
            ((ISupportInitialize)(this.pcBxPowerSupply03)).EndInit();
            this.grpVoltages.ResumeLayout(false);
            this.grpVoltages.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion designer code
    }
}
