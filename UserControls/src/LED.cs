using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace UserControls
{
	/// <summary>
	/// Round LED indicator with configurable colors, border and blinking.
	/// </summary>
	[ToolboxBitmap( typeof( System.Windows.Forms.UserControl ), "UserControls.LED.bmp" )]
	public class LED : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Members
		private bool		_on;
		private bool		_blinkOdd;
		private float		_borderWidth;
		private Color		_colorOn, _colorOff, _borderColor;
		private Timer _timer;
		#endregion Members

		#region Properties
		/// <refdoc> 
		/// The thickness of the LED border.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("The thickness of the border")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public float BorderWidth
		{
			// A negative width is stored as zero, which also turns off the border drawing in
			// OnPaint.
			get { return _borderWidth; }
			set 
			{
				if( value < 0f ) 
				{
					value = 0;
				}
				// A repaint happens only on an actual change, so repeated assignments of the same
				// width cost nothing.
				if( _borderWidth != value )
				{
					_borderWidth = value;
					Refresh();
				}
			}
		}

		/// <refdoc>
		/// The color of LED border.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("Color of border")]
		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Color BorderColor 
		{
			get { return _borderColor; }
			set 
			{ 
				if( _borderColor != value )
				{
					_borderColor = value;
					Refresh();
				}
			}
		}

		/// <refdoc>
		/// The LED color wehn switched On.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("Color when LED switched on")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color ColorOn 
		{
			get { return _colorOn; }
			set 
			{ 
				if( _colorOn != value )
				{
					_colorOn = value;
					Refresh();
				}
			}
		}

		/// <refdoc> 
		/// The LED color when switched off.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("Color when LED switched off")]
		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Color ColorOff 
		{
			get { return _colorOff; }
			set 
			{ 
				if( _colorOff != value )
				{
					_colorOff = value;
					Refresh();
				}
			}
		}

		/// <refdoc> 
		/// Gets or sets a value indicating if the LED is On.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("LED is switched On?")]
		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public bool On
		{
			get { return _on; }
			set 
			{
				if( _on != value )
				{
					_on = value;
					Refresh();
				}
			}
		}

		/// <refdoc> 
		/// Gets or sets a value indicating if the LED should blink when it's on.
		/// </refdoc>
		[Category("LED Properties")]
		[Description("Blink when on.")]
		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public bool Blink
		{
			get;
			set;
		}
		#endregion Properties

		/// <summary>
		/// Custom constructor
		/// </summary>
		public LED()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize extended 2D LED Properties
			BorderWidth = 0F;
			BorderColor = Color.Black;
			ColorOn = Color.LimeGreen;
			ColorOff = Color.Gray;
			On = false;

			// _timer exists only after InitializeComponent and ticks every 500 ms for the
			// control's whole lifetime, even when Blink is off.
			_timer.Start();
		}

		/// <refdoc> 
		/// Creates transparent background.
		/// </refdoc>
		protected override CreateParams CreateParams
		{
			get
			{
				var cp = base.CreateParams;
				// Adds the WS_EX_TRANSPARENT extended style so whatever lies beneath is painted
				// first. Together with the empty OnPaintBackground, only the ellipse covers it.
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		/// <refdoc> 
		/// Cancel flickering.
		/// </refdoc>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <refdoc>
		/// Paints LED control.
		/// </refdoc>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			float halfBorderWidth;
			Brush ledLightBrush;
			Pen penBorder;

			if (this.Enabled)
			{
				penBorder = new Pen( BorderColor, BorderWidth );

				// Blink takes precedence over a steady On. A lit LED alternates between ColorOn
				// and ColorOff on each timer tick, while an off LED stays ColorOff.
				if (Blink) // Must override On & Color properties.
				{
					if (On)
					{
						if (_blinkOdd) {ledLightBrush = new SolidBrush( ColorOn );}
						else {ledLightBrush = new SolidBrush( ColorOff );}
					}
					else
					{
						ledLightBrush = new SolidBrush(ColorOff);
					}
				}
				else
				{
					if (On) {ledLightBrush = new SolidBrush( ColorOn );}
					else {ledLightBrush = new SolidBrush( ColorOff );}
				}
			}
			else
			{
				// A disabled LED ignores On, Blink and the configured colours and uses system
				// colours.
				penBorder = new Pen( SystemColors.InactiveCaption, BorderWidth );
				ledLightBrush = new SolidBrush( SystemColors.InactiveBorder );
			}
			
			// Insets the border by half the pen width because the stroke is centred on the path.
			// For a 15x15 control with BorderWidth 2, the border is drawn at (1,1) with size
			// 12x12, staying inside the 14x14 fill.
			halfBorderWidth = penBorder.Width / 2;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.FillEllipse( ledLightBrush, DisplayRectangle.X, DisplayRectangle.Y, DisplayRectangle.Width - 1, DisplayRectangle.Height - 1 );
			// GDI+ draws a zero-width pen as a one-pixel line, so a zero width skips the border
			// entirely.
			if (BorderWidth > 0F)
            {
				e.Graphics.DrawEllipse( penBorder, DisplayRectangle.X + halfBorderWidth, 
					DisplayRectangle.Y + halfBorderWidth, DisplayRectangle.Width - 1 - 2 * halfBorderWidth, 
					DisplayRectangle.Height - 1 - 2 * halfBorderWidth );
			}
			penBorder.Dispose();
			ledLightBrush.Dispose();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// With Blink off, this flips at most once more, leaving _blinkOdd true, and then stops
			// repainting. Re-enabling Blink therefore starts in the ColorOn phase.
			if (Blink || !_blinkOdd) { _blinkOdd = !_blinkOdd; Refresh(); }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			this._timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// _timer
			// 
			this._timer.Interval = 500;
			this._timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// LED
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LED";
			this.Size = new System.Drawing.Size(15, 15);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
