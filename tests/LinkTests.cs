using System.Drawing;
using System.Linq;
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
                _engine.Ui(() => Gui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(1, 0)));

                Form window = session.WaitForWindow("PS-08[PS08-1001] (XPort)");
                Assert.IsType<FrmPS08>(window);
                AComInterface link = session.Interfaces.Single();
                Assert.Equal(ComInterfaceType.ComInterfaceXPort, link.Type);
                Assert.Equal("PS-08", link.DataCodec.MetaData.Model);
                Assert.True(_engine.Ui(() => (bool)grid.Rows[0].Cells["IsOpen"].Value));
            }
        }

        [Fact]
        public void UsbScannerOpensTheSupplyThroughTheFtdiStandIn()
        {
            using (var session = new Session(_engine, "ps02.txt"))
            {
                Assert.IsType<FrmPS02>(session.ConnectUsb("PS-02", "PS02-1001"));
                Assert.Equal(ComInterfaceType.ComInterfaceUsb, session.Interfaces.Single().Type);
            }
        }

        [Fact]
        public void AutoscanFindsEachProbeKindInItsSlotAndShowsItsColour()
        {
            using (var session = new Session(_engine, "ps08.txt"))
            {
                Form window = session.ConnectXPort("PS-08", "PS08-1001");
                session.WaitForProbes(window, 1, 2, 3, 4, 5, 6, 7, 8);

                Assert.Equal(new[] { typeof(FrmBumbleBee), typeof(FrmSonic), typeof(FrmHSDP2000), typeof(FrmFireFly), typeof(FrmBumbleBee), typeof(FrmSonic), typeof(FrmHSDP2000), typeof(FrmFireFly) },
                    Session.ProbeWindows(window).Select(p => p.GetType()));
                LED[] leds = _engine.Ui(() => new[] { 1, 5 }.Select(slot => Gui.Find<LED>(window, "ledDevice" + slot)).ToArray());
                Assert.Equal(new[] { Color.Blue, Color.Cyan }, _engine.Ui(() => leds.Select(l => l.ColorOn).ToArray()));
                Assert.True(_engine.Ui(() => leds.All(l => l.On)));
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
                Assert.Equal("Open", _engine.Ui(() => Gui.Find<Button>(window, "btnOpenBumbleBee2").Text));
            }
        }

        [Fact]
        public void SupplyOnBothLinksWarnsOnceAndBothWindowsCloseWhenTheDeviceEnds()
        {
            using (var session = new Session(_engine, "ps03.txt"))
            {
                session.ConnectXPort("PS-03", "PS03-1001");
                Environment("127.0.0.1:10001");
                Assert.Contains("PS03-1001 has just been connected twice", Gui.WaitForMessage(_engine, "connected twice"));
                Environment(null);
                session.WaitForWindow("PS-03[PS03-1001] (USB)");

                session.StopStandIn();
                Assert.Contains("Com device PS-03 with serial number PS03-1001 has been removed.", Gui.WaitForMessage(_engine, "has been removed"));
                Gui.WaitForMessage(_engine, "has been removed");
                Gui.WaitUntil(() => session.Interfaces.All(i => i.Closed) && _engine.Ui(() => !session.MainWindow.MdiChildren.Any(f => f.Text.StartsWith("PS-03"))), "both windows closed");
            }
        }

        private static void Environment(string p_endpoints)
        {
            System.Environment.SetEnvironmentVariable("FTDI_STANDIN_ENDPOINTS", p_endpoints);
        }
    }
}
