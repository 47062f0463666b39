using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComEngine;
using GUI;
using UserControls;
using Xunit;

namespace Tests
{
    /// <summary>Both links from the start to the supply window, against the stand-in on loopback.</summary>
    [Collection("Engine")]
    public class LinkTests
    {
        private readonly Engine _engine;

        public LinkTests(Engine p_engine)
        {
            _engine = p_engine;
        }

        /// <summary>
        /// Opens the search window from the first menu item and waits until the scan has listed
        /// exactly one device.
        /// </summary>
        private DataGridView search(Session p_session)
        {
            _engine.Ui(() => p_session.MainWindow.MainMenuStrip.Items[0].PerformClick());
            var grid = _engine.Ui(() => Gui.Find<DataGridView>(p_session.MainWindow.MdiChildren.OfType<FrmXPortScan>().Single(), "dgXPortDevices"));
            Gui.WaitUntil(() => _engine.Ui(() => grid.Rows.Count) == 1, "a row in the search");
            return grid;
        }

        [Fact]
        public void EthernetSearchListsTheSupplysModelAndSerial()
        {
            using (var session = new Session(_engine, "ps02.txt"))
            {
                DataGridView grid = search(session);
                // The expected row holds the loopback address, model and serial, and IsOpen is
                // false because nothing is connected yet.
                Assert.Equal(new object[] { "127.0.0.1", "PS-02", "PS02-1001", false },
                    _engine.Ui(() => new[] { "iPDataGridViewTextBoxColumn", "Model", "SerialNumber", "IsOpen" }.Select(c => grid.Rows[0].Cells[c].Value).ToArray()));
            }
        }

        [Fact]
        public void ClickOnASearchRowConnectsOverXPortAndOpensTheModelsWindow()
        {
            using (var session = new Session(_engine, "ps08.txt"))
            {
                DataGridView grid = search(session);
                // Column 1, row 0 is the cell whose content click starts the connection.
                _engine.Ui(() => Gui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(1, 0)));

                // Window titles follow the pattern Model[Serial] (link), which
                // Session.WaitForWindow matches exactly.
                Form window = session.WaitForWindow("PS-08[PS08-1001] (XPort)");
                Assert.IsType<FrmPS08>(window);
                AComInterface link = session.Interfaces.Single();
                Assert.Equal(ComInterfaceType.ComInterfaceXPort, link.Type);
                Assert.Equal("PS-08", link.DataCodec.MetaData.Model);
                // After connecting, the search row shows the device as open.
                Assert.True(_engine.Ui(() => (bool)grid.Rows[0].Cells["IsOpen"].Value));
            }
        }

        [Fact]
        public void UsbScannerOpensTheSupplyThroughTheFtdiStandIn()
        {
            bool found = false;
            // ComDeviceConnecting is static, so the handler is removed in finally; any event with
            // Bit set marks the device as found.
            ComDeviceConnectingEventHandler connecting = (s, e) => found |= e.Bit;
            AComInterface.ComDeviceConnecting += connecting;
            try
            {
                using (var session = new Session(_engine, "ps02.txt"))
                {
                    Assert.IsType<FrmPS02>(session.ConnectUsb("PS-02", "PS02-1001"));
                    Assert.Equal(ComInterfaceType.ComInterfaceUsb, session.Interfaces.Single().Type);
                    // The scan pass announces what it found after it has opened the device.
                    Gui.WaitUntil(() => found, "a scan pass that found the device");
                }
            }
            finally
            {
                AComInterface.ComDeviceConnecting -= connecting;
            }
        }

