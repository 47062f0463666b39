/*
 * Hosts the power supply windows as MDI children. On load it listens for connected devices and
 * starts the USB and XPort interfaces, and each connection event opens a window of the type that
 * matches the device model. AvailableLocation is a static helper that child windows such as the
 * probe window use to place themselves without covering visible siblings. The Ethernet search
 * window is created on demand once and then reused.
 */
namespace GUI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ComEngine;

    /// <summary>
    /// MDI main window: opens a power supply window for every connected unit and holds the
    /// Ethernet search window.
    /// </summary>
    public class FrmMainWindow : Form
    {
        private FrmXPortScan _frmXPortScan;

        public FrmMainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A place in the MDI area of p_form's parent where p_form covers none of the other visible
        /// children: the first free spot in reading order at the left or bottom edge of a child
        /// (a child wider than the area goes to the left edge), or below all of them.
        /// </summary>
        public static Point AvailableLocation(Form p_form)
        {
            // Outside an MDI parent the form keeps its current position.
            Form parent = p_form.MdiParent;
            if (parent == null)
            {
                return p_form.Location;
            }
            int areaWidth = parent.Controls.OfType<MdiClient>().First().ClientSize.Width;
            List<Rectangle> taken = parent.MdiChildren.Where(c => c != p_form && c.Visible).Select(c => c.Bounds).ToList();

            // Candidate corners are the origin and every right or bottom edge of the other visible
            // children. IntersectsWith treats touching edges as no overlap, so forms may sit
            // flush. Example: one child at (0,0) of size 255x250 and a new form of the same size
            // gives (0,0), which is taken, and then (255,0), which is free if 510 fits the area
            // width.
            IEnumerable<int> xs = new[] { 0 }.Concat(taken.Select(r => r.Right)).Distinct().OrderBy(x => x);
            IEnumerable<int> ys = new[] { 0 }.Concat(taken.Select(r => r.Bottom)).Distinct().OrderBy(y => y);
            // The left edge below the lowest child is always free, so a place is always found.
            return ys.SelectMany(y => xs.Select(x => new Rectangle(new Point(x, y), p_form.Size)))
                .First(place => (place.X == 0 || place.Right <= areaWidth) && !taken.Any(r => r.IntersectsWith(place)))
                .Location;
        }

        private void FrmMainWindow_Load(object sender, EventArgs e)
        {
            // Subscribing before the interfaces start means any connection reported from then on
            // reaches the handler.
            AComInterface.ComDeviceConnected += AComInterface_ComDeviceConnected;
            ComUsb.InitStatic();
            ComXPort.InitStatic();
        }

        private void FrmMainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The event is static, so without this the closed form would stay referenced and
            // called.
            AComInterface.ComDeviceConnected -= AComInterface_ComDeviceConnected;
        }

        private void AComInterface_ComDeviceConnected(object sender, ComInterfaceEventArgs e)
        {
            // Connection events may come from another thread, and the window must be created on
            // the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action<object, ComInterfaceEventArgs>(AComInterface_ComDeviceConnected), sender, e);
                return;
            }

            Form frmPs;
            switch (e.AComInterface.DataCodec.MetaData.Model)
            {
                case AComInterface.CDescriptor_PS_02:
                    frmPs = new FrmPS02(e.AComInterface);
                    break;
                case AComInterface.CDescriptor_PS_03:
                    frmPs = new FrmPS03(e.AComInterface);
                    break;
                case AComInterface.CDescriptor_PS_08:
                    frmPs = new FrmPS08(e.AComInterface);
                    break;
                // Models without a matching window class are ignored.
                default:
                    return;
            }
            // Set before Show so the window opens inside the MDI area.
            frmPs.MdiParent = this;
            frmPs.Show();
        }

        private void mnuEthernetDevices_Click(object sender, EventArgs e)
        {
            if (_frmXPortScan == null)
            {
                _frmXPortScan = new FrmXPortScan { MdiParent = this };
            }
            _frmXPortScan.Show();
            _frmXPortScan.Activate();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuEthernetDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEthernetDevices });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabIndex = 0;
            // 
            // mnuEthernetDevices
            // 
            this.mnuEthernetDevices.Name = "mnuEthernetDevices";
            this.mnuEthernetDevices.Text = "Ethernet Devices";
            this.mnuEthernetDevices.Click += new System.EventHandler(this.mnuEthernetDevices_Click);
            // 
            // FrmMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMainWindow";
            this.Text = "Power Supply Client";
            this.Load += new System.EventHandler(this.FrmMainWindow_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainWindow_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuEthernetDevices;
        #endregion
    }
}
