using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace UserControls
{
    /// <summary>
    /// Provides a transparent button 
    /// </summary>
    [ToolboxBitmap( typeof( System.Windows.Forms.UserControl ), "UserControls.TransparentButton.bmp" ), DefaultEvent("Click")]
    public class TransparentButton : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates new instance.
        /// </summary>
        public TransparentButton()
        {
            InitializeComponent();
		}

        /// <summary>
        /// Creates transparent background.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds the WS_EX_TRANSPARENT extended style so controls beneath stay visible. The
                // empty OnPaintBackground leaves the button's area unpainted.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        /// <summary>
        /// Overriden for not flickering.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground( PaintEventArgs e )
        {
        }

        /// <summary>
        /// Shows a border in design mode only.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border appears only in the designer, so the otherwise invisible button can be
            // found and sized there. At run time it has no visible surface beyond the hand cursor.
            if (DesignMode)
            {
                BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                BorderStyle = BorderStyle.None;
            }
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
			this.SuspendLayout();
			// 
			// TransparentButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "TransparentButton";
			this.Size = new System.Drawing.Size(15, 15);
			this.ResumeLayout(false);

		}
		#endregion
		
    }
}