        /// <summary>A USB device whose metadata does not decode is let go and opened again on the next pass.</summary>
        [Fact]
        public void UsbDeviceThatFailsToStartIsTriedAgainOnTheNextPass()
        {
            // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint below.
            var device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            int requests = 0;
            // The reply is filled with pairs of Z, which are not hex digits, so the metadata
            // cannot be decoded and the start fails.
            byte[] reply = Encoding.ASCII.GetBytes("\u0002\u0006RD004W0" + string.Concat(Enumerable.Repeat("ZZ", 200)) + "#\u0003\r");
            new Thread(() =>
            {
                try
                {
                    // Serves one client after another, so the second connection made after the
                    // failed start is accepted as well.
                    while (true)
                    {
                        using (TcpClient client = device.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            int b;
                            while ((b = stream.ReadByte()) >= 0)
                            {
                                // Each CEtx byte ends a request, and every request gets the same
                                // bad reply.
                                if (b == DataCodec.CEtx)
                                {
                                    Interlocked.Increment(ref requests);
                                    stream.Write(reply, 0, reply.Length);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();

            ComUsb.InitStatic();
            Environment("127.0.0.1:" + ((IPEndPoint)device.LocalEndpoint).Port);
            try
            {
                // Two requests show that the device was let go after the failed start and then
                // opened again.
                Gui.WaitUntil(() => requests >= 2, "a second start of the device");
            }
            finally
            {
                // Clearing the variable before stopping the listener keeps the scanner from
                // connecting to it again.
                Environment(null);
                device.Stop();
            }
        }

        [Fact]
        public void AutoscanFindsEachProbeKindInItsSlotAndShowsItsColour()
        {
            using (var session = new Session(_engine, "ps08.txt"))
            {
                Form window = session.ConnectXPort("PS-08", "PS08-1001");
                // Slots are numbered from 1 here, as in the button names.
                session.WaitForProbes(window, 1, 2, 3, 4, 5, 6, 7, 8);

                Assert.Equal(new[] { typeof(FrmBumbleBee), typeof(FrmSonic), typeof(FrmHSDP2000), typeof(FrmFireFly), typeof(FrmBumbleBee), typeof(FrmSonic), typeof(FrmHSDP2000), typeof(FrmFireFly) },
                    Session.ProbeWindows(window).Select(p => p.GetType()));
                LED[] leds = _engine.Ui(() => new[] { 1, 5 }.Select(slot => Gui.Find<LED>(window, "ledDevice" + slot)).ToArray());
                Assert.Equal(new[] { Color.Blue, Color.Cyan }, _engine.Ui(() => leds.Select(l => l.ColorOn).ToArray()));
                Assert.True(_engine.Ui(() => leds.All(l => l.On)));
                // ProbeWindows is indexed from 0, so indices 0 and 4 are slots 1 and 5, the two
                // BumbleBee probes.
                Assert.Equal(new[] { "BumbleBee 2kV", "BumbleBee 200V" }, new[] { 0, 4 }.Select(slot => Session.CommandSet<CommandSetBumbleBee>((Form)Session.ProbeWindows(window)[slot]).Variant));
            }
        }

        [Fact]
        public void UnpluggedProbeTurnsItsSlotBackToNoDevice()
        {
            using (var session = new Session(_engine, "ps03.txt"))
            {
                Form window = session.ConnectXPort("PS-03", "PS03-1001");
                session.WaitForProbes(window, 1, 2);
                session.Send("unplug 1");

                Button button = _engine.Ui(() => Gui.Find<Button>(window, "btnOpenBumbleBee1"));
                Gui.WaitUntil(() => _engine.Ui(() => button.Text) == "No Device", "slot 1 emptied");
                Assert.False(_engine.Ui(() => Gui.Find<LED>(window, "ledDevice1").On));
                // Only the unplugged slot changes; slot 2 keeps its probe.
                Assert.Equal("Open", _engine.Ui(() => Gui.Find<Button>(window, "btnOpenBumbleBee2").Text));
            }
        }

        [Fact]
        public void Ps02WarnsOfAProbeBeyondItsTwoSlotsAndAgainWhenItIsPluggedBack()
        {
            using (var session = new Session(_engine, "ps02-slot3.txt"))
            {
                session.ConnectXPort("PS-02", "PS02-1001");
                // Opens on XPort; the probe in slot 3 raises a message naming DeviceNumber=3.
                Gui.WaitForMessage(_engine, "DeviceNumber=3");
                Form sonic = _engine.Ui(() => session.MainWindow.MdiChildren.OfType<FrmSonic>().Single());

                session.Send("unplug 3");
                // The probe window is disposed once its probe is unplugged.
                Gui.WaitUntil(() => _engine.Ui(() => sonic.IsDisposed), "the rejected probe's window to go");
                session.Send("plug 3");
                // Plugging the probe back in raises the warning again, not only the first time.
                Gui.WaitForMessage(_engine, "DeviceNumber=3");
            }
        }

        [Fact]
        public void SupplyOnBothLinksWarnsOnceAndBothWindowsCloseWhenTheDeviceEnds()
        {
            using (var session = new Session(_engine, "ps03.txt"))
            {
                session.ConnectXPort("PS-03", "PS03-1001");
                // 10001 is the port ConnectUsb uses, so the USB scanner now finds the supply that
                // is already open over XPort.
                Environment("127.0.0.1:10001");
                Assert.Contains("PS03-1001 has just been connected twice", Gui.WaitForMessage(_engine, "connected twice"));
                // The variable is cleared once the warning has appeared, and the USB window is
                // still expected to open.
                Environment(null);
                session.WaitForWindow("PS-03[PS03-1001] (USB)");

                session.StopStandIn();
                Assert.Contains("Com device PS-03 with serial number PS03-1001 has been removed.", Gui.WaitForMessage(_engine, "has been removed"));
                Gui.WaitForMessage(_engine, "has been removed");
                // Both interfaces must be closed and no window titled PS-03 may remain.
                Gui.WaitUntil(() => session.Interfaces.All(i => i.Closed) && _engine.Ui(() => !session.MainWindow.MdiChildren.Any(f => f.Text.StartsWith("PS-03"))), "both windows closed");
            }
        }

        /// <summary>
        /// This method's name hides System.Environment inside the class, so the call below must use
        /// the full name.
        /// </summary>
        private static void Environment(string p_endpoints)
        {
            System.Environment.SetEnvironmentVariable("FTDI_STANDIN_ENDPOINTS", p_endpoints);
        }
    }
}
