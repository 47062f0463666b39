/*
 * Implements a numeric text box whose Text is the only store of the number: every read parses Text
 * with the chosen culture, and every write formats a value clamped to MinValue..MaxValue, or
 * writes UnsetMessage for no value. Key handlers filter typed characters, step the value with
 * Up/Down or PageUp/PageDown, commit with Enter, restore with Escape, and treat losing focus as a
 * commit. A 500 ms timer repaints the colors on each tick, so edit, warning, sent and unset colors
 * appear up to half a second late and warnings blink. raiseValueChanged is the single place that
 * fires ValueChanged and records the values that Escape and focus loss fall back to.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// Numeric text box with range limits and color feedback.
    /// </summary>
    public class NumTextBox : TextBox
    {
        #region Members

        /// <summary>
        /// Last non-null value seen by raiseValueChanged; Escape and focus loss restore it when the
        /// text cannot be parsed.
        /// </summary>
        private Decimal? _lastValidValue;
        /// <summary>
        /// Flips on each timer tick while the input is invalid, so the warning color alternates
        /// with EditColor.
        /// </summary>
        private bool _oddError = false;
        /// <summary>
        /// Last value reported through ValueChanged; the event fires only when Value differs from
        /// it.
        /// </summary>
        private Decimal? _previousValue;
        /// <summary>
        /// One-shot flag: the next timer tick shows SentColor once and then clears it.
        /// </summary>
        private bool _enterPressed;
        private System.Windows.Forms.Timer _timer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fires, when the underlying value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion Members

        #region Properties

        /// <summary>
        /// The input value, nullable decimal
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Numeric value"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public Decimal? Value
        {

            get
            {
                Decimal? valueToReturn = internalValue;
                if (null != valueToReturn)
                {
                    // The parsed text is clamped on read, so with the default range a typed
                    // "20000" reads as 10000.
                    return Math.Max(MinValue, Math.Min(MaxValue, (Decimal)valueToReturn));
                }
                return null;
            }
            set
            {
                // Assignments are ignored while the user is editing, so a programmatic update
                // never overwrites text being typed.
                if (!this.Focused)
                {
                    if (internalValue != value)
                    {
                        // Marks the new value as sent, so the next tick shows SentColor.
                        _enterPressed = true;
                        this.internalValue = value;
                        raiseValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The maximum allowed input value
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Maximum Value"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public decimal MaxValue { get; set; }

        /// <summary>
        /// The minimum allowed input value
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Minimum Value"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public decimal MinValue { get; set; }

        /// <summary>
        /// The Culture, e.g. German
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Culture"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// The BackColor while editing
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Edit Backcolor"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public Color EditColor { get; set; }

        /// <summary>
        /// The BackColor when not editing
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Color when not in edit mode"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public new Color BackColor { get; set; }

        /// <summary>
        /// The ForeColor of a valid number
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Text color of a valid number"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public new Color ForeColor { get; set; }

        /// <summary>
        /// The Forecolor of the unset message
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("The Unsetmessage Forecolor"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public Color UnsetColor { get; set; }

        /// <summary>
        /// The Backcolor of an invalid number
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Warning Backcolor"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public Color WarningColor { get; set; }

        /// <summary>
        /// The Backcolor for the time, when the value was sent
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Sent Backcolor"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public Color SentColor { get; set; }

        /// <summary>
        /// The message, which appears when the value is null
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("The message which appears when NumTextBox is not set"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public string UnsetMessage { get; set; }

        /// <summary>
        /// The increment we use, when we increment or decrement by mouse wheel or by up or down key
        /// </summary>
        [
        Category("Numeric TextBox Properties"),
        Description("Inc and dec by cursor up and down"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
		public decimal Increment { get; set; }

        /// <summary>
        /// Makes the Textbox readonly
        /// </summary>
        public new bool ReadOnly
        {
            // Always false; setting it to true throws, so the box can never be made read-only
            // through this property.
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Indicates, whether there ia a valid value or not
        /// </summary>
        public bool Unset
        {
            get
            {
                // True only when the text equals UnsetMessage exactly; an empty box during editing
                // therefore counts as set.
                return this.UnsetMessage == this.Text;
            }
        }

        #endregion Properties

        #region Timer

        /// <summary>
        /// Each tick, every 500 ms as set in InitializeComponent, recomputes the colors.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            this.setColors();
        }

        #endregion Timer

        #region Private properties

        private bool inRange
        {
            get
            {
                // A null value, meaning unparsable text, counts as out of range.
                return internalValue != null && MinValue <= internalValue && MaxValue >= internalValue;
            }
        }

        private Decimal? internalValue
        {
            get
            {
                Decimal valueToReturn;
                // NumberStyles.Any accepts signs, group separators and currency symbols; any
                // failure, including the UnsetMessage text, yields null.
                if (Decimal.TryParse(this.Text, NumberStyles.Any, CultureInfo, out valueToReturn))
                {
                    return valueToReturn;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Writes go through the same clamp as Value's getter, so e.g. 12000 is written
                    // as "10000" with the default range.
                    this.Text = Math.Min(this.MaxValue, Math.Max(this.MinValue, (Decimal)value)).ToString(CultureInfo);
                }
                else
                {
                    this.Text = this.UnsetMessage;
                }
            }
        }

        private bool isIntermediateText
        {
            get
            {
                // The regex uses NumberDecimalSeparator, while OnKeyPress lets through the first
                // character of CurrencyDecimalSeparator.
                string decimalSeparator = CultureInfo.NumberFormat.NumberDecimalSeparator;
                // Matches partial input that cannot parse yet but may become a number: a lone
                // sign, a sign followed by the separator, or the separator alone, e.g. "-" or
                // "-,".
                Regex intermediateRegex = new Regex("^([+-]|[+-][" + decimalSeparator + "]|[" + decimalSeparator + "])$");
                return intermediateRegex.IsMatch(this.Text);
            }
        }
        #endregion Private properties

        #region Constructors

        /// <summary>
        /// Init
        /// </summary>
        public NumTextBox()
        {
            // Defaults are set before InitializeComponent; the color properties below hide the
            // base ones and only take effect when setColors copies them.
            MaxValue = 10000;
            MinValue = -10000;
            CultureInfo = CultureInfo.CurrentCulture;
            this.TextAlign = HorizontalAlignment.Right;
            EditColor = Color.White;
            WarningColor = Color.Red;
            UnsetColor = Color.Gray;
            BackColor = Color.Beige;
            ForeColor = Color.Black;
            SentColor = Color.LightBlue;
            UnsetMessage = "Not set";
            Increment = 1;

            InitializeComponent();

            // Starting the timer here makes the color refresh run for the control's whole
            // lifetime.
            _timer.Start();
        }

        #endregion Constructors

        #region Overrides

        /// <summary>
        /// On GotFocus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Clears the UnsetMessage text so typing starts in an empty box; the select-all then
            // lets new input replace an existing number.
            if (null == this.internalValue) { this.Text = ""; }
            this.Select(0, this.Text.Length);
            base.OnGotFocus(e);
        }

        /// <summary>
        /// On LostFocuse: It's actually like an enter key is pressed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Text that is neither empty nor a number is replaced with the last valid value
            // instead of being left in place.
            if (null == this.internalValue && "" != this.Text && null != _lastValidValue)
            {
                this.internalValue = _lastValidValue;
            }
            else
            {
                // Rewrites the text from the clamped Value, normalizing both formatting and range,
                // e.g. "20000" becomes "10000".
                this.internalValue = Value;
            }
            // Empty or still unparsable text falls back to UnsetMessage once focus is gone.
            if (null == this.internalValue) { this.Text = UnsetMessage; }
            base.OnLostFocus(e);
            // Losing focus commits like Enter, but it does not set the sent color.
            raiseValueChanged();
        }

        /// <summary>
        /// OnTextChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// On KeyUp: Pressing escape, restores the last valid value
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (Keys.Escape == e.KeyCode)
            {
                // Setting _previousValue too means the later commit on focus loss sees no change
                // and raises no ValueChanged for the restore.
                this.internalValue = _previousValue = _lastValidValue;
                // Leaving the control triggers OnLostFocus, which finishes the cancel.
                FindForm().SelectNextControl(this, true, true, true, true);
            }
        }

        /// <summary>
        /// On KeyDown: PgUp, PgDn, Up, Down, Enter.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Decimal? v;
            Decimal inc;
            if (Keys.Prior == e.KeyCode || Keys.Up == e.KeyCode)
            {
                // Marking the key handled stops the base TextBox from moving the caret for these
                // keys.
                e.Handled = true;
                v = this.Value;
                inc = this.Increment;
                // Steps from the clamped Value, and the setter clamps again, e.g. 9999.5 + 1 is
                // written as 10000; with no number to step from, the value stays unset.
                this.internalValue = v == null ? new Decimal?() : (Decimal)v + inc;
                this.Select(this.Text.Length, 0);
            }
            if (Keys.Next == e.KeyCode || Keys.Down == e.KeyCode)
            {
                e.Handled = true;
                v = this.Value;
                inc = this.Increment;
                this.internalValue = v == null ? new Decimal?() : (Decimal)v - inc;
                this.Select(this.Text.Length, 0);
            }
            base.OnKeyDown(e);
            // Enter commits only when the clamped value differs from the last reported one, so
            // pressing it twice fires ValueChanged once.
            if (Keys.Return == e.KeyCode)
            {
                if (_previousValue != this.Value)
                {
                    this.internalValue = this.Value;
                    _enterPressed = true;
                    this.raiseValueChanged();
                }
            }
        }

        /// <summary>
        /// OnKeyPress: In advance of OnKeyPress, the Textbox filters several characters like the
        /// dot on the numpad, which does not work within all cultures.
        /// Additionally, the backspace key does not work within all event levels in combination with the above-mentioned
        /// filtering, which is solved within this method.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Whitelist of digits and signs; every other character is suppressed first and may be
            // re-allowed below.
            switch (e.KeyChar)
            {
                case '+':
                case '-':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
            // Re-allows the culture's decimal separator and control characters below space, such
            // as backspace, after the whitelist has suppressed them.
            if (e.KeyChar == CultureInfo.NumberFormat.CurrencyDecimalSeparator.ToCharArray()[0]
                || ' ' > e.KeyChar) // Don't filter backspace
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }

        #endregion Overrides

        #region Functions

        private void setColors()
        {
            bool isValid = true;
            // The sent flag takes precedence over validation and is cleared after one tick.
            if (_enterPressed)
            {
                base.BackColor = SentColor;
                _enterPressed = false;
            }
            else if (this.Focused)
            {
                // A parsed number is invalid only when it lies outside MinValue..MaxValue.
                if (this.internalValue != null)
                {
                    if (!inRange)
                    {
                        isValid = false;
                    }
                }
                else if (!isIntermediateText && "" != this.Text)
                {
                    isValid = false;
                }
                if (isValid)
                {
                    base.BackColor = EditColor;
                }
                else
                {
                    // Invalid input alternates between WarningColor and EditColor on each 500 ms
                    // tick, blinking with a one-second period.
                    if (_oddError)
                    {
                        base.BackColor = WarningColor;
                    }
                    else
                    {
                        base.BackColor = EditColor;
                    }
                    _oddError = !_oddError;
                }
                base.ForeColor = ForeColor;
            }
            else
            {
                // Outside editing, an unset value is shown in UnsetColor on the normal BackColor.
                if (this.internalValue == null)
                {
                    base.ForeColor = UnsetColor;
                }
                else
                {
                    base.ForeColor = ForeColor;
                }
                base.BackColor = BackColor;
            }
        }

        #endregion Functions

        #region Procedures

        private void raiseValueChanged()
        {
            // Compares clamped values, so text rewritten to the same number fires no event.
            if (this._previousValue != Value)
            {
                this._previousValue = Value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            // Records the fallback value even when nothing changed, but never overwrites it with
            // null.
            if (null != Value) { this._lastValidValue = Value; }
        }
        #endregion Procedures

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns the timer, so disposing it also stops the color ticks.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // _timer
            // 
            this._timer.Interval = 500;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
