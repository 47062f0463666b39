/*
 * A small user control whose two arrow images forward their clicks as the control's own Up and
 * Down events. Mouse handlers recolour each arrow. A per-arrow hover flag is set on enter and
 * cleared on leave, and the release handler reads it. After a press, the arrow goes back to the
 * hover colour if the pointer is still over it, else to Transparent.
 */
namespace GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Same signature as EventHandler. It is raised with this control as sender and a new empty
    /// EventArgs.
    /// </summary>
    public delegate void UpHandler(object sender, EventArgs e);

    public delegate void DownHandler(object sender, EventArgs e);

    public partial class UpDown : UserControl
    {
        #region Construction

        /// <summary>
        /// Fixed 15x20 control with the up arrow over the down arrow. Click raises Up or Down.
        /// </summary>
        public UpDown()
        {
            InitializeComponent();
        }

        #endregion
        #region Events

        /// <summary>
        /// Subscribers receive the UpDown control as sender, not the picture box that was clicked.
        /// </summary>
        public event UpHandler Up;
        public event DownHandler Down;

        #endregion
        #region Private Attributes

        /// <summary>
        /// True between MouseEnter and MouseLeave of the up arrow. It is read only by pbUp_MouseUp.
        /// </summary>
        private bool _upMouseEnter;
        private bool _downMouseEnter;

        #endregion
        #region Event Handlers

        private void pbUp_Click(object sender, EventArgs e)
        {
            // Null when nobody has subscribed. Raising the event without this check would throw
            // NullReferenceException.
            if (null != Up)
            {
                Up(this, new EventArgs());
            }
        }

        private void pbDown_Click(object sender, EventArgs e)
        {
            if (null != Down)
            {
                Down(this, new EventArgs());
            }
        }

        /// <summary>
        /// Colours: LightGray while hovered, DarkGray while pressed, Transparent otherwise.
        /// </summary>
        private void pbUp_MouseEnter(object sender, EventArgs e)
        {
            pbUp.BackColor = System.Drawing.Color.LightGray;
            _upMouseEnter = true;
        }

        private void pbUp_MouseLeave(object sender, EventArgs e)
        {
            pbUp.BackColor = System.Drawing.Color.Transparent;
            _upMouseEnter = false;
        }

        private void pbDown_MouseEnter(object sender, EventArgs e)
        {
            pbDown.BackColor = System.Drawing.Color.LightGray;
            _downMouseEnter = true;
        }

        private void pbDown_MouseLeave(object sender, EventArgs e)
        {
            pbDown.BackColor = System.Drawing.Color.Transparent;
            _downMouseEnter = false;
        }

        private void pbUp_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed colour stays until MouseUp, which picks LightGray or Transparent from
            // the hover flag.
            pbUp.BackColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// MouseUp still fires if the button is released outside the arrow. The flag decides
        /// whether to go back to the hover or the idle colour.
        /// </summary>
        private void pbUp_MouseUp(object sender, MouseEventArgs e)
        {
            if (_upMouseEnter)
            {
                pbUp.BackColor = System.Drawing.Color.LightGray;
                return;
            }
            pbUp.BackColor = System.Drawing.Color.Transparent;
        }

        private void pbDown_MouseDown(object sender, MouseEventArgs e)
        {
            pbDown.BackColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// Same rule as pbUp_MouseUp, using the down arrow's hover flag.
        /// </summary>
        private void pbDown_MouseUp(object sender, MouseEventArgs e)
        {
            if (_downMouseEnter)
            {
                pbDown.BackColor = System.Drawing.Color.LightGray;
                return;
            }
            pbDown.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
    }
}
