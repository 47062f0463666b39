/*
 * Shows live readings of one BumbleBee probe and turns button clicks into commands on its command
 * set. The constructor wires device removal and builds the metadata dialog. Load sizes and places
 * the window and starts listening for data, and FormClosing removes both handlers and disposes the
 * dialog. Data and removal events may arrive off the UI thread and are passed back with Invoke
 * before any control is touched. The form has no control box, so the power supply window that
 * holds it drives its visibility through ProcessShowButton.
 */
namespace GUI
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using ComEngine;

    /// <summary>
    /// Window for one BumbleBee probe: shows the probe's data block and sends the mode and offset
    /// commands.
    /// </summary>
    public class FrmBumbleBee : Form, IProbe
    {
        #region Constant attributes
        private const int _cWidth = 255;
        private const int _cHeight = 250;
        #endregion
        #region Private attributes
        /// <summary>
        /// Serial number passed in by the caller; GetFormTitle places it before the probe's own
        /// serial number.
        /// </summary>
        public string PsSerialNumber { get; private set; }
        private CommandSetBumbleBee _commandSet;
        private FrmBumbleBeeMetadata _frmMetadata;
        #endregion
        #region Constructors
        public FrmBumbleBee(CommandSetBumbleBee p_commandSet, string p_psSerialNumber)
        {
            _commandSet = p_commandSet;
            PsSerialNumber = p_psSerialNumber;
            // Subscribed in the constructor rather than in Load, so removal closes the form even
            // if it was never shown. The removal in FormClosing works with a new delegate because
            // delegates compare equal by target and method.
            _commandSet.DeviceRemoved += new DeviceRemovedEventHandler(_commandSet_DeviceRemoved);
            _frmMetadata = new FrmBumbleBeeMetadata(p_commandSet);
            InitializeComponent();
        }
        #endregion

        #region Methods
        private void FrmBumbleBee_Load(object sender, EventArgs e)
        {
            ClientSize = new Size(_cWidth, _cHeight);
            // StartPosition is Manual, so the computed Location is kept instead of a system
            // default.
            Location = FrmMainWindow.AvailableLocation(this);
            _commandSet.DataReceived += _commandSet_DataReceived;
        }

        private void FrmBumbleBee_FormClosing(object sender, FormClosingEventArgs e)
        {
            _commandSet.DataReceived -= _commandSet_DataReceived;
            _commandSet.DeviceRemoved -= new DeviceRemovedEventHandler(_commandSet_DeviceRemoved);
            _frmMetadata.Dispose();
        }

        private void _commandSet_DataReceived(object sender)
        {
            // A hidden window skips the update; its labels catch up with the first data block
            // after it is shown again.
            if (!Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the re-entered call has updated the
                // controls on the UI thread.
                Invoke(new Action<object>(_commandSet_DataReceived), sender);
                return;
            }

            BumbleBeeData data = _commandSet.BumbleBeeData;
            // A fixed culture keeps the decimal point a dot whatever the user's settings: an
            // offset of 1.5 shows as "Offset: 1.50 V", and a temperature of 23.456 shows as
            // "Temperature: 23.5 °C".
            CultureInfo en = new CultureInfo("en");
            lblGlobalOffset.Text = "Offset: " + data.GlobalOffset.ToString("0.00", en) + " V";
            lblMode.Text = "Mode: " + data.Mode;
            ledPos.On = data.LEDOutPos;
            ledNeg.On = data.LEDOutNeg;
            ledMain.On = data.LEDOutMain;
            lblOverloads.Text = "Overloads: " + data.OverloadPosCount + " / " + data.OverloadNegCount + " / " + data.OverloadMainCount;
            lblTemperature.Text = "Temperature: " + data.TemperatureAverage.ToString("0.0", en) + " °C";
        }
        #endregion

        #region IProbe Members
        public Color GetRGBColor()
        {
            return _commandSet.GetRGBColor();
        }

        public void ProcessShowButton()
        {
            // Toggles the window: a visible one is hidden, and a hidden one is shown, focused and
            // retitled, with the metadata dialog getting the same title.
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
            return _commandSet.MetaData.Model + "[" + PsSerialNumber + "." + _commandSet.MetaData.SerialNumber + "]";
        }

        private void setHidden()
        {
            // Hiding may be requested from another thread, so the call is re-run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action(setHidden));
                return;
            }
            Hide();
        }

        private void _commandSet_DeviceRemoved(object sender)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object>(_commandSet_DeviceRemoved), sender);
                return;
            }

            // Only a visible window shows the message, and a hidden one closes silently. Close
            // raises FormClosing, which detaches both handlers.
            if (Visible)
            {
                MessageBox.Show("The BumbleBee probe with serial number " + _commandSet.MetaData.SerialNumber + " has been removed. The corresponding window will be closed now.");
            }
            Close();
        }
        #endregion

        #region GUI handling
        private void btnModePos_Click(object sender, EventArgs e)
        {
            _commandSet.CMDModePos();
        }

        private void btnModeNeg_Click(object sender, EventArgs e)
        {
            _commandSet.CMDModeNeg();
        }

        private void upDownOffset_Up(object sender, EventArgs e)
        {
            _commandSet.CMDOffsetPosSmall();
        }

        private void upDownOffset_Down(object sender, EventArgs e)
        {
            _commandSet.CMDOffsetNegSmall();
        }

        private void btnMetadata_Click(object sender, EventArgs e)
        {
            // The dialog is modal; it is built once in the constructor and reused for every click.
            _frmMetadata.ShowDialog();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblGlobalOffset = new System.Windows.Forms.Label();
            this.upDownOffset = new GUI.UpDown();
            this.lblMode = new System.Windows.Forms.Label();
            this.btnModePos = new System.Windows.Forms.Button();
            this.btnModeNeg = new System.Windows.Forms.Button();
            this.grBxOutputs = new System.Windows.Forms.GroupBox();
            this.ledPos = new UserControls.LED();
            this.ledNeg = new UserControls.LED();
            this.ledMain = new UserControls.LED();
            this.lblOverloads = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.btnMetadata = new System.Windows.Forms.Button();
            this.grBxOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGlobalOffset
            // 
            this.lblGlobalOffset.Location = new System.Drawing.Point(12, 12);
            this.lblGlobalOffset.Name = "lblGlobalOffset";
            this.lblGlobalOffset.Size = new System.Drawing.Size(120, 20);
            this.lblGlobalOffset.TabIndex = 0;
            this.lblGlobalOffset.Text = "Offset:";
            this.lblGlobalOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upDownOffset
            // 
            this.upDownOffset.Location = new System.Drawing.Point(140, 12);
            this.upDownOffset.Name = "upDownOffset";
            this.upDownOffset.TabIndex = 1;
            this.upDownOffset.Up += new GUI.UpHandler(this.upDownOffset_Up);
            this.upDownOffset.Down += new GUI.DownHandler(this.upDownOffset_Down);
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(12, 42);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(62, 23);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Mode:";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModePos
            // 
            this.btnModePos.Location = new System.Drawing.Point(80, 42);
            this.btnModePos.Name = "btnModePos";
            this.btnModePos.Size = new System.Drawing.Size(50, 23);
            this.btnModePos.TabIndex = 3;
            this.btnModePos.Text = "Pos";
            this.btnModePos.UseVisualStyleBackColor = true;
            this.btnModePos.Click += new System.EventHandler(this.btnModePos_Click);
            // 
            // btnModeNeg
            // 
            this.btnModeNeg.Location = new System.Drawing.Point(136, 42);
            this.btnModeNeg.Name = "btnModeNeg";
            this.btnModeNeg.Size = new System.Drawing.Size(50, 23);
            this.btnModeNeg.TabIndex = 4;
            this.btnModeNeg.Text = "Neg";
            this.btnModeNeg.UseVisualStyleBackColor = true;
            this.btnModeNeg.Click += new System.EventHandler(this.btnModeNeg_Click);
            // 
            // grBxOutputs
            // 
            this.grBxOutputs.Controls.Add(this.ledPos);
            this.grBxOutputs.Controls.Add(this.ledNeg);
            this.grBxOutputs.Controls.Add(this.ledMain);
            this.grBxOutputs.Location = new System.Drawing.Point(12, 72);
            this.grBxOutputs.Name = "grBxOutputs";
            this.grBxOutputs.Size = new System.Drawing.Size(174, 45);
            this.grBxOutputs.TabIndex = 5;
            this.grBxOutputs.TabStop = false;
            this.grBxOutputs.Text = "Pos / Neg / Main";
            // 
            // ledPos
            // 
            this.ledPos.Location = new System.Drawing.Point(20, 20);
            this.ledPos.Name = "ledPos";
            this.ledPos.TabIndex = 0;
            // 
            // ledNeg
            // 
            this.ledNeg.Location = new System.Drawing.Point(60, 20);
            this.ledNeg.Name = "ledNeg";
            this.ledNeg.TabIndex = 1;
            // 
            // ledMain
            // 
            this.ledMain.Location = new System.Drawing.Point(100, 20);
            this.ledMain.Name = "ledMain";
            this.ledMain.TabIndex = 2;
            // 
            // lblOverloads
            // 
            this.lblOverloads.Location = new System.Drawing.Point(12, 124);
            this.lblOverloads.Name = "lblOverloads";
            this.lblOverloads.Size = new System.Drawing.Size(180, 20);
            this.lblOverloads.TabIndex = 6;
            this.lblOverloads.Text = "Overloads:";
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(12, 148);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(180, 20);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "Temperature:";
            // 
            // btnMetadata
            // 
            this.btnMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMetadata.Location = new System.Drawing.Point(12, 180);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new System.Drawing.Size(69, 23);
            this.btnMetadata.TabIndex = 8;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // FrmBumbleBee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 250);
            this.ControlBox = false;
            this.Controls.Add(this.lblGlobalOffset);
            this.Controls.Add(this.upDownOffset);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.btnModePos);
            this.Controls.Add(this.btnModeNeg);
            this.Controls.Add(this.grBxOutputs);
            this.Controls.Add(this.lblOverloads);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.btnMetadata);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmBumbleBee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmBumbleBee";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBumbleBee_FormClosing);
            this.Load += new System.EventHandler(this.FrmBumbleBee_Load);
            this.grBxOutputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGlobalOffset;
        private GUI.UpDown upDownOffset;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Button btnModePos;
        private System.Windows.Forms.Button btnModeNeg;
        private System.Windows.Forms.GroupBox grBxOutputs;
        private UserControls.LED ledPos;
        private UserControls.LED ledNeg;
        private UserControls.LED ledMain;
        private System.Windows.Forms.Label lblOverloads;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Button btnMetadata;
        #endregion
    }
}
