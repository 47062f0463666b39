/*
 * Draws a round indicator lamp whose fill colour shows an on or off state. Each appearance
 * property stores its value and redraws at once, but only when the value actually changes. OnPaint
 * fills an ellipse in the on or off colour and strokes a border only when its width is above zero,
 * and the background is never painted. The constructor applies the defaults through the same
 * properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    [ToolboxBitmap( typeof( UserControl ), "UserControls.LED.bmp" )]
    public class LED : UserControl
    {

        private IContainer components;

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LED";
            this.Size = new System.Drawing.Size( 15, 15 );
            this.ResumeLayout( false );

        }
        #endregion


        /// <summary>
        /// Backing fields read by OnPaint, written only through the properties below.
        /// </summary>
        private bool _on;
        private Color _colorOn;
        private float _borderWidth;
        private Color _borderColor;
        private Color _colorOff;

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "LED Properties" ), Browsable( true ), Description( "The thickness of the border" )]
        public float BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                // Negative widths are clamped to zero, which also turns off the border stroke in
                // OnPaint.
                if ( value < 0 )
                {
                    value = 0;
                }
                // Refresh repaints synchronously, so equal values are skipped to avoid needless
                // redraws.
                if ( _borderWidth != value )
                {
                    _borderWidth = value;
                    Refresh();
                }
            }
        }

        [Category( "LED Properties" ), Description( "Color of border" ), Browsable( true ), DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible )]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                if ( _borderColor != value )
                {
                    _borderColor = value;
                    Refresh();
                }
            }
        }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Browsable( true ), Category( "LED Properties" ), Description( "Color when LED switched on" )]
        public Color ColorOn
        {
            get
            {
                return _colorOn;
            }
            set
            {
                if ( _colorOn != value )
                {
                    _colorOn = value;
                    Refresh();
                }
            }
        }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Category( "LED Properties" ), Description( "Color when LED switched off" ), Browsable( true )]
        public Color ColorOff
        {
            get
            {
                return _colorOff;
            }
            set
            {
                if ( _colorOff != value )
                {
                    _colorOff = value;
                    Refresh();
                }
            }
        }

        [DesignerSerializationVisibilityAttribute(
         DesignerSerializationVisibility.Visible ), Description( "LED is switched On?" ), Browsable( true ), Category( "LED Properties" )]
        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                // A caller that assigns the state on every data update causes a repaint only when
                // the state flips.
                if ( _on != value )
                {
                    _on = value;
                    this.Refresh();
                }
            }
        }
        public LED()
        {
            InitializeComponent();
            // The fields start at 0 and false, so BorderWidth = 0 and On = false change nothing
            // and do not redraw; the colours differ from Color.Empty and do.
            BorderWidth = 0;
            BorderColor = Color.Black;
            ColorOn = Color.LimeGreen;
            ColorOff = Color.Gray;
            On = false;
        }

        /// <summary>
        /// Overrides the Control's CreateParams method.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                // Adds one extended window style bit. CreateParams is read when the window handle
                // is created, so the style applies from creation on.
                cParams.ExStyle |= 0x00000020;
                return cParams;
            }
        }


        /// <summary>
        /// Overrides the Control's OnPaintBackground method.
        /// </summary>
        /// <param name="e">PaintEventsArgs</param>
        protected override void OnPaintBackground( PaintEventArgs e )
        {
            // Do not paint the background i.e do nothing.
        }


        /// <summary>
        /// Overrides the Control's OnPaint method.
        /// </summary>
        /// <param name="e">PaintEventsArgs</param>
        protected override void OnPaint( PaintEventArgs e )
        {
            // Because OnPaintBackground does nothing, only the ellipse is drawn, and pixels
            // outside it are not erased by this control.
            base.OnPaint( e );


            Brush b;
            Pen p;
            // A disabled LED uses system inactive colours for pen and fill whatever its On state.
            if ( this.Enabled )
            {
                p = new Pen( BorderColor, BorderWidth );
                if ( ( On ) )
                {
                    b = new SolidBrush( ColorOn );
                }
                else
                {
                    b = new SolidBrush( ColorOff );
                }
            }
            else
            {
                p = new Pen( SystemColors.InactiveCaption, BorderWidth );
                if ( ( On ) )
                {
                    b = new SolidBrush( SystemColors.InactiveBorder );
                }
                else
                {
                    b = new SolidBrush( SystemColors.InactiveBorder );
                }
            }

            // The pen strokes centred on the path, so the border ellipse is inset by half the pen
            // width to stay inside the fill. With no padding, a 15x15 control with BorderWidth 2
            // gets offset 1, a 14x14 fill at (0,0) and a 12x12 border at (1,1).
            float myBorderOffset = p.Width / 2;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Subtracting one from width and height keeps the right and bottom edges on the
            // control's last pixel column and row.
            e.Graphics.FillEllipse( b,
                DisplayRectangle.X,
                DisplayRectangle.Y,
                DisplayRectangle.Width - 1,
                DisplayRectangle.Height - 1 );

            if ( BorderWidth > 0 )
            {
                e.Graphics.DrawEllipse( p,
                    DisplayRectangle.X + myBorderOffset,
                    DisplayRectangle.Y + myBorderOffset,
                    DisplayRectangle.Width - 1 - ( 2 * myBorderOffset ),
                    DisplayRectangle.Height - 1 - ( 2 * myBorderOffset ) );
            }
            // Pen and brush are made on every paint and released here.
            p.Dispose();
            b.Dispose();
        }

    }
}
