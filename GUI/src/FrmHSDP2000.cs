/*
 * Lets the user read and set one probe's global offset in volts through two linked controls, a
 * numeric box and a vertical slider, and sends each change to the probe with WRGlobalOffset. Each
 * time the window is shown, its labels and limits are set from the HSDPVariants entry whose UID
 * matches the probe's UUID, or from the model name if no entry matches. The box and slider
 * handlers update each other and briefly detach the other's handler so that one user action writes
 * the offset only once. A DeviceRemoved event from the command set is moved onto the UI thread and
 * closes the form. Closing unsubscribes from that event and disposes the metadata window.
 */
namespace GUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;
    using ComEngine;
    using GUI.Properties;
    using Serialization;

    /// <summary>
    /// Window for one probe. Offsets are in volts and are written to the probe through the command
    /// set. The slider works in hundredths of a volt.
    /// </summary>
    public class FrmHSDP2000 : Form, IProbe
    {
        #region Constant attributes
        /// <summary>
        /// Client width and height, applied in Load in place of the designer's 264 by 307 size.
        /// </summary>
        private const int _cWidth  = 255;
        private const int _cHeight = 300;
        /// <summary>
        /// Volts per slider step. Example: a range of 12 gives a slider from -1200 to 1200, and a
        /// slider value of 350 means 3.50 V.
        /// </summary>
        private static readonly decimal _cSliderScale = 0.01m;
        #endregion
        #region Private attributes
        /// <summary>
        /// Serial number passed in by the creator; it appears inside the square brackets of the
        /// window title, before the probe's own serial number.
        /// </summary>
        public string PsSerialNumber { get; private set; }
        /// <summary>
        /// Supplies the probe metadata and receives every offset write; its DeviceRemoved event
        /// closes this window.
        /// </summary>
        private CommandSetHSDP2000 _commandSet;
        private HSDP2000Data _hsdp2000Data;
        private FrmDeviceMetadata _frmMetadata;
        /// <summary>
        /// Table of known probe variants, searched by UUID each time the window becomes visible.
        /// </summary>
        private HSDPVariants _variants;
        #endregion
        #region Constructors
        /// <summary>
        /// Takes the command set for one probe and the serial number to show in the title.
        /// </summary>
        public FrmHSDP2000(CommandSetHSDP2000 p_commandSet, string p_psSerialNumber)
        {
            _commandSet = p_commandSet;
            PsSerialNumber = p_psSerialNumber;
            _commandSet.DeviceRemoved += new DeviceRemovedEventHandler(_commandSet_DeviceRemoved);   
            // Created once here and shown again each time the Metadata button is clicked.
            _frmMetadata = new FrmDeviceMetadata(p_commandSet);
            _variants = new HSDPVariants();
            // Builds the controls and wires the designer's handlers, including Load and
            // VisibleChanged, which run only later when the form is first shown.
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs for every close, whether it comes from the user, IProbe.Close or
        /// _commandSet_DeviceRemoved.
        /// </summary>
        private void FrmHSDP2000_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detached so the command set no longer calls into this closed form. The metadata
            // window is owned here and is disposed with it.
            _commandSet.DeviceRemoved -= new DeviceRemovedEventHandler(_commandSet_DeviceRemoved);
            _frmMetadata.Dispose();
        }

        private void FrmHSDP2000_Load(object sender, EventArgs e)
        {
            // Replaces the designer's client size with 255 by 300.
            ClientSize = new System.Drawing.Size(_cWidth, _cHeight);
            // The main window chooses the position; StartPosition is Manual in the designer, so
            // this value is kept.
            Location = FrmMainWindow.AvailableLocation(this);
            // Replaces the designer's null "Not set" state with 0 V.
            numTxBxOffset.Value = 0;
            // Each session starts with a zero offset on both the box and the probe.
            _commandSet.WRGlobalOffset(0);
        }

        private void FrmHSDP2000_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show, so the limits are set again from the probe's current metadata
            // each time.
            if (this.Visible)
            {
                bool found = false;
                for (int i = 0; i < _variants.Variants.Length; i++)
                {
                    // The first variant whose UID matches the probe's UUID wins.
                    if (_variants.Variants[i].UID == _commandSet.MetaData.UUID)
                    {
                        lblAttenuation.Text = _variants.Variants[i].Attenuation;
                        lblModel.Text = _variants.Variants[i].Model;
                        lblRange.Text = _variants.Variants[i].Range;
                        lblVMax.Text = _variants.Variants[i].VMax;
                        lblVoltNeg.Text = "- " + _variants.Variants[i].OffsetRange.ToString() + " V";
                        lblVoltPos.Text = "+ " + _variants.Variants[i].OffsetRange.ToString() + " V";
                        // Example: an OffsetRange of 8 gives a slider from -800 to 800 and box
                        // limits of -8 to 8, so one slider step is still 0.01 V.
                        tBarGlobalOffset.Minimum = _variants.Variants[i].OffsetRange * -100;
                        tBarGlobalOffset.Maximum = _variants.Variants[i].OffsetRange * 100;
                        // A large step is 2 V and a small step is 1 V.
                        tBarGlobalOffset.LargeChange = 200;
                        tBarGlobalOffset.SmallChange = 100;
                        // The box limits in volts equal the slider limits times _cSliderScale, and
                        // numTxBxOffset_ValueChanged depends on this to keep the converted value
                        // within the slider range.
                        numTxBxOffset.MaxValue = _variants.Variants[i].OffsetRange;
                        numTxBxOffset.MinValue = -_variants.Variants[i].OffsetRange;
                        found = true;
                        break;
                    }
                }
                // No variant matched, so the model name decides. Any other model keeps the
                // designer's ±12 V limits.
                if(!found)
                {
                    switch (_commandSet.MetaData.Model)
                    {
                        // These values match the designer's ±12 V limits; this branch also sets
                        // the model label.
                        case "HSDP2000":
                            lblModel.Text = "HSDP2000";
                            lblVoltNeg.Text = "- 12 V";
                            lblVoltPos.Text = "+ 12 V";
                            tBarGlobalOffset.Minimum = -1200;
                            tBarGlobalOffset.Maximum = 1200;
                            tBarGlobalOffset.LargeChange = 200;
                            tBarGlobalOffset.SmallChange = 100;
                            numTxBxOffset.MaxValue = 12;
                            numTxBxOffset.MinValue = -12;
                            break;
                        // A slider from -120 to 120 at 0.01 V per step covers ±1.2 V, and the box
                        // is limited to the same range.
                        case "HSDP1500":
                            lblVoltNeg.Text = "- 1.2 V";
                            lblVoltPos.Text = "+ 1.2 V";
                            tBarGlobalOffset.Minimum = -120;
                            tBarGlobalOffset.Maximum = 120;
                            // A large step is 0.2 V and a small step is 0.1 V.
                            tBarGlobalOffset.LargeChange = 20;
                            tBarGlobalOffset.SmallChange = 10;
                            numTxBxOffset.MaxValue = 1.2m;
                            numTxBxOffset.MinValue = -1.2m;
                            break;
                        // The labels and limits keep whatever they already hold, which is the
                        // designer's ±12 V on the first show.
                        default:
                            //Doing nothing
                            break;
                    }
                }
            }
        }

        #endregion

        #region IProbe Members

        /// <summary>
        /// The colour this probe reports through IProbe is black.
        /// </summary>
        public Color GetRGBColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Toggles the window: a visible window is hidden, and a hidden one is shown, focused and
        /// given a new title.
        /// </summary>
        public void ProcessShowButton()
        {
            if (Visible == true)
            {
                setHidden();
            }
            else
            {
                Show();
                Focus();
                // The title is rebuilt on every show, so it follows the command set's current
                // model and serial number; the metadata window gets the same title.
                Text = GetFormTitle();
                _frmMetadata.Text = GetFormTitle();
            }
        }

        /// <summary>
        /// Example: model HSDP2000, PsSerialNumber 1234 and probe serial 56 give
        /// "HSDP2000[1234.56]".
        /// </summary>
        public String GetFormTitle()
        {
            // The title has the form Model[PsSerialNumber.probe serial].
            return _commandSet.MetaData.Model + "[" + PsSerialNumber + "." + _commandSet.MetaData.SerialNumber + "]";
        }

        /// <summary>
        /// Hides the form no matter which thread calls it.
        /// </summary>
        private void setHidden()
        {
            if (this.InvokeRequired)
            {
                // Hide must run on the UI thread.
                this.Invoke(new Action(setHidden));
                // Invoke waits until the call on the UI thread has finished, so the form is
                // already hidden when this returns.
                return;
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Handles DeviceRemoved; sender is used only to pass the call on to the UI thread.
        /// </summary>
        private void _commandSet_DeviceRemoved(object sender)
        {
            if (this.InvokeRequired)
            {
                // DeviceRemoved can arrive off the UI thread, so the handler is run again on the
                // form's thread.
                this.Invoke(new Action<object>(_commandSet_DeviceRemoved), sender);
                return;
            }

            // The notice is shown only when the window is visible. The window always closes.
            if (Visible == true)
            {
                MessageBox.Show("The HSDP2000 probe with serial number "
                                + _commandSet.MetaData.SerialNumber
                                + " has been removed. The corresponding window will be closed now.");
            }
            // Close raises FormClosing, which unsubscribes this handler and disposes the metadata
            // window.
            Close();
        }

        /// <summary>
        /// Typing path: the box value first moves the slider and is then written to the probe.
        /// </summary>
        private void numTxBxOffset_ValueChanged(object sender, EventArgs e)
        {
            // Value is nullable and the designer starts it null ("Not set"). Nothing is written to
            // the probe until a number is present.
            if (numTxBxOffset.Value !=  null)
            {
                tBarGlobalOffset.Scroll -= new System.EventHandler(tBarGlobalOffset_Scroll);
                // The cast truncates toward zero, so 1.237 V puts the slider at 123. The box
                // limits match the slider limits, so the value stays inside Minimum/Maximum.
                tBarGlobalOffset.Value = (int)(numTxBxOffset.Value / _cSliderScale);
                tBarGlobalOffset.Scroll += new System.EventHandler(tBarGlobalOffset_Scroll);
                // The full box value is written, so the probe receives 1.237 V while the slider
                // shows 1.23 V.
                _commandSet.WRGlobalOffset((decimal)numTxBxOffset.Value);
            }
        }

        /// <summary>
        /// Slider path: the slider position becomes the box value and is then written as the probe
        /// offset.
        /// </summary>
        private void tBarGlobalOffset_Scroll(object sender, EventArgs e)
        {
            // Example: a slider at -350 gives -3.50 V.
            decimal value = tBarGlobalOffset.Value * _cSliderScale;
            // Detached so that setting the box does not run numTxBxOffset_ValueChanged, which
            // would move the slider and write the offset a second time.
            numTxBxOffset.ValueChanged -= new System.EventHandler(numTxBxOffset_ValueChanged);
            numTxBxOffset.Value = value;
            numTxBxOffset.ValueChanged += new System.EventHandler(numTxBxOffset_ValueChanged);
            tBarGlobalOffset.Scroll -= new System.EventHandler(tBarGlobalOffset_Scroll);
            // The offset is written only after the box shows the new value.
            _commandSet.WRGlobalOffset(value);
            tBarGlobalOffset.Scroll += new System.EventHandler(tBarGlobalOffset_Scroll);
        }

        /// <summary>
        /// Resets the box, the slider and the probe to 0 V, in that order.
        /// </summary>
        private void btnZero_Click(object sender, EventArgs e)
        {
            // Both handlers are detached so that zeroing writes 0 to the probe only once.
            numTxBxOffset.ValueChanged -= new System.EventHandler(numTxBxOffset_ValueChanged);
            tBarGlobalOffset.Scroll -= new System.EventHandler(tBarGlobalOffset_Scroll);
            // Also replaces a null "Not set" value in the box.
            numTxBxOffset.Value = 0.0M;
            tBarGlobalOffset.Value = 0;
            _commandSet.WRGlobalOffset(0.0M);
            tBarGlobalOffset.Scroll += new System.EventHandler(tBarGlobalOffset_Scroll);
            numTxBxOffset.ValueChanged += new System.EventHandler(numTxBxOffset_ValueChanged);
        }

        /// <summary>
        /// ShowDialog blocks this window until the metadata window is closed.
        /// </summary>
        private void btnMetadata_Click(object sender, EventArgs e)
        {
            // The same metadata window is reused. A form shown modally is hidden, not disposed,
            // when it closes.
            _frmMetadata.ShowDialog();
        }

        private void lblModel_Click(object sender, EventArgs e)
        {

        }

        private void lblRange_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true, that is, when called through
            // Dispose and not from a finalizer.
            if (disposing && (components != null))
            {                
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grBxOffset = new System.Windows.Forms.GroupBox();
            this.lblGlobalOffsetUnit = new System.Windows.Forms.Label();
            this.btnZero = new System.Windows.Forms.Button();
            this.btnMetadata = new System.Windows.Forms.Button();
            this.tBarGlobalOffset = new System.Windows.Forms.TrackBar();
            this.lblVoltPos = new System.Windows.Forms.Label();
            this.lblVoltNeg = new System.Windows.Forms.Label();
            this.lblVoltNull = new System.Windows.Forms.Label();
            this.pcBxHSDP2000 = new System.Windows.Forms.PictureBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblAttenuation = new System.Windows.Forms.Label();
            this.lblProp = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblVMax = new System.Windows.Forms.Label();
            this.numTxBxOffset = new UserControls.NumTextBox();
            this.grBxOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGlobalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxHSDP2000)).BeginInit();
            this.SuspendLayout();
            // 
            // grBxOffset
            // 
            this.grBxOffset.Controls.Add(this.lblGlobalOffsetUnit);
            this.grBxOffset.Controls.Add(this.numTxBxOffset);
            this.grBxOffset.Controls.Add(this.btnZero);
            this.grBxOffset.Location = new System.Drawing.Point(81, 258);
            this.grBxOffset.Name = "grBxOffset";
            this.grBxOffset.Size = new System.Drawing.Size(176, 47);
            this.grBxOffset.TabIndex = 6;
            this.grBxOffset.TabStop = false;
            this.grBxOffset.Text = "Offset";
            // 
            // lblGlobalOffsetUnit
            // 
            this.lblGlobalOffsetUnit.Location = new System.Drawing.Point(82, 19);
            this.lblGlobalOffsetUnit.Name = "lblGlobalOffsetUnit";
            this.lblGlobalOffsetUnit.Size = new System.Drawing.Size(19, 17);
            this.lblGlobalOffsetUnit.TabIndex = 70;
            this.lblGlobalOffsetUnit.Text = "V";
            this.lblGlobalOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnZero
            // 
            this.btnZero.Location = new System.Drawing.Point(108, 15);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(62, 23);
            this.btnZero.TabIndex = 20;
            this.btnZero.Text = "Zero";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            // 
            // btnMetadata
            // 
            this.btnMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMetadata.Location = new System.Drawing.Point(6, 271);
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.Size = new System.Drawing.Size(69, 23);
            this.btnMetadata.TabIndex = 15;
            this.btnMetadata.Text = "Metadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // tBarGlobalOffset
            // 
            this.tBarGlobalOffset.LargeChange = 200;
            this.tBarGlobalOffset.Location = new System.Drawing.Point(189, 11);
            this.tBarGlobalOffset.Maximum = 1200;
            this.tBarGlobalOffset.Minimum = -1200;
            this.tBarGlobalOffset.Name = "tBarGlobalOffset";
            this.tBarGlobalOffset.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBarGlobalOffset.Size = new System.Drawing.Size(45, 204);
            this.tBarGlobalOffset.SmallChange = 100;
            this.tBarGlobalOffset.TabIndex = 16;
            this.tBarGlobalOffset.TickFrequency = 200;
            this.tBarGlobalOffset.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tBarGlobalOffset.Scroll += new System.EventHandler(this.tBarGlobalOffset_Scroll);
            // 
            // lblVoltPos
            // 
            this.lblVoltPos.AutoSize = true;
            this.lblVoltPos.Location = new System.Drawing.Point(226, 11);
            this.lblVoltPos.Name = "lblVoltPos";
            this.lblVoltPos.Size = new System.Drawing.Size(35, 13);
            this.lblVoltPos.TabIndex = 17;
            this.lblVoltPos.Text = "+ 12V";
            // 
            // lblVoltNeg
            // 
            this.lblVoltNeg.AutoSize = true;
            this.lblVoltNeg.Location = new System.Drawing.Point(226, 202);
            this.lblVoltNeg.Name = "lblVoltNeg";
            this.lblVoltNeg.Size = new System.Drawing.Size(32, 13);
            this.lblVoltNeg.TabIndex = 18;
            this.lblVoltNeg.Text = "- 12V";
            // 
            // lblVoltNull
            // 
            this.lblVoltNull.AutoSize = true;
            this.lblVoltNull.Location = new System.Drawing.Point(237, 105);
            this.lblVoltNull.Name = "lblVoltNull";
            this.lblVoltNull.Size = new System.Drawing.Size(20, 13);
            this.lblVoltNull.TabIndex = 19;
            this.lblVoltNull.Text = "0V";
            // 
            // pcBxHSDP2000
            // 
            this.pcBxHSDP2000.Image = global::GUI.Properties.Resources.pcBxHSDP;
            this.pcBxHSDP2000.Location = new System.Drawing.Point(2, 1);
            this.pcBxHSDP2000.Name = "pcBxHSDP2000";
            this.pcBxHSDP2000.Size = new System.Drawing.Size(170, 237);
            this.pcBxHSDP2000.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcBxHSDP2000.TabIndex = 7;
            this.pcBxHSDP2000.TabStop = false;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblModel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.lblModel.ForeColor = System.Drawing.Color.Gray;
            this.lblModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModel.Location = new System.Drawing.Point(40, 65);
            this.lblModel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 21);
            this.lblModel.TabIndex = 21;
            this.lblModel.Text = "HSDP2010";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblModel.Click += new System.EventHandler(this.lblModel_Click);
            //
            // lblAttenuation
            //
            this.lblAttenuation.AutoSize = true;
            this.lblAttenuation.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAttenuation.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblAttenuation.ForeColor = System.Drawing.Color.Gray;
            this.lblAttenuation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttenuation.Location = new System.Drawing.Point(46, 89);
            this.lblAttenuation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAttenuation.Name = "lblAttenuation";
            this.lblAttenuation.Size = new System.Drawing.Size(87, 16);
            this.lblAttenuation.TabIndex = 25;
            this.lblAttenuation.Text = "10:1   2 GHz";
            //
            // lblProp
            //
            this.lblProp.AutoSize = true;
            this.lblProp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblProp.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblProp.ForeColor = System.Drawing.Color.Gray;
            this.lblProp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProp.Location = new System.Drawing.Point(52, 110);
            this.lblProp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProp.Name = "lblProp";
            this.lblProp.Size = new System.Drawing.Size(77, 14);
            this.lblProp.TabIndex = 24;
            this.lblProp.Text = "1 MΩ || 0.6 pF";
            //
            // lblRange
            //
            this.lblRange.AutoSize = true;
            this.lblRange.BackColor = System.Drawing.Color.Black;
            this.lblRange.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange.ForeColor = System.Drawing.Color.DarkGray;
            this.lblRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRange.Location = new System.Drawing.Point(25, 142);
            this.lblRange.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(32, 12);
            this.lblRange.TabIndex = 26;
            this.lblRange.Text = "  +/- 8";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblRange.Click += new System.EventHandler(this.lblRange_Click);
            //
            // lblVMax
            //
            this.lblVMax.AutoSize = true;
            this.lblVMax.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblVMax.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblVMax.ForeColor = System.Drawing.Color.Gray;
            this.lblVMax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVMax.Location = new System.Drawing.Point(53, 170);
            this.lblVMax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVMax.Name = "lblVMax";
            this.lblVMax.Size = new System.Drawing.Size(27, 14);
            this.lblVMax.TabIndex = 27;
            this.lblVMax.Text = "20V";
            //
            // numTxBxOffset
            //
            this.numTxBxOffset.BackColor = System.Drawing.Color.Beige;
            this.numTxBxOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTxBxOffset.CultureInfo = new System.Globalization.CultureInfo("en");
            this.numTxBxOffset.EditColor = System.Drawing.Color.White;
            this.numTxBxOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.numTxBxOffset.ForeColor = System.Drawing.Color.Black;
            this.numTxBxOffset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTxBxOffset.Location = new System.Drawing.Point(6, 18);
            this.numTxBxOffset.MaxValue = new decimal(new int[] { 12, 0, 0, 0 });
            this.numTxBxOffset.MinValue = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.numTxBxOffset.Name = "numTxBxOffset";
            this.numTxBxOffset.SentColor = System.Drawing.Color.LightBlue;
            this.numTxBxOffset.Size = new System.Drawing.Size(75, 18);
            this.numTxBxOffset.TabIndex = 4;
            this.numTxBxOffset.Text = "Not set";
            this.numTxBxOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTxBxOffset.UnsetColor = System.Drawing.Color.LightGray;
            this.numTxBxOffset.UnsetMessage = "Not set";
            this.numTxBxOffset.Value = null;
            this.numTxBxOffset.WarningColor = System.Drawing.Color.Red;
            this.numTxBxOffset.ValueChanged += new System.EventHandler(this.numTxBxOffset_ValueChanged);
            // 
            // FrmHSDP2000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(264, 307);
            this.ControlBox = false;
            this.Controls.Add(this.lblVMax);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblAttenuation);
            this.Controls.Add(this.lblProp);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblVoltNull);
            this.Controls.Add(this.lblVoltNeg);
            this.Controls.Add(this.lblVoltPos);
            this.Controls.Add(this.tBarGlobalOffset);
            this.Controls.Add(this.btnMetadata);
            this.Controls.Add(this.pcBxHSDP2000);
            this.Controls.Add(this.grBxOffset);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmHSDP2000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmHSDP2000";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHSDP2000_FormClosing);
            this.Load += new System.EventHandler(this.FrmHSDP2000_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmHSDP2000_VisibleChanged);
            this.grBxOffset.ResumeLayout(false);
            this.grBxOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGlobalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBxHSDP2000)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region IProbe.Close
        /// <summary>
        /// Explicit interface member that lets a caller holding an IProbe close the window;
        /// Form.Close runs the FormClosing cleanup.
        /// </summary>
        void IProbe.Close()
        {
            Close();
        }
        #endregion

        #region IProbe.Visible
        /// <summary>
        /// Explicit IProbe member that maps directly onto Form.Visible, so setting it to true
        /// raises VisibleChanged and refreshes the labels and limits.
        /// </summary>
        bool IProbe.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Container for designer components; Dispose releases it when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grBxOffset;
        private UserControls.NumTextBox numTxBxOffset;
        private System.Windows.Forms.PictureBox pcBxHSDP2000;
        private System.Windows.Forms.Button btnMetadata;
        internal System.Windows.Forms.Label lblGlobalOffsetUnit;
        private System.Windows.Forms.TrackBar tBarGlobalOffset;
        private System.Windows.Forms.Label lblVoltPos;
        private System.Windows.Forms.Label lblVoltNeg;
        private System.Windows.Forms.Label lblVoltNull;
        private System.Windows.Forms.Button btnZero;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblAttenuation;
        private System.Windows.Forms.Label lblProp;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblVMax;
        #endregion
    }
}
