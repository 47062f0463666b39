using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// A transparent button.
    /// </summary>
    [ToolboxBitmap( typeof( UserControl ), "UserControls.TransparentButton.bmp" )]
    [DefaultEvent( "Click" )]
    public class TransparentButton : UserControl
    {

        private IContainer components;

        /// <summary>
        /// Ctor
        /// </summary>
        public TransparentButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the Control's CreateParams method.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                // ORs one extra extended style bit into those the base class already set. Together
                // with the empty OnPaintBackground and an OnPaint that adds no drawing, the
                // control paints nothing of its own and only takes clicks.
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
            base.OnPaint( e );
            // In the designer a single border is drawn so the otherwise invisible area can be
            // found and sized. At run time the border is removed.
            if ( DesignMode )
            {
                BorderStyle = BorderStyle.FixedSingle;
                return;
            }
            BorderStyle = BorderStyle.None;
        }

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
            // TransparentButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "TransparentButton";
            this.Size = new System.Drawing.Size( 15, 15 );
            this.ResumeLayout( false );

        }
        #endregion

    }
}
