/*
 * Unit tests for the library parts and the main window. Each test builds or drives objects and
 * asserts one rule per step: where MDI children are placed, how metadata CSV is read, serializer
 * round trips and error reports, fixed-point hex text, probe block decoding, and the NumTextBox,
 * UpDown and LED controls. Every access to a form or control goes through the shared Engine, which
 * runs it on the one UI thread and fails the test if that thread stays blocked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComEngine;
using GUI;
using Serialization;
using UserControls;
using Xunit;

namespace Tests
{
    /// <summary>The rules the library parts rest on, and the main window.</summary>
    [Collection("Engine")]
    public class LibraryTests
    {
        private readonly Engine _engine;

        /// <summary>
        /// xUnit passes in the single Engine of the "Engine" collection, so every test in that
        /// collection uses the same UI thread.
        /// </summary>
        public LibraryTests(Engine p_engine)
        {
            _engine = p_engine;
        }

        [Fact]
        public void MainWindowStartsPlacesChildrenApartAndOpensTheSearchOnce()
        {
            // The window is created and shown inside Ui, so it belongs to the UI thread and every
            // later call on it must go through Ui as well.
            FrmMainWindow main = _engine.Ui(() => { var m = new FrmMainWindow(); m.Show(); return m; });
            try
            {
                // Two 300×200 children are placed one after the other, so the second placement
                // must account for the first, which is already shown.
                Rectangle[] places = _engine.Ui(() => Enumerable.Range(0, 2).Select(i =>
                {
                    // Manual start position keeps Windows Forms from overriding the location that
                    // AvailableLocation returns.
                    var child = new Form { MdiParent = main, Size = new Size(300, 200), StartPosition = FormStartPosition.Manual };
                    child.Show();
                    child.Location = FrmMainWindow.AvailableLocation(child);
                    return child.Bounds;
                }).ToArray());
                // Bounds are taken after the move, so this checks the final places and not the
                // default ones.
                Assert.False(places[0].IntersectsWith(places[1]));

                // The first top-level menu item opens the Ethernet search window, which
                // LinkTests.search relies on as well.
                var menu = _engine.Ui(() => main.MainMenuStrip.Items[0]);
                _engine.Ui(() => menu.PerformClick());
                _engine.Ui(() => menu.PerformClick());
                // A second click must reuse the open search window, so exactly one visible
                // FrmXPortScan may remain.
                Assert.Single(_engine.Ui(() => main.MdiChildren.OfType<FrmXPortScan>().Where(f => f.Visible).ToList()));
            }
            finally
            {
                _engine.Ui(() => main.Close());
            }
        }

        [Fact]
        public void MetaDataReadsElevenAndTenFieldsAndReportsTooFew()
        {
            var metaData = new MetaData();
            // Eleven lines: the question marks around the serial number are dropped, and the last
            // line becomes the UUID.
            metaData.Csv2Data("1.0\n?SN-1?\nMaker\nModel\nDesc\n2020\n2030\nLab\nHW\nSW\nUID");
            Assert.Equal("SN-1", metaData.SerialNumber);
            Assert.Equal("UID", metaData.UUID);
            // Data2Csv writes the fields back in the same order, one per line, each ending in a
            // newline, and without the question marks.
            Assert.Equal("1.0\nSN-1\nMaker\nModel\nDesc\n2020\n2030\nLab\nHW\nSW\nUID\n", metaData.Data2Csv());

            var ten = new MetaData();
            // Ten lines are still accepted: the spaces after the serial number are trimmed and
            // UUID stays null.
            ten.Csv2Data("1.0\nSN-2  \nMaker\nModel\nDesc\n2020\n2030\nLab\nHW\nSW");
            Assert.Equal("SN-2", ten.SerialNumber);
            Assert.Null(ten.UUID);

            var messages = new List<string>();
            metaData.MetaDataMessage += (s, e) => messages.Add(e.Message);
            // With three fields the input is refused with one MetaDataMessage, and the fields read
            // earlier are kept, as the Model check shows.
            metaData.Csv2Data("only\nthree\nfields");
            Assert.Single(messages);
            Assert.Equal("Model", metaData.Model);

            // A 200-character description does not throw; it raises a message that begins with
            // "Warning!".
            metaData.Description = new string('x', 200);
            Assert.StartsWith("Warning!", messages.Last());
        }

        /// <summary>
        /// Used only as the wrong type in a binary file; Made records whether deserialization ever
        /// finished building an instance.
        /// </summary>
        [Serializable]
        public class Unexpected
        {
            /// <summary>
            /// Static and never reset, so it stays false only while no test deserializes an
            /// Unexpected in this process.
            /// </summary>
            public static bool Made;

            [OnDeserialized]
            private void made(StreamingContext p_context)
            {
                Made = true;
            }
        }

        [Fact]
        public void SerializerWritesAndReadsXmlAndBinaryAndReportsUnreadableFiles()
        {
            string path = Path.GetTempFileName();
            var metaData = new MetaData { Model = "PS-03", SerialNumber = "42" };

            // SerializeObjectToFile returns true on success; reading back the same file and mode
            // must give the same serial number.
            Assert.True(SerializerDeserializer.SerializeObjectToFile(metaData, path, SerializationType.Xml));
            Assert.Equal("42", SerializerDeserializer.DeserializeObjectFromFile<MetaData>(path, SerializationType.Xml).SerialNumber);

            // Round trip through a string, with no file involved.
            Assert.Equal("PS-03", SerializerDeserializer.DeserializeFromXmlString<MetaData>(SerializerDeserializer.SerializeObjectToXmlString(metaData)).Model);

            var list = new List<string> { "a", "b" };
            // The same temporary file is overwritten in binary mode; List<string> equality in
            // Assert.Equal compares the items in order.
            Assert.True(SerializerDeserializer.SerializeObjectToFile(list, path, SerializationType.Binary));
            Assert.Equal(list, SerializerDeserializer.DeserializeObjectFromFile<List<string>>(path, SerializationType.Binary));

            var errors = new List<string>();
            // SerializationError is static, so the handler is added here and removed in finally,
            // keeping it from seeing later tests.
            SerializerDeserializer.SerializationErrorEventHandler handler = (s, e) => errors.Add(e.Message);
            SerializerDeserializer.SerializationError += handler;
            try
            {
                File.WriteAllText(path, "not xml");
                // Bad input returns null instead of throwing, and each failure raises exactly one
                // error, giving a count of 2 after the two calls.
                Assert.Null(SerializerDeserializer.DeserializeObjectFromFile<MetaData>(path, SerializationType.Xml));
                Assert.Null(SerializerDeserializer.DeserializeFromXmlString<MetaData>("<broken"));
                Assert.Equal(2, errors.Count);

                // A binary file holding another type than the one asked for is refused before
                // an object of that type is made.
                Assert.True(SerializerDeserializer.SerializeObjectToFile(new Unexpected(), path, SerializationType.Binary));
                Assert.Null(SerializerDeserializer.DeserializeObjectFromFile<List<string>>(path, SerializationType.Binary));
                // The OnDeserialized callback never ran, so no Unexpected was built, and the
                // refusal counted as one more error.
                Assert.False(Unexpected.Made);
                Assert.Equal(3, errors.Count);
            }
            finally
            {
                SerializerDeserializer.SerializationError -= handler;
                // GetTempFileName created the file, so it is deleted here whichever assertion
                // failed.
                File.Delete(path);
            }
        }

        [Fact]
        public void FixedPointBytesKeepTheSignAndTruncate()
        {
            // The asserts below show the value being multiplied by 16 and written as four hex
            // digits in 16-bit two's complement.
            var dab = new DecimalAsBytes(16);
            dab.SetDecimal(-1m);
            // -1 × 16 = -16, which in 16 bits is 0xFFF0.
            Assert.Equal("FFF0", Encoding.ASCII.GetString(dab.GetText()));
            dab.SetDecimal(2.59m);
            // 2.59 × 16 = 41.44, truncated to 41 = 0x29, not rounded.
            Assert.Equal("0029", Encoding.ASCII.GetString(dab.GetText()));
            dab.SetText(Encoding.ASCII.GetBytes("FFE0"));
            // 0xFFE0 is -32 as a signed 16-bit value, and -32 / 16 = -2.
            Assert.Equal(-2m, dab.GetDecimal());
            dab.SetValid(false);
            Assert.False(dab.GetValid());
            // Setting the high byte does not clear the invalid flag set just before.
            dab.SetHB(1);
            Assert.False(dab.GetValid());

            var dob = new DoubleAsBytes(DoubleAsBytes.CScaleVolt);
            dob.SetDouble(-1.0);
            Assert.Equal("FFF0", Encoding.ASCII.GetString(dob.GetText()));
            dob.SetText(Encoding.ASCII.GetBytes("0011"));
            // 0x0011 = 17, and 17 / 16 = 1.0625 with the CScaleVolt factor.
            Assert.Equal(1.0625, dob.GetDouble());

            var usb = new UShortAsBytes();
            usb.SetText(Encoding.ASCII.GetBytes("FFFF"));
            // The unsigned type reads FFFF as 65535, not as -1.
            Assert.Equal(65535, usb.GetUShort());
            usb.SetUShort(0x1234);
            Assert.Equal("1234", Encoding.ASCII.GetString(usb.GetText()));
            // Characters that are not hex digits make SetText throw FormatException.
            Assert.Throws<FormatException>(() => usb.SetText(Encoding.ASCII.GetBytes("XY00")));
        }

        [Fact]
        public void BumbleBeeDataDecodesAnAcknowledgedBlockAndKeepsItOnNak()
        {
            var data = new BumbleBeeData(1, 0.5m);
            // An ACK block with a known payload; the asserts below check how each field, flag and
            // scaled value is decoded from it.
            data.SetBytes(Encoding.ASCII.GetBytes("\u0006RD104W0" + "0B" + "03" + "01" + "01" + "03" + "02" + "06" + "FFE0" + "0008" + "0010" + "00A0" + "0003" + "0002" + "0101" + "0C" + "015E" + "#\r"));
            Assert.True(data.IsAck);
            Assert.Equal(Color.Purple, data.RGBColorAsColor);
            Assert.True(data.OverloadBuzzerMem && data.Keylock && data.LEDOff && data.LEDOutNeg && data.LEDOutMain);
            Assert.False(data.LEDOutPos);
            Assert.Equal(2, data.Mode);
            Assert.Equal(-1m, data.GlobalOffset);
            // The raw offset keeps the unscaled value, while GlobalOffset above is that value
            // after scaling.
            Assert.Equal(-32m, data.GlobalOffsetRaw);
            Assert.Equal(5m, data.OffsetStepExtraLarge);
            Assert.Equal(257, data.OverloadMainCount);
            Assert.True(data.ConditionBitwise && data.ConditionTemperatureCompensation);
            Assert.Equal(20m, data.TemperatureAverage);

            // A NAK reply with no payload clears IsAck but leaves every decoded value as the last
            // ACK set it.
            data.SetBytes(Encoding.ASCII.GetBytes("\u0015RD104W0#\r"));
            Assert.False(data.IsAck);
            Assert.Equal(-1m, data.GlobalOffset);
        }

        [Fact]
        public void UpDownArrowsWithoutAHandlerDoNothing()
        {
            // The test passes if neither arrow's OnClick throws while no handler is attached.
            var upDown = _engine.Ui(() => new UpDown());
            _engine.Ui(() =>
            {
                Gui.Raise(Gui.Find<Control>(upDown, "pbUp"), "OnClick", EventArgs.Empty);
                Gui.Raise(Gui.Find<Control>(upDown, "pbDown"), "OnClick", EventArgs.Empty);
            });
        }

        /// <summary>
        /// Makes the protected OnKeyDown and OnKeyUp callable, so the test can press keys without
        /// sending real input.
        /// </summary>
        private class KeyedNumTextBox : NumTextBox
        {
            public void Key(Keys p_key, bool p_up = false)
            {
                if (p_up) OnKeyUp(new KeyEventArgs(p_key)); else OnKeyDown(new KeyEventArgs(p_key));
            }
        }

        [Fact]
        public void NumTextBoxClampsCommitsOnEnterOnceAndRestoresOnEscape()
        {
            var form = _engine.Ui(() => new Form());
            // The "en" culture makes "." the decimal separator, as the "3.5" text below requires.
            var box = _engine.Ui(() => new KeyedNumTextBox { MinValue = -12, MaxValue = 12, CultureInfo = new System.Globalization.CultureInfo("en") });
            var other = _engine.Ui(() => new TextBox());
            int changes = 0;
            _engine.Ui(() =>
            {
                form.Controls.Add(other);
                form.Controls.Add(box);
                box.TabIndex = 1;
                form.Show();
                box.ValueChanged += (s, e) => changes++;
                // 20 is above MaxValue, so the value is clamped to 12 and ValueChanged fires once.
                box.Value = 20;
            });
            try
            {
                Assert.Equal("12", _engine.Ui(() => box.Text));
                Assert.Equal(1, changes);

                // Typed text is clamped the same way as a value set in code.
                _engine.Ui(() => { box.Text = "20"; });
                Assert.Equal(12m, _engine.Ui(() => box.Value));

                // Taken together, the "20" text and the two Enter presses add only one change; a
                // second Enter with unchanged text commits nothing.
                _engine.Ui(() => { box.Text = "3.5"; box.Key(Keys.Return); box.Key(Keys.Return); });
                Assert.Equal(2, changes);

                // Up adds one step to the committed 3.5, giving 4.5.
                _engine.Ui(() => { box.Key(Keys.Up); });
                Assert.Equal("4.5", _engine.Ui(() => box.Text));

                // Escape on key up throws away the typed "7" and restores the last committed text,
                // without firing ValueChanged.
                _engine.Ui(() => { box.Focus(); box.Text = "7"; box.Key(Keys.Escape, true); });
                Assert.Equal("3.5", _engine.Ui(() => box.Text));
                Assert.Equal(2, changes);
            }
            finally
            {
                _engine.Ui(() => form.Close());
            }
        }

        [Fact]
        public void LedBlinksBetweenItsColoursOnlyWhenBlinkIsSet()
        {
            var form = _engine.Ui(() => new Form());
            var led = _engine.Ui(() => new LED { ColorOn = Color.Red, ColorOff = Color.Blue, On = true, Size = new Size(15, 15) });
            _engine.Ui(() => { form.Controls.Add(led); form.Show(); });
            // Reads the centre pixel eight times, 200 ms apart, so the sample spans about 1.6
            // seconds.
            Func<HashSet<Color>> sample = () =>
            {
                var seen = new HashSet<Color>();
                for (int i = 0; i < 8; i++)
                {
                    seen.Add(_engine.Ui(() =>
                    {
                        using (var bitmap = new Bitmap(15, 15))
                        {
                            led.DrawToBitmap(bitmap, new Rectangle(0, 0, 15, 15));
                            // Rebuilding the colour from ARGB drops the named-colour identity, so
                            // the HashSet compares colours by value only.
                            return Color.FromArgb(bitmap.GetPixel(7, 7).ToArgb());
                        }
                    }));
                    Thread.Sleep(200);
                }
                return seen;
            };
            try
            {
                // Without Blink, only ColorOn is ever drawn.
                Assert.Equal(new[] { Color.Red.ToArgb() }, sample().Select(c => c.ToArgb()));
                _engine.Ui(() => { led.Blink = true; });
                // With Blink, both colours appear within the sampling window; both sides are
                // sorted because a HashSet has no order.
                Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }.OrderBy(c => c), sample().Select(c => c.ToArgb()).OrderBy(c => c));
            }
            finally
            {
                _engine.Ui(() => form.Close());
            }
        }
    }
}
