/*
 * A WinForms TextBox that takes a signed decimal number written in a chosen culture and keeps it
 * as a double within MinValue..MaxValue. Every text change runs checkNumber, which only recolours
 * the box and raises NumTextBoxMessage. The stored value and IsValidNumber change only in
 * text2Double (run on validation and on an Enter commit) or when DoubleValue is assigned. Focus
 * switches EditMode, which sets the edit background and, with EditSave on, makes DoubleValue
 * ignore assignments. The CultureInfo setter builds the pattern that both checks use from the
 * culture's signs and decimal separator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace UserControls
{
    [ToolboxBitmap( typeof( TextBox ), "UserControls.NumTextBox.bmp" )]
    public class NumTextBox : System.Windows.Forms.TextBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised from checkNumber while typing and from text2Double on commit. Its IsValidNumber
        /// is false for text the pattern rejects, a value out of range or a failed conversion.
        /// checkNumber raises nothing for empty text, the unset message, or a lone sign or
        /// separator.
        /// </summary>
        public event NumTextBoxMessageEventHandler NumTextBoxMessage;
        public event InputValueChangedOnCommitEventHandler InputValueChangedOnCommit;
        /// <summary>
        /// Raised only by text2Double, and only when a well-formed entry parses but falls outside
        /// MinValue..MaxValue; text the pattern rejects raises no InputError.
        /// </summary>
        public event InputErrorEventHandler InputError;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">If disposing = true, the components are disposed</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        /// <summary>
        /// Set true when DoubleValue is assigned or text2Double accepts an entry, and false again
        /// only through UnsetValue. It guards the DoubleValue getter and decides what text2Double
        /// writes back into the box.
        /// </summary>
        [Browsable( false )]
        public bool IsValidNumber { get; private set; }


        private string _unsetMessage;

        [Description( "The message which appears when NumTextBox is not set" ), Category( "Numeric TextBox Properties" ), Browsable( true ), DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ) ]
        public string UnsetMessage
        {
            get
            {
                return _unsetMessage;
            }
            // Writing the text at once fires checkNumber, which finds the text equal to the
            // message and paints it with UnsetColor, so the new message shows straight away
            // whatever the box held before.
            set
            {
                _unsetMessage = value;
                base.Text = value;
            }
        }

        private System.Drawing.Color _unsetColor;
        [Browsable( true ), Description( "The Unsetmessage Forecolor" ),
        DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" )]
        public System.Drawing.Color UnsetColor
        {
            get
            {
                return _unsetColor;
            }
            // This also sets ForeColor now. checkNumber resets ForeColor to Color.Empty for any
            // text other than the unset message, so this colour shows only on the message.
            set
            {
                _unsetColor = value;
                base.ForeColor = value;
            }
        }
        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Description( "Warning Backcolor" ), Browsable( true ), Category( "Numeric TextBox Properties" )]
        public System.Drawing.Color WarningColor { get; set; }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Description( "Edit Backcolor" ), Category( "Numeric TextBox Properties" ), Browsable( true )]
        public System.Drawing.Color EditColor { get; set; }

        /// <summary>
        /// When true, DoubleValue assignments made while EditMode is on are dropped, and the user's
        /// typed text stays in place.
        /// </summary>
        [Description( "For save editing." ), Browsable( true ), DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" )]
        public bool EditSave { get; set; }


        private CultureInfo _cultureInfo;
        NumberFormatInfo _numberFormatInfo;
        private String _decimalSeparator;
        private String _negativeSign;
        private String _positiveSign;
        private Regex _regExp;
        private String _regExOnlyPlusMinusDecimalSeparator;
        private String _regexStr;

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" ), Description( "Culture" ), Browsable( true )]
        public CultureInfo CultureInfo
        {
            get
            {
                return _cultureInfo;
            }
            // Builds the pattern that text2Double and checkNumber match against; a null culture
            // throws at NumberFormat. For en-US this gives
            // ^[+-]{0,1}([0-9]+[0-9]*[.]{0,1}[0-9]*)$, which accepts "12", "-3.5" and "7." but not
            // ".5" or "1,5", because a digit must come first.
            set
            {
                _cultureInfo = value;
                _numberFormatInfo = _cultureInfo.NumberFormat;
                _decimalSeparator = _numberFormatInfo.NumberDecimalSeparator;
                _negativeSign = _numberFormatInfo.NegativeSign;
                _positiveSign = _numberFormatInfo.PositiveSign;

                _regexStr = @"^[" + _positiveSign + _negativeSign + @"]{0,1}([0-9]+[0-9]*[" + _decimalSeparator + @"]{0,1}[0-9]*)$";
            }
        }

        private double _doubleValue;

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public double DoubleValue
        {
            get
            {
                if ( IsValidNumber )
                {
                    return _doubleValue;
                }
                else
                {
                    throw new Exception( "No Valid Number" );
                }
            }
            // A value outside MinValue..MaxValue throws and changes nothing. With EditSave on, a
            // value assigned while EditMode is true is dropped without error, so the text and the
            // stored value stay as the user left them.
            set
            {
                if ( value >= MinValue && value <= MaxValue )
                {
                    if ( !EditSave || !_editMode )
                    {
                        _doubleValue = value;
                        // Writing base.Text fires checkNumber, which recolours the box but does
                        // not touch the stored value. The format never uses an exponent, which
                        // the pattern would reject.
                        base.Text = value.ToString( "0.###############", CultureInfo );
                        IsValidNumber = true;
                    }
                }
                else
                {
                    throw new Exception( "Value " + value.ToString() + " is not between " + MinValue + " and " + MaxValue );
                }
            }
        }

        /// <summary>
        /// Truncates the stored double toward zero (-2.7 gives -2). Unlike DoubleValue, it does not
        /// check IsValidNumber, so it returns 0 before any value is set and the last stored value
        /// after UnsetValue.
        /// </summary>
        [Browsable( false )]
        public int IntValue
        {
            get
            {
                return (int)_doubleValue;
            }
        }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" ), Description( "Maximum Value" ), Browsable( true )]
        public double MaxValue { get; set; }

        [Description( "Minimum Value" ), DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" ), Browsable( true )]
        public double MinValue { get; set; }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "Numeric TextBox Properties" ), Description( "Commit Text by pressing enter" ), Browsable( true )]
        public bool CommitOnEnter { get; set; }
        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Browsable( true ), Category( "Numeric TextBox Properties" ), Description( "Jump to next Control after pressing Enter" )]
        public bool TabOnEnter { get; set; }
        private bool _commited;

        /// <summary>
        /// The defaults show "Not set" in light gray, with a range of -10000 to 10000.
        /// IsValidNumber stays false, so DoubleValue throws until a number is assigned or
        /// committed.
        /// </summary>
        public NumTextBox()
        {
            InitializeComponent();
            CultureInfo = CultureInfo.CurrentCulture;
            UnsetColor = System.Drawing.Color.LightGray;
            WarningColor = System.Drawing.Color.Red;
            EditColor = System.Drawing.Color.Yellow;
            UnsetMessage = "Not set";
            IsValidNumber = false;
            MaxValue = 10000;
            MinValue = -10000;
            EditSave = true;
        }

        [Browsable( false ), DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Hidden )]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // Any assigned value clears the box instead of being shown; OnEnter assigns through
            // here to remove the unset message. DoubleValue, UnsetValue and text2Double write
            // base.Text to show content.
            set
            {
                base.Text = String.Empty;
            }
        }

        protected override void OnTextChanged( EventArgs e )
        {
            checkNumber();
            base.OnTextChanged( e );
        }
        /// <summary>
        /// Enter with CommitOnEnter marks the entry as committed. Without TabOnEnter the entry is
        /// parsed here, and on failure the box stays empty instead of showing the unset message.
        /// With TabOnEnter the Tab moves focus on, and the validation that follows parses the entry
        /// while _commited is still true. Any other key clears the mark, so leaving by mouse after
        /// typing other keys raises no commit event.
        /// </summary>
        protected override void OnKeyUp( KeyEventArgs e )
        {
            System.Console.WriteLine( this.Name + " -> OnKeyUp:" );
            if ( e.KeyCode == Keys.Return )
            {
                if ( CommitOnEnter )
                {
                    _commited = true;
                    if ( TabOnEnter == false )
                    {
                        text2Double( false );
                    }
                }
                if ( TabOnEnter )
                {
                    ProcessDialogKey( Keys.Tab );
                }
            }
            else
            {
                _commited = false;
            }
            base.OnKeyUp( e );
        }
        /// <summary>
        /// Runs the full parse whenever the box is validated, usually on leaving it. e.Cancel is
        /// never set here, so focus leaves even when the entry is rejected.
        /// </summary>
        protected override void OnValidating( CancelEventArgs e )
        {
            System.Console.WriteLine( this.Name + " -> OnValidating:" );
            text2Double();
            base.OnValidating( e );
        }

        /// <summary>
        /// Clears the unset message so the user starts typing into an empty box; a valid number
        /// stays in place for editing.
        /// </summary>
        protected override void OnEnter( EventArgs e )
        {
            System.Console.WriteLine( this.Name + " -> OnEnter:" );
            if ( IsValidNumber != true )
            {
                Text = String.Empty;
            }
            base.OnEnter( e );
        }

        protected override void OnLostFocus( EventArgs e )
        {
            System.Console.WriteLine( this.Name + " -> OnLostFocus:" );
            EditMode = false;
            base.OnLostFocus( e );
        }
        /// <summary>
        /// Edit mode follows focus, and a read-only box never enters it. EditMode sets the
        /// background and, with EditSave on, decides whether DoubleValue assignments are taken.
        /// </summary>
        protected override void OnGotFocus( EventArgs e )
        {
            System.Console.WriteLine( this.Name + " -> OnGotFocus:" );
            base.OnGotFocus( e );
            if ( ReadOnly != true )
            {
                EditMode = true;
            }
        }
        /// <summary>
        /// Runs on every text change and only recolours and reports; it never stores a value. A
        /// lone sign, a sign plus separator, or a lone separator ("-", "-.", ".") returns early as
        /// an entry still being typed. With en-US and the default range, "1,5" fails the pattern
        /// and gets the warning colour plus a list of the allowed characters. "12345" matches but
        /// lies above 10000, so it gets the warning colour and a range message.
        /// </summary>
        private void checkNumber()
        {
            if ( _editMode == true )
            {
                this.BackColor = EditColor;
            }
            else
            {
                this.BackColor = Color.Empty;
            }
            this.ForeColor = Color.Empty;
            if ( Text == UnsetMessage )
            {
                this.ForeColor = UnsetColor;
            }
            else if ( Text != string.Empty )
            {
                _regExOnlyPlusMinusDecimalSeparator = "^([" + _positiveSign + _negativeSign + @"]|[" + _positiveSign + _negativeSign + "][" + _decimalSeparator + @"]|[" + _decimalSeparator + @"])$";
                _regExp = new Regex( _regExOnlyPlusMinusDecimalSeparator );
                if ( _regExp.IsMatch( this.Text ) == true )
                {
                    return;
                }
                _regExp = new Regex( _regexStr );
                if ( _regExp.IsMatch( Text ) != true )
                {
                    this.BackColor = WarningColor;
                    if ( NumTextBoxMessage != null )
                    {
                        NumTextBoxMessage( this, new NumTextBoxMessageEventArgs( false, "Culture is: " + CultureInfo.EnglishName + "\r\n" + "Please use only\r\n" + _negativeSign + "\r\n" + _positiveSign + "\r\n" + _decimalSeparator ) );
                    }
                }
                else
                {
                    double resultValue = Convert.ToDouble( Text, CultureInfo );
                    if ( ( MinValue <= resultValue ) && ( resultValue <= MaxValue ) ) // no warning
                    {
                        if ( NumTextBoxMessage != null )
                        {
                            NumTextBoxMessage( this, new NumTextBoxMessageEventArgs( true, "Culture is: " + CultureInfo.EnglishName ) );
                        }
                    }
                    else//not in min max range
                    {
                        this.BackColor = WarningColor;
                        if ( NumTextBoxMessage != null )
                        {
                            NumTextBoxMessage( this, new NumTextBoxMessageEventArgs( false, "The Value " + resultValue.ToString() + " is not between " + MinValue + " and " + MaxValue ) );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses the text into the stored value and writes it back. Validation calls it with the
        /// default; an Enter commit passes false. An out-of-range entry raises InputError and
        /// leaves IsValidNumber and the old value as they were. So with 5 stored and 20000 typed,
        /// the box goes back to "5"; with no earlier value it shows the unset message, or stays
        /// empty after Enter. Text the pattern rejects takes the same fallback without raising any
        /// event.
        /// </summary>
        private void text2Double( Boolean p_showUnsetMessage = true )
        {
            _regExp = new Regex( _regexStr );
            if ( _regExp.IsMatch( Text ) == true )
            {
                try
                {
                    double resultValue = Convert.ToDouble( Text, CultureInfo );
                    if ( ( MinValue <= resultValue ) && ( resultValue <= MaxValue ) )
                    {
                        // The commit event fires only when the value actually changes, or the box
                        // held no number before, and the change was confirmed with Enter.
                        bool changed = !IsValidNumber || ( _doubleValue != resultValue );
                        IsValidNumber = true;
                        if ( changed )
                        {
                            _doubleValue = resultValue;
                            if ( _commited )
                            {
                                if ( InputValueChangedOnCommit != null )
                                {
                                    InputValueChangedOnCommit( this, new InputValueChangedOnCommitEventArgs( _doubleValue ) );
                                }
                            }
                        }
                        if ( NumTextBoxMessage != null )
                        {
                            NumTextBoxMessage( this, new NumTextBoxMessageEventArgs( true, "" ) );
                        }
                    }
                    else
                    {
                        if ( InputError != null )
                        {
                            InputError( this, new InputErrorEventArgs( "The Value " + resultValue.ToString() + " is not between " + MinValue + " and " + MaxValue ) );
                        }
                    }
                }
                catch ( Exception e )
                {
                    if ( NumTextBoxMessage != null )
                    {
                        NumTextBoxMessage( this, new NumTextBoxMessageEventArgs( false, e.Message ) );
                    }
                }
            }
            if ( IsValidNumber )
            {
                // Rewrites the text in canonical form, never with an exponent; for a "." culture,
                // "+3." becomes "3" and "007.50" becomes "7.5". This fires checkNumber again.
                base.Text = DoubleValue.ToString( "0.###############", CultureInfo );
            }
            else
            {
                if ( p_showUnsetMessage )
                {
                    base.Text = UnsetMessage;
                }
                else
                {
                    base.Text = String.Empty;
                }
            }
            // Puts the caret after the rewritten text.
            this.SelectionStart = base.Text.Length;
        }
        /// <summary>
        /// Shows the unset message, which checkNumber paints with UnsetColor, and marks the box as
        /// holding no number, so DoubleValue throws again.
        /// </summary>
        public void UnsetValue()
        {
            base.Text = UnsetMessage;
            IsValidNumber = false;
        }

        private Boolean _editMode;

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public Boolean EditMode
        {
            get
            {
                return _editMode;
            }
            // Only sets the background, and checkNumber makes the same choice on the next text
            // change. Turning edit mode off sets Color.Empty, which gives the default background
            // and also removes a warning colour.
            set
            {
                _editMode = value;
                if ( value == true )
                {
                    this.BackColor = EditColor;
                }
                else
                {
                    this.BackColor = Color.Empty;
                }
            }
        }
    }

    public class NumTextBoxMessageEventArgs : EventArgs
    {
        /// <summary>
        /// p_isValidNumber false marks a warning. The message can be empty, as text2Double sends on
        /// success.
        /// </summary>
        public NumTextBoxMessageEventArgs( Boolean p_isValidNumber, string p_message = "" )
        {
            IsValidNumber = p_isValidNumber;
            Message = p_message;
        }

        public Boolean IsValidNumber { get; private set; }

        public string Message { get; private set; }
    }

    public delegate void NumTextBoxMessageEventHandler( object sender, NumTextBoxMessageEventArgs e );

    public class InputValueChangedOnCommitEventArgs : EventArgs
    {
        public InputValueChangedOnCommitEventArgs( double p_newDoubleValue )
        {
            DoubleValue = p_newDoubleValue;
        }

        public double DoubleValue { get; set; }
    }

    public delegate void InputValueChangedOnCommitEventHandler( object sender, InputValueChangedOnCommitEventArgs e );

    public class InputErrorEventArgs : EventArgs
    {
        public InputErrorEventArgs( string p_message )
        {
            Message = p_message;
        }

        public string Message { get; private set; }
    }

    public delegate void InputErrorEventHandler( object sender, InputErrorEventArgs e );
}
