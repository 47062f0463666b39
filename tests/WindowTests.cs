/*
 * Drives the supply window and the four probe windows through their controls, and checks what each
 * action writes to or reads back from the device memory a Session exposes. Every test opens a
 * session from the same script. It connects a PS-03 over XPort and waits for probes in slots 1 to
 * 4; the tests use slot 1 as a BumbleBee, 2 as a Sonic, 3 as an HSDP and 4 as a FireFly. Each
 * control access runs inside _engine.Ui. hex reads memory back as uppercase hex, so expectations
 * are written as hex strings. poke changes memory through the first interface's codec, so a test
 * can alter a probe's state and wait for the window to follow.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComEngine;
using GUI;
using UserControls;
using Xunit;

namespace Tests
{
    /// <summary>Each control of the supply and probe windows, from its click to the stand-in's memory and back.</summary>
    [Collection("Engine")]
    public class WindowTests
    {
        /// <summary>
        /// Shared fixture of the xUnit "Engine" collection, injected through the constructor; tests
        /// in one collection run one after another, so sessions never overlap on this engine.
        /// </summary>
        private readonly Engine _engine;

        public WindowTests(Engine p_engine)
        {
            _engine = p_engine;
        }

        /// <summary>A PS-03 over XPort with a probe in each of its four slots.</summary>
        private Session open(out Form p_psWindow)
        {
            var session = new Session(_engine, "ps03.txt");
            // The returned form is the supply window; every probe window is reached from it
            // through ToggleProbe.
            p_psWindow = session.ConnectXPort("PS-03", "PS03-1001");
            // Waiting for all four slots here lets each test open any probe window at once,
            // without its own wait.
            session.WaitForProbes(p_psWindow, 1, 2, 3, 4);
            return session;
        }

        private string text(Form p_window, string p_control)
        {
            return _engine.Ui(() => Gui.Find<Control>(p_window, p_control).Text);
        }

        private void click(Form p_window, string p_control)
        {
            // Control has no public PerformClick, so raising OnClick by name lets this helper
            // click controls that aren't Buttons, such as trBtnAutoZero.
            _engine.Ui(() => Gui.Raise(Gui.Find<Control>(p_window, p_control), "OnClick", EventArgs.Empty));
        }

        private string hex(Session p_session, byte p_device, byte p_i2c, ushort p_register, ushort p_length)
        {
            // BitConverter.ToString gives "0A-05" for bytes 0x0A, 0x05; dropping the dashes gives
            // "0A05", the form every expected value uses.
            return BitConverter.ToString(p_session.Memory(p_device, p_i2c, p_register, p_length)).Replace("-", "");
        }

        /// <summary>Writes the stand-in's memory through the program's codec.</summary>
        private static void poke(Session p_session, byte p_device, ushort p_register, string p_hex)
        {
            // The hex text goes to the codec as ASCII bytes, with a length of half its characters,
            // one byte per two hex digits, so "0C0C80" is a three-byte write; the I2C argument is
            // fixed at 4, the same one the reads of probe registers use.
            p_session.Interfaces.First().DataCodec.Write(p_device, 4, false, p_register, (ushort)(p_hex.Length / 2), Encoding.ASCII.GetBytes(p_hex));
        }

        private string[] dialogTexts(Form p_window, params string[] p_boxes)
        {
            // The click opens the metadata dialog, and the boxes are read from it in the order
            // asked, so the expected arrays line up with p_boxes.
            return Gui.WithDialog(_engine, () => Gui.Find<Button>(p_window, "btnMetadata").PerformClick(),
                dialog => p_boxes.Select(b => Gui.Find<Control>(dialog, b).Text).ToArray());
        }

        [Fact]
        public void SupplyWindowTogglesProbesFollowsColoursShowsMetadataAndCloses()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                // The first toggle shows the probe window and relabels its supply button; the
                // second toggle hides the same form rather than disposing it, as the Visible check
                // shows.
                Form probe = session.ToggleProbe(ps, 1);
                Assert.True(_engine.Ui(() => probe.Visible));
                Assert.Equal("Close", text(ps, "btnOpenBumbleBee1"));
                session.ToggleProbe(ps, 1);
                Assert.False(_engine.Ui(() => probe.Visible));
                Assert.Equal("Open", text(ps, "btnOpenBumbleBee1"));

                LED led = _engine.Ui(() => Gui.Find<LED>(ps, "ledDevice1"));
                // Register 300 of device 1 is the one WRRGBColor writes further down; the test
                // expects value 04 to show as Cyan on the slot's LED.
                poke(session, 1, 300, "04");
                // The LED updates only when the window next polls the probe, so the test waits
                // instead of asserting at once.
                Gui.WaitUntil(() => _engine.Ui(() => led.ColorOn) == Color.Cyan, "the LED to follow the probe's colour");

                Assert.Equal(new[] { "PS-03", "PS03-1001", "HW 1.0" }, dialogTexts(ps, "txBxModel", "txBxSerialNumber", "txBxHardwareRev"));

                _engine.Ui(() => Gui.Find<Button>(ps, "btnClose").PerformClick());
                // Closing the supply window reports the removal, disposes the form and closes the
                // single interface, each checked in turn.
                Assert.Equal("Com device PS-03 with serial number PS03-1001 has been removed.", Gui.WaitForMessage(_engine, "has been removed"));
                Gui.WaitUntil(() => _engine.Ui(() => ps.IsDisposed), "the supply window to close");
                Assert.True(session.Interfaces.Single().Closed);
            }
        }

        [Fact]
        public void BumbleBeeWindowShowsItsBlockSendsModeAndOffsetCommandsAndParsesFirmware()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                Form bee = session.ToggleProbe(ps, 1);
                // The offset label is filled only once the probe's block has been read, so waiting
                // for it first makes the remaining labels safe to assert.
                Gui.WaitUntil(() => text(bee, "lblGlobalOffset") == "Offset: 2.50 V", "the offset");
                // The title joins the supply's serial and the probe's serial with a dot.
                Assert.Equal("BumbleBee[PS03-1001.BB-3001]", _engine.Ui(() => bee.Text));
                Assert.Equal("Mode: 1", text(bee, "lblMode"));
                Assert.Equal(new[] { true, false, true }, _engine.Ui(() => new[] { "ledPos", "ledNeg", "ledMain" }.Select(l => Gui.Find<LED>(bee, l).On).ToArray()));
                Assert.Equal("Overloads: 3 / 2 / 1", text(bee, "lblOverloads"));
                Assert.Equal("Temperature: 20.0 °C", text(bee, "lblTemperature"));

                // Each button writes a two-byte command value: mode buttons end in 02 and offset
                // steps in 03, and the first byte picks the mode or step.
                foreach (var step in new[] { Tuple.Create("btnModePos", "0002"), Tuple.Create("btnModeNeg", "0102"), Tuple.Create("pbUp", "0103"), Tuple.Create("pbDown", "0603") })
                {
                    click(bee, step.Item1);
                    Assert.Equal(step.Item2, hex(session, 1, 4, DataCodec.CCommandValueAddr, 2));
                }

                Assert.Equal(new[] { "1.2", "3.4", "2.0", "1.5" },
                    dialogTexts(bee, "txBxMainboardRev", "txBxKeyboardRev", "txBxMainboardFirmware", "txBxKeyboardFirmware"));
            }
        }

        /// <summary>Box with Enter, slider and Zero each write the offset scaled for the probe to its ADC.</summary>
        private void offsetControls(Session p_session, Form p_window, byte p_device, string p_typed, int p_slider, string p_typedAdc, string p_sliderAdc)
        {
            _engine.Ui(() =>
            {
                var box = Gui.Find<NumTextBox>(p_window, "numTxBxOffset");
                box.Text = p_typed;
                // Typing alone writes nothing; the Return key is what sends the box's value to the
                // ADC.
                Gui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            Assert.Equal(p_typedAdc, hex(p_session, p_device, DataCodec.CI2CSonicAdc, 0x30, 2));

            _engine.Ui(() =>
            {
                var slider = Gui.Find<TrackBar>(p_window, "tBarGlobalOffset");
                slider.Focus();
                slider.Value = p_slider;
                // The slider's value is set and OnScroll is raised by hand, so the window reacts
                // as it would to a drag.
                Gui.Raise(slider, "OnScroll", EventArgs.Empty);
            });
            Assert.Equal(p_sliderAdc, hex(p_session, p_device, DataCodec.CI2CSonicAdc, 0x30, 2));
            // Decimal scaling gives the box text: a slider of -350 gives -350 * 0.01m = "-3.50",
            // and -1000 gives "-10.00".
            Assert.Equal((p_slider * 0.01m).ToString(System.Globalization.CultureInfo.InvariantCulture), text(p_window, "numTxBxOffset"));

            _engine.Ui(() => Gui.Find<Button>(p_window, "btnZero").PerformClick());
            // Zero writes 8000, the midpoint of the two ADC bytes; a positive offset lands above
            // it and a negative one below.
            Assert.Equal("8000", hex(p_session, p_device, DataCodec.CI2CSonicAdc, 0x30, 2));
        }

        [Fact]
        public void SonicWindowWritesItsOffsetToTheAdcAndShowsMetadata()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                Form sonic = session.ToggleProbe(ps, 2);
                // For the Sonic, 1 V lands at 8AAA, 0x0AAA above the midpoint, and -3.50 V from
                // the slider lands at 5AAA, below it.
                offsetControls(session, sonic, 2, "1", -350, "8AAA", "5AAA");
                Assert.Equal(new[] { "Sonic", "SO-3002" }, dialogTexts(sonic, "txBxModel", "txBxSerialNumber"));
            }
        }

        [Fact]
        public void HsdpWindowTakesItsVariantsLimitsAndScalesTheOffsetForIt()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                Form hsdp = session.ToggleProbe(ps, 3);
                Assert.Equal(new[] { "HSDP2025", "25:1   2 GHz", "+/- 20", "50V", "+ 30 V" },
                    new[] { "lblModel", "lblAttenuation", "lblRange", "lblVMax", "lblVoltPos" }.Select(l => text(hsdp, l)));
                // A maximum of 3000 at 0.01 V a step is +30.00 V, the value lblVoltPos shows for
                // this variant.
                Assert.Equal(3000, _engine.Ui(() => Gui.Find<TrackBar>(hsdp, "tBarGlobalOffset").Maximum));
                // The HSDP needs ten times the voltage for a similar shift: 10 V gives AAAA,
                // 0x2AAA above the midpoint, and -10.00 V gives 5555, the same distance below it.
                offsetControls(session, hsdp, 3, "10", -1000, "AAAA", "5555");
                Assert.Equal(new[] { "HSDP2025", "HS-3003" }, dialogTexts(hsdp, "txBxModel", "txBxSerialNumber"));
            }
        }

        [Fact]
        public void FireFlyWindowShowsStatusBatteryAndErrorResetsAutoZeroesAndLocksKeys()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                Form fly = session.ToggleProbe(ps, 4);
                // The status label is filled once the FireFly has been read; every other label is
                // checked after it.
                Gui.WaitUntil(() => text(fly, "lblProbStatus") == "Stable", "the probe status");
                Assert.Equal("3.65 V", text(fly, "lblBatteryVoltage"));
                Assert.Equal("Power Out of Range!", text(fly, "lblError"));
                Assert.Equal("2.5 ns", text(fly, "lblPropagationDelay"));
                Assert.Equal(Color.LimeGreen, _engine.Ui(() => Gui.Find<LED>(fly, "ledBattery0").ColorOn));
                Assert.Equal(Color.White, _engine.Ui(() => Gui.Find<LED>(fly, "ledBattery1").ColorOn));
                Assert.True(_engine.Ui(() => Gui.Find<Button>(fly, "btnResetCom").Enabled));

                // The reset clears the error to "OK" and then disables its own button until a new
                // error arrives.
                _engine.Ui(() => Gui.Find<Button>(fly, "btnResetCom").PerformClick());
                Gui.WaitUntil(() => text(fly, "lblError") == "OK", "the error to clear");
                Assert.False(_engine.Ui(() => Gui.Find<Button>(fly, "btnResetCom").Enabled));

                click(fly, "trBtnAutoZero");
                // Auto zero writes 01 to register 2576 and power writes 01 to 2051; neither check
                // waits, as the write is expected to be done by the time the call returns.
                Assert.Equal("01", hex(session, 4, 4, 2576, 1));

                Session.CommandSet<CommandSetFireFly>(fly).PowerPress();
                Assert.Equal("01", hex(session, 4, 4, 2051, 1));

                var keyLock = _engine.Ui(() => Gui.Find<CheckBox>(fly, "chBxKeyboardLock"));
                // Checking the lock writes 01 to register 2605 and disables both touch buttons;
                // unchecking writes 00 and enables them again.
                _engine.Ui(() => keyLock.Checked = true);
                Assert.Equal("01", hex(session, 4, 4, 2605, 1));
                Assert.False(_engine.Ui(() => Gui.Find<Control>(fly, "trBtnAutoZero").Enabled || Gui.Find<Control>(fly, "trBtnPower").Enabled));
                _engine.Ui(() => keyLock.Checked = false);
                Assert.Equal("00", hex(session, 4, 4, 2605, 1));
                Assert.True(_engine.Ui(() => Gui.Find<Control>(fly, "trBtnAutoZero").Enabled));

                Assert.Equal(new[] { "FireFly", "2.5 ns" }, dialogTexts(fly, "txBxModel", "txBxPropagationDelay"));
            }
        }

        [Fact]
        public void FireFlyOfAnUnknownLayoutIsNotTakenAndTheScanGoesOn()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                // A layout value other than the one named 1.1 is written before the probe is
                // unplugged, so the rescan on plug reads it.
                poke(session, 4, DataCodec.CFireFlyMetadataAddr, "312E33");
                session.Send("unplug 4");
                Gui.WaitUntil(() => text(ps, "btnOpenBumbleBee4") == "No Device", "the FireFly to go");
                session.Send("plug 4");
                // The scan has asked for the layout when the read pointer stands at its register.
                Gui.WaitUntil(() => hex(session, 4, 4, DataCodec.CFireFlyReadCommandAddr, 2) == "0004", "the scan to read the layout");
                // By the time the layout has been read, the slot still shows "No Device", so the
                // probe was rejected rather than not yet scanned.
                Assert.Equal("No Device", text(ps, "btnOpenBumbleBee4"));

                // Writing the layout value named 1.1 is enough for the next scan to accept the
                // probe, which shows that scanning went on after the rejection.
                poke(session, 4, DataCodec.CFireFlyMetadataAddr, "312E31");
                Gui.WaitUntil(() => text(ps, "btnOpenBumbleBee4") == "Open", "the FireFly of layout 1.1");
            }
        }

        [Fact]
        public void ProbeTakenAwayClosesItsOpenWindowWithItsMessage()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                Form sonic = session.ToggleProbe(ps, 2);
                session.Send("unplug 2");
                // StartsWith is used because the message may carry more text after this sentence.
                Assert.StartsWith("The Sonic probe with serial number SO-3002 has been removed.", Gui.WaitForMessage(_engine, "has been removed"));
                // The open probe window is disposed, not merely hidden, and its supply button
                // falls back to "No Device".
                Gui.WaitUntil(() => _engine.Ui(() => sonic.IsDisposed), "the Sonic window to close");
                Assert.Equal("No Device", text(ps, "btnOpenBumbleBee2"));
            }
        }

        [Fact]
        public void BumbleBeeSettingsLandInTheirRegistersFollowedByTheirSaveCommand()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                var bee = Session.CommandSet<CommandSetBumbleBee>(session.ToggleProbe(ps, 1));
                // Each case gives the setter, its register, the bytes expected there and the save
                // command expected after it; the fixed-point writes scale by 16, so -1.5 gives
                // FFE8 (-24), and steps 0.5, 1 and 2 give 0008, 0010 and 0020.
                var cases = new[]
                {
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRRGBColor(5), 300, "05", "0305"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WROverloadBuzzerActiveAndMem(true, true), 301, "03", "0A05"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRKeyboardBuzzerActive(false), 302, "00", "0A05"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WROffsetSyncActive(true), 303, "01", "0A05"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRKeylockAndLEDsOff(true, false), 304, "01", "0B05"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRMode(CommandSetBumbleBee.CMode100), 305, "03", "0105"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRGlobalOffset(-1.5m), 307, "FFE8", "0605"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WROffsetSteps(0.5m, 1m, 2m), 309, "000800100020", "0A05"),
                    Tuple.Create<Action, ushort, string, string>(() => bee.WRConditionBits(0x0C), 321, "0C", "0205"),
                    Tuple.Create<Action, ushort, string, string>(() => { bee.WROffsetErrorCorrection_500(1.5m); bee.WROffsetErrorCorrection_250(-1m); bee.WROffsetErrorCorrection_100(1m); bee.WROffsetErrorCorrection_50(0.5m); }, 360, "0018FFF000100008", "0705"),
                    Tuple.Create<Action, ushort, string, string>(() => { bee.WROffsetErrorCorrection_500((short)-1); bee.WROffsetErrorCorrection_250((short)2); bee.WROffsetErrorCorrection_100((short)3); bee.WROffsetErrorCorrection_50((short)4); }, 360, "FFFF000200030004", "0705"),
                };
                foreach (var c in cases)
                {
                    c.Item1();
                    // The length read back is taken from the expected string, two hex digits a
                    // byte, so multi-register cases are checked in one read.
                    Assert.Equal(c.Item3, hex(session, 1, 4, c.Item2, (ushort)(c.Item3.Length / 2)));
                    // The command register is checked after each case, so a setter that wrote its
                    // value without its save code fails here.
                    Assert.Equal(c.Item4, hex(session, 1, 4, DataCodec.CCommandValueAddr, 2));
                }
            }
        }

        [Fact]
        public void BumbleBeeReadsDecodeTheRegistersAndCommandsWriteTheirCodes()
        {
            Form ps;
            using (Session session = open(out ps))
            {
                var bee = Session.CommandSet<CommandSetBumbleBee>(session.ToggleProbe(ps, 1));
                // Three blocks of four two-byte values from register 360: offset corrections, then
                // gain corrections, then factory offset corrections.
                poke(session, 1, 360, "0018FFF000100008" + "4000200040008000" + "0010002000300040");
                poke(session, 1, 321, "0C0C80");
                poke(session, 1, 422, "7F1234");

                // Offset corrections divide the raw value by 16: 0018 is 24 and gives 1.5, and
                // FFF0 is -16 and gives -1.
                Assert.Equal(new[] { 1.5m, -1m, 1m, 0.5m }, new[] { bee.RDOffsetErrorCorrection_500(), bee.RDOffsetErrorCorrection_250(), bee.RDOffsetErrorCorrection_100(), bee.RDOffsetErrorCorrection_50() });
                // The _AsShort reads return the raw signed values without scaling.
                Assert.Equal(new short[] { 24, -16, 16, 8 }, new[] { bee.RDOffsetErrorCorrection_500_AsShort(), bee.RDOffsetErrorCorrection_250_AsShort(), bee.RDOffsetErrorCorrection_100_AsShort(), bee.RDOffsetErrorCorrection_50_AsShort() });
                // Gain corrections divide by 0x4000: 4000 gives 1, 2000 gives 0.5, and 8000, read
                // as signed -32768, gives -2.
                Assert.Equal(new[] { 1m, 0.5m, 1m, -2m }, new[] { bee.RDGainErrorCorrection_500(), bee.RDGainErrorCorrection_250(), bee.RDGainErrorCorrection_100(), bee.RDGainErrorCorrection_50() });
                // Factory offsets use the same divide-by-16 scale: 0010 to 0040 give 1 to 4.
                Assert.Equal(new[] { 1m, 2m, 3m, 4m }, new[] { bee.RDFactoryOffsetErrorCorrection_500(), bee.RDFactoryOffsetErrorCorrection_250(), bee.RDFactoryOffsetErrorCorrection_100(), bee.RDFactoryOffsetErrorCorrection_50() });
                Assert.Equal(12, bee.RDConditionBits());
                Assert.Equal(60m, bee.RDTemperatureAverage_AsDecimal());
                // Register 422 holds the write block byte, 7F or 127, and the two bytes after it
                // hold the refresh counter, 0x1234.
                Assert.Equal(127, bee.RDWriteBlock());
                Assert.Equal(0x1234, bee.RDRefreshCounter());

                // Commands write only the command register; the large offset steps share the 03
                // ending of the window's offset buttons, and the bitwise commands end in 0E.
                var commands = new[]
                {
                    Tuple.Create<Action, string>(bee.CMDOffsetPosLarge, "0203"),
                    Tuple.Create<Action, string>(bee.CMDOffsetNegLarge, "0503"),
                    Tuple.Create<Action, string>(bee.CMDSaveUsersetup, "0505"),
                    Tuple.Create<Action, string>(bee.CMDClearOverloadCounter, "0C05"),
                    Tuple.Create<Action, string>(bee.CMDOneTimeTempCompensation, "0D05"),
                    Tuple.Create<Action, string>(bee.CMDFactoryReset, "0E05"),
                    Tuple.Create<Action, string>(bee.CMDBitwiseOn, "010E"),
                    Tuple.Create<Action, string>(bee.CMDBitwiseOff, "000E"),
                };
                foreach (var c in commands)
                {
                    c.Item1();
                    Assert.Equal(c.Item2, hex(session, 1, 4, DataCodec.CCommandValueAddr, 2));
                }
            }
        }
    }
}
