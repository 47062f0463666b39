/*
 * Turns register reads and writes on probes behind a link into ASCII command strings, and decodes
 * the hex-text replies. A request is "RD" or "WR", the device number in hex, the two-digit I2C
 * address, B or W for byte or word mode, a four-digit register and a two-digit length, plus the
 * data text for writes; AComInterface.ReadMessageSynchronous frames and sends it. A reply starts
 * with an ACK byte and, from offset CMessageOffset on, carries each register as two ASCII hex
 * characters. The slots of _aCommandSet hold one command set per device number; Scan fills them in
 * one pass, while a worker thread started by Init polls each filled slot, probes one empty slot
 * every fifth step and reads supply voltages periodically. On the FireFly path a register is
 * reached indirectly: the register number is written into a command register, then the data window
 * is read or written.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ComEngine
{
    public class DataCodec
    {
        #region Members

        public const byte CACK          = 0x6;
        public const byte CNAK          = 0x15;
        public const byte CStx          = 0x2;
        public const byte CEtx          = 0x3;
        /// <summary>
        /// Slot count: _aCommandSet has this many entries, and slot i serves device number i + 1,
        /// so devices run from 1 to CMaxDevice.
        /// </summary>
        public const byte CMaxDevice    = 0x8;
        public const byte CPSDevice     = 0x0;
        /// <summary>
        /// Number of address groups autoScan cycles through, matching cases 0 to 3 of its switch.
        /// </summary>
        public const byte CMaxModel     = 0x4;
        /// <summary>
        /// autoScan probes only when its counter is a multiple of this value.
        /// </summary>
        public const byte CPeriod       = 5;
        /// <summary>
        /// Pause of the worker between polling rounds, and between checks while it waits for a
        /// ComProbeConnected handler.
        /// </summary>
        public const int  CSleepMs      = 20;

        /// <summary>
        /// Compared with the worker's counter, which grows by CMaxDevice each round: with 8 and 20
        /// the counter first hits a multiple of 20 at 40, then at 80, so voltages are read every
        /// fifth round.
        /// </summary>
        public const int  CVoltagePeriod = 20;

        public const byte CI2CPS02  = 0x4;
        public const byte CI2CPS03  = 0x4;
        public const byte CI2CBumbleBee   = 0x4;
        public const byte CI2CSonic       = 0x50;
        public const byte CI2CHSDP2000    = 0x50;
        public const byte CI2CSonicAdc    = 0x52;
        public const byte CI2CHSDP2000Adc = 0x52;
        public const byte CI2CFireFly     = 0x04;

        public const UInt16 CEepromAddr     = 0;
        /// <summary>
        /// Without the FireFly path, metadata reads ask for this many registers starting at
        /// CEepromAddr.
        /// </summary>
        public const UInt16 CEepromLen      = 200;
        /// <summary>
        /// RDMappedMetaData reads the four-register lifetime value from this register.
        /// </summary>
        public const UInt16 CEepromFireFlyLen = 187;

        public const UInt16 CDigitalSupply5VAddr    = 270;
        public const UInt16 CAnalogSupplyPos9V      = 272;
        public const UInt16 CAnalogSupplyNeg9V      = 274;
        public const UInt16 CSupplyLen              = 2;

        public const UInt16 CSingleRegisterLen = 1;
        public const UInt16 CCommandRegisterLen = 2;

        public const UInt16 CCommandAddr    = 281;
        /// <summary>
        /// Command writes its value byte and command byte here as one two-register word write.
        /// </summary>
        public const UInt16 CCommandValueAddr = 280;

        /// <summary>
        /// ReadFireFly writes the wanted register number into this command register before it reads
        /// CFireFlyDataAddr; WriteFireFly does the same with CFireFlyWriteCommandAddr.
        /// </summary>
        public const UInt16 CFireFlyReadCommandAddr = 0x0c01;
        public const UInt16 CFireFlyWriteCommandAddr = 0x0c00;

        /// <summary>
        /// Both FireFly reads and writes move their data through this window once the register has
        /// been selected.
        /// </summary>
        public const UInt16 CFireFlyDataAddr = 0x1000;

        /// <summary>
        /// Holds the three-character version string that chooses the metadata map.
        /// </summary>
        public const UInt16 CFireFlyMetadataAddr = 4;


        /// <summary>
        /// Index in a reply where the first data hex pair starts; byte 0 holds the ACK or NAK.
        /// </summary>
        public const UInt16 CMessageOffset  = 8;
        /// <summary>
        /// RD reads CDataBlockLen registers from this address in word mode on address CI2CPS02.
        /// </summary>
        public const UInt16 CDataOffset     = 300;
        public const UInt16 CDataBlockLen   = 24;

        /// <summary>
        /// Scan and autoScanSingleDevice compare this with MetaData.UUID before they create a
        /// CommandSetFireFly.
        /// </summary>
        public const String CFireFlyUUID = "886-102-505";

#pragma warning disable CS0067
#pragma warning disable CS0414
        public event ComDataReceivedEventHandler ComDataReceived;
        public event ComProbeConnectedEventHandler ComProbeConnected;
        public event ComProbeRemovedEventHandler ComProbeRemoved;
        public event ComVoltageMeasuredHandler ComVoltageMeasured;
#pragma warning restore CS0067
#pragma warning restore CS0414
        #endregion

        #region Accessors
        public MetaData MetaData
        {
            get { return _metaData; }
        }

        public decimal DigitalSupply5V { get; private set; }

        public decimal AnalogSupplyPos9V { get; private set; }

        public decimal AnalogSupplyNeg9V { get; private set; }
        #endregion

        #region Attributes
        private AComInterface   _aComInterface;
        private byte[]          _response;
        /// <summary>
        /// Indexed by device number minus one. Scan, RemoveCommandSet and the worker thread all
        /// share it without a lock of its own.
        /// </summary>
        private ACommandSet[]   _aCommandSet = new ACommandSet[CMaxDevice];
        private Thread          _worker;
        /// <summary>
        /// Cleared by Close. The worker tests it once per round and in its wait loop.
        /// </summary>
        private bool            _working;

        /// <summary>
        /// Init fills it once, from the metadata of device CPSDevice.
        /// </summary>
        private MetaData        _metaData = new MetaData();
        #endregion

        #region Constructors
        public DataCodec(AComInterface p_aComInterface)
        {
            _aComInterface = p_aComInterface;
            _working = true;
            // The thread is created here but only started by Init.
            _worker = new Thread(work);
        }
        #endregion

        #region Methods

        #region public Init/Close
        public void Init()
        {
            // Runs before the worker starts, so this metadata read is done before any polling
            // begins on the link.
            _metaData.Csv2Data(RDMetaData(CPSDevice, CI2CPS02, false));
        
            _worker.Start();
        }

        public void Close()
        {
            // This only sets a flag: the worker finishes its current round, up to CMaxDevice reads
            // and probes, before it sees the change, and this call does not wait for it.
            _working = false;
        }
        #endregion

        #region public Read device functions
        public byte[] RD(byte p_device)
        {
            // Example: device 2 gives the request "RD204W012C18", because register 300 is 0x012C
            // and the length 24 is 0x18.
            return Read(p_device, CI2CPS02, false, CDataOffset, CDataBlockLen);
        }

        public void Scan()
        {
            // Records, per slot, the serial number of any probe found in this scan; slots left
            // empty are cleared at the end.
            string[] strSerialNumbers = new string[CMaxDevice];
            for (byte i = 0; i < strSerialNumbers.Length; i++)
            {
                strSerialNumbers[i] = string.Empty;
            }

            for (byte i = 0; i < CMaxDevice; i++)
            {
                // Each of the four passes tries every device number on one I2C address. A later
                // pass that finds a different serial number in the same slot replaces the earlier
                // set.
                String str = RDMetaData((byte)(i + 1), CI2CPS02, false);
                if (String.Empty != str)
                {
                    MetaData metaData = new MetaData();
                    metaData.Csv2Data(str);
                    // These defaults stay in place when the UUID matches none of the cases below.
                    string model = BumbleBeeVariantName.bumbleBee_2k;
                    decimal maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_200;

                    switch (metaData.UUID)
                    {
                        case BumbleBeeVariantIds.bumbleBee_200_2:
                        case BumbleBeeVariantIds.bumbleBee_200_7:
                            maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_200;
                            model = BumbleBeeVariantName.bumbleBee_200;
                            break;
                        case BumbleBeeVariantIds.bumbleBee_400_2:
                        case BumbleBeeVariantIds.bumbleBee_400_7:
                            maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_400;
                            model = BumbleBeeVariantName.bumbleBee_400;
                            break;
                        case BumbleBeeVariantIds.bumbleBee_1k_2:
                        case BumbleBeeVariantIds.bumbleBee_1k_7:
                            maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_1k;
                            model = BumbleBeeVariantName.bumbleBee_1k;
                            break;
                        case BumbleBeeVariantIds.bumbleBee_2k_2:
                        case BumbleBeeVariantIds.bumbleBee_2k_6:
                        case BumbleBeeVariantIds.bumbleBee_2k_7:
                            maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_2k;
                            model = BumbleBeeVariantName.bumbleBee_2k;
                            break;
                        case BumbleBeeVariantIds.bumbleBee_4k_2:
                            maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_4k;
                            model = BumbleBeeVariantName.bumbleBee_4k;
                            break;
                        default:
                            break;
                    }
                    // A command set is made only when the Model field contains this text, in any
                    // letter case; the UUID switch above only picks the variant values.
                    if (0 <= metaData.Model.IndexOf("BumbleBee", StringComparison.OrdinalIgnoreCase))
                    {
                        strSerialNumbers[i] = metaData.SerialNumber;
                        // When the slot already holds this serial number, the call returns false,
                        // so a probe found again keeps its command set and raises no new event.
                        if (CheckRemoveCommandSet(i, metaData.SerialNumber))
                        {
                            _aCommandSet[i] = new CommandSetBumbleBee((byte)(i + 1), this, metaData, model, maxMicroAmps);
                            if (null != ComProbeConnected)
                            {
                                ComProbeConnected(this, new DataCodecEventArgs(_aCommandSet[i]));
                            }
                        }
                    }
                }
            }

            for (byte i = 0; i < CMaxDevice; i++)
            {                
                // This pass reads in byte mode and accepts only a Model field that is exactly
                // "Sonic".
                String str = RDMetaData((byte)(i + 1), CI2CSonic, true);
                if (String.Empty != str)
                {
                    MetaData metaData = new MetaData();
                    metaData.Csv2Data(str);
                    if ("Sonic" == metaData.Model)
                    {
                        strSerialNumbers[i] = metaData.SerialNumber;
                        if (CheckRemoveCommandSet(i, metaData.SerialNumber))
                        {
                            _aCommandSet[i] = new CommandSetSonic((byte)(i + 1), this, metaData);
                            if (null != ComProbeConnected)
                            {
                                ComProbeConnected(this, new DataCodecEventArgs(_aCommandSet[i]));
                            }
                        }
                    }
                }
            }

            for (byte i = 0; i < CMaxDevice; i++)
            {
                string str = RDMetaData((byte)(i + 1), CI2CHSDP2000, true);
                if (String.Empty != str)
                {
                    MetaData metaData = new MetaData();
                    metaData.Csv2Data(str);
                    HSDPVariants variants = new HSDPVariants();
                    // A match on any listed UID accepts the probe; the break stops at the first
                    // match whether or not a new command set was made.
                    for (int j = 0; j < variants.Variants.Length; j++)
                    {
                        if (metaData.UUID == variants.Variants[j].UID)
                        {
                            strSerialNumbers[i] = metaData.SerialNumber;
                            if (!CheckRemoveCommandSet(i, metaData.SerialNumber))
                                break;
                            _aCommandSet[i] = new CommandSetHSDP2000((byte)(i + 1), this, metaData);
                            if (null != ComProbeConnected)
                                ComProbeConnected(this, new DataCodecEventArgs(_aCommandSet[i]));
                            break;
                        }
                    }
                }
            }

            for (byte i = 0; i < CMaxDevice; i++)
            {
                Console.WriteLine("FireFLy Check scan");
                // With the FireFly flag, RDMetaData first checks register 0 for "B" and then
                // builds the text from the version map.
                String str = RDMetaData((byte)(i + 1), CI2CFireFly, false, true);
                Console.WriteLine(str);
                if (String.Empty != str)
                {
                    MetaData metaData = new MetaData();
                    metaData.Csv2Data(str);
                    Console.WriteLine(str);
                    if (CFireFlyUUID == metaData.UUID)
                    {
                        strSerialNumbers[i] = metaData.SerialNumber;
                        if (CheckRemoveCommandSet(i, metaData.SerialNumber))
                        {
                            _aCommandSet[i] = new CommandSetFireFly((byte)(i + 1), this, metaData);
                            if (null != ComProbeConnected)
                            {
                                ComProbeConnected(this, new DataCodecEventArgs(_aCommandSet[i]));
                            }
                        } 
                    }
                }
            }

            // A slot that no pass recognized this time loses its command set; Close is called, but
            // ComProbeRemoved is not raised here.
            for (byte i = 0; i < CMaxDevice; i++)
            {
                if ((String.Empty == strSerialNumbers[i]) &&
                    (null != _aCommandSet[i]))
                {
                    _aCommandSet[i].Close();
                    _aCommandSet[i] = null;
                }
            }            
        }

        public void RemoveCommandSet(ACommandSet p_aCommandSet)
        {
            // The comparison is by reference, so only the very instance held in a slot matches.
            for (byte i = 0; i < CMaxDevice; i++)
            {
                if (_aCommandSet[i] == p_aCommandSet)
                {
                    if (null != ComProbeRemoved)
                    {
                        ComProbeRemoved(this, new DataCodecEventArgs(_aCommandSet[i]));
                        _aCommandSet[i] = null;
                    }
                }
            }
        }
        #endregion

        #region public Read voltage functions

        public byte[] RDDigitalSupply5V()
        {
            // Reads two registers at CDigitalSupply5VAddr in word mode from device CPSDevice; the
            // two 9 V readers differ only in the register.
            return Read(CPSDevice, CI2CPS02, false, CDigitalSupply5VAddr, CSupplyLen);
        }

        public byte[] RDAnalogSupplyPos9V()
        {
            return Read(CPSDevice, CI2CPS02, false, CAnalogSupplyPos9V, CSupplyLen);
        }

        public byte[] RDAnalogSupplyNeg9V()
        {
            return Read(CPSDevice, CI2CPS02, false, CAnalogSupplyNeg9V, CSupplyLen);
        }

        public void GetVoltages()
        {
            byte[] bytes;

            // One DecimalAsBytes instance serves all three supplies; each reading sets the valid
            // flag, high byte and low byte before GetDecimal is called.
            DecimalAsBytes dab = new DecimalAsBytes(3276.8m);

            bytes = RDDigitalSupply5V();
            dab.SetValid(false);
            // textToByte turns the first hex pair of the reply into a byte, which is then shifted
            // right by one; a short reply gives 0. Example: the pair "9A" is 0x9A, and 0x9A >> 1
            // is 0x4D.
            dab.SetHB((byte)(textToByte(bytes, 0) >> 1));
            dab.SetLB((byte)(textToByte(bytes, 1) >> 1));
            DigitalSupply5V = dab.GetDecimal();

            bytes = RDAnalogSupplyPos9V();
            dab.SetValid(false);
            dab.SetHB((byte)(textToByte(bytes, 0) >> 1));
            dab.SetLB((byte)(textToByte(bytes, 1) >> 1));
            AnalogSupplyPos9V = dab.GetDecimal();

            bytes = RDAnalogSupplyNeg9V();
            dab.SetValid(false);
            dab.SetHB((byte)(textToByte(bytes, 0) >> 1));
            dab.SetLB((byte)(textToByte(bytes, 1) >> 1));
            AnalogSupplyNeg9V = dab.GetDecimal();

            // Raised only after all three properties are stored; the event arguments carry no
            // data.
            if (null != ComVoltageMeasured)
            {
                ComVoltageMeasured(this, new DataCodecEventArgs());
            }
        }
        #endregion

        #region public Read functions
        public String RDMetaData(byte p_device, byte p_I2CAddr, bool p_byteWise, bool isFireFly = false)
        {
            if (isFireFly)
            {
                // Register 0 is read as one register with ReadAsString, not through the FireFly
                // command window, and must read "B"; any other value is treated as no probe.
                if (ReadAsString(p_device, p_I2CAddr, p_byteWise, 0, 1).Equals("B"))
                {
                    return RDMappedMetaData(p_device, p_I2CAddr, p_byteWise);
                }
                else
                {
                    return String.Empty;
                }
            }
            else
            {
                // A short or refused reply gives an empty string, which callers take to mean
                // nothing answered.
                return ReadAsString(p_device, p_I2CAddr, p_byteWise, CEepromAddr, CEepromLen);
            }
        }

        /// <summary>
        /// The version string at register 4 picks the field map; a version other than 1.1 or 1.2
        /// gives an empty string, which callers treat as no probe.
        /// </summary>
        public String RDMappedMetaData(byte p_device, byte p_I2CAddr, bool p_byteWise)
        {
            // Reads three registers from CFireFlyMetadataAddr through the command window.
            string version = ReadAsStringFireFly(p_device, p_I2CAddr, p_byteWise, CFireFlyMetadataAddr, 3, false);
            MetadataMap map = null;

            switch (version)
            {
                case "1.1":
                    map = MetadataMaps.v11;
                    break;
                case "1.2":
                    map = MetadataMaps.v12;
                    break;
                default:
                    return String.Empty;
            }

            String csv = String.Empty;
            // The loop stops one entry short of the end of the map, and each text field is
            // followed by a newline; the final line comes from ReadAsDecimalFireFly at
            // CEepromFireFlyLen.
            for (int i = 0; i < (map.addresses.Length - 1); i++)
            {
                csv += ReadAsStringFireFly(p_device, p_I2CAddr, p_byteWise, map.addresses[i], map.length[i], false) + "\n";
            }
            // Four registers are read as a float and scaled, giving text such as "12.5 ns"; a
            // failed read still gives "0 ns".
            string lifetime = ReadAsDecimalFireFly(p_device, p_I2CAddr, p_byteWise, CEepromFireFlyLen, 4) ;

            csv += lifetime;
            return csv;
        }

        #region Com tool helper functions
        public String ReadAsComTool(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, bool isRepetitive = false)
        {
            // The request layout is the same as in Read. The device number uses "X" with no
            // padding, so device 1 is "1", while the I2C address 0x50 is "50".
            String str_cmd      = p_device.ToString("X");
            String str_i2cAddr  = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg      = p_register.ToString("X4");
            String str_length   = p_length.ToString("X2");

            String str = String.Empty;
            byte[] bytes;
            byte[] bytes2 = new byte[2] { 0, 0 };
            
            if (isRepetitive)  // HACK: Repeat Reading PH because initial read returns null
            {
                _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length));
            }
            bytes = _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length));

            // Only the first four hex pairs are kept, whatever p_length is, and they stay hex text
            // instead of being turned into characters.
            if ((bytes.Length >= ((2 * p_length) + CMessageOffset + 1)) && (CACK == bytes[0]))
            {
                for (int i = 0; i < 4; i++)
                {
                    bytes2[0] = bytes[(2 * i) + CMessageOffset];
                    bytes2[1] = bytes[(2 * i) + CMessageOffset + 1];
                    String str2 = Decode(bytes2);
                    str += str2;
                }
            }

            return str;
        }
        #endregion
        #region Extracted read functions
        public byte[] Read(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length)
        {
            String str_cmd      = p_device.ToString("X");
            String str_i2cAddr  = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg      = p_register.ToString("X4");
            String str_length   = p_length.ToString("X2");

            // Returns the raw reply, with its ACK byte and hex text; callers decode it themselves.
            return _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length));
        }
        
        // Function to reperatively read. Used to get past null PH values but may have applications elsewhwere
        public byte[] RepetitiveRead(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, bool isPH = false)
        {
            String str_cmd = p_device.ToString("X");
            String str_i2cAddr = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg = p_register.ToString("X4");
            String str_length = p_length.ToString("X2");

            if (isPH)  // HACK: Repeat Reading PH because the initial read after start up cause the sensor to return null
            {
                _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length));
            }

            return _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length));
        }

        public byte[] ReadFireFly(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length)
        {
            String str_cmd = p_device.ToString("X");
            String str_i2cAddr = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg = p_register.ToString("X4");
            String str_length = p_length.ToString("X2");

            // The first exchange writes the target register as four hex digits into
            // CFireFlyReadCommandAddr, with length 2; its reply is stored but not checked.
            // Example: register 4 on device 1 gives "WR104W0C01020004".
            _response = _aComInterface.ReadMessageSynchronous(Encode("WR" + str_cmd + str_i2cAddr + str_byteMode + CFireFlyReadCommandAddr.ToString("X4") + CCommandRegisterLen.ToString("X2") + str_reg));
            // The second exchange reads p_length registers from the data window; the register
            // number is not sent again.
            return _aComInterface.ReadMessageSynchronous(Encode("RD" + str_cmd + str_i2cAddr + str_byteMode + CFireFlyDataAddr.ToString("X4") + str_length));
        }

        public String ReadAsString(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length)
        {
            String str = String.Empty;
            byte[] bytes = Read(p_device, p_I2CAddr, p_byteWise, p_register, p_length);
            byte[] bytes2 = new byte[2];

            // A usable reply starts with ACK and has at least 2·p_length + 9 bytes. For example,
            // length 3 needs 15 bytes, with the data at indices 8 to 13.
            if ((bytes.Length >= ((2 * p_length) + CMessageOffset + 1)) && (CACK == bytes[0]))
            {
                for (int i = 0; i < p_length; i++)
                {
                    bytes2[0] = bytes[(2 * i) + CMessageOffset];
                    bytes2[1] = bytes[(2 * i) + CMessageOffset + 1];
                    // Each hex pair is read as one byte, and that byte as one ASCII character; for
                    // example "41" becomes "A".
                    str += Decode(new byte[] { Convert.ToByte(Decode(bytes2), 16) });
                }
            }
            return str.Trim();
        }

        public String ReadAsStringFireFly(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, bool isDecimal = false)
        {
            String str = String.Empty;
            byte[] bytes = ReadFireFly(p_device, p_I2CAddr, p_byteWise, p_register, p_length); 
            byte[] bytes2 = new byte[2];

            // The same ACK and length test as in ReadAsString; a failed read leaves the string
            // empty.
            if ((bytes.Length >= ((2 * p_length) + CMessageOffset + 1)) && (CACK == bytes[0]))
            {
                for (int i = 0; i < p_length; i++)
                {
                    bytes2[0] = bytes[(2 * i) + CMessageOffset];
                    bytes2[1] = bytes[(2 * i) + CMessageOffset + 1];
                    str += Decode(new byte[] { Convert.ToByte(Decode(bytes2), 16) });
                }
            }
            // Runs of NUL and '?' become single spaces before the ends are trimmed.
            return RemoveQuestionMarkSequences(str).Trim();
        }

        public String ReadAsDecimalFireFly(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length)
        {
            byte[] bytes = ReadFireFly(p_device, p_I2CAddr, p_byteWise, p_register, p_length);
            byte[] bytes2 = new byte[2];
            String str = null;
            float num = 0;
            // On a short or refused reply, num stays 0 and the result is "0 ns".
            if ((bytes.Length >= ((2 * p_length) + CMessageOffset + 1)) && (CACK == bytes[0]))
            {
                for (int i = 0; i < p_length; i++)
                {
                    bytes2[0] = bytes[(2 * i) + CMessageOffset];
                    bytes2[1] = bytes[(2 * i) + CMessageOffset + 1];
                    str += Decode(bytes2);
                }
                byte[] valueBytes = new byte[str.Length/2];
                for (int i = 0; i < valueBytes.Length; i++)
                {
                    // Each pair of hex digits becomes one byte, in reply order.
                    valueBytes[i] = Byte.Parse(str.Substring(i * 2, 2), NumberStyles.HexNumber);
                }
                // BitConverter reads the four bytes in the machine's byte order. The float is
                // multiplied by 10^9 and printed with the "en" culture, so the decimal separator
                // is a point.
                num = BitConverter.ToSingle(valueBytes, 0);
                num = num * 1000000000;
            }
            return num.ToString(new CultureInfo("en")) + " ns";
        }

        public uint DecodeUInt32(byte[] data, UInt16 p_length)
        {
            String str = String.Empty;
            byte[] bytes2 = new byte[2];
            for (int i = 0; i < p_length; i++)
            {
                // Unlike the read helpers, this makes no ACK or length check: data must hold at
                // least 2·p_length + 8 bytes, and p_length must be at least 4 so that ToUInt32 has
                // four bytes.
                bytes2[0] = data[(2 * i) + CMessageOffset];
                bytes2[1] = data[(2 * i) + CMessageOffset + 1];
                str += Decode(bytes2);
            }
            byte[] valueBytes = new byte[str.Length / 2];

            for (int i = 0; i < valueBytes.Length; i++)
            {
                valueBytes[i] = Byte.Parse(str.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return BitConverter.ToUInt32(valueBytes, 0);
        }

       // HACK: Replacing empty characters with space so the string containing metadata can be split/sorted proprely
        public string RemoveQuestionMarkSequences(string input)
        {
            string pattern = @"[\0?]+"; // Regular expression pattern matching runs of "\0" and "?" characters
            string replacement = " "; // Replacement string

            // Example: "AB", two NUL characters, a '?', then "C" becomes "AB C".
            Regex regex = new Regex(pattern);
            return regex.Replace(input, replacement);
        }

        // Control character for 0xFF is not \n in ascii. So converted 255 byte 0xFF to byte 10
        public byte[] ConvertFireFlyTerminator(byte[] input)
        {
            List<byte> modifiedBytes = new List<byte>();
            int wordLength = 0; // Should only convert 255 not B0XFFFF 

            // A run of 0xFF bytes becomes a single 0x0A, and other bytes pass through unchanged.
            // Example: 41 FF FF 42 becomes 41 0A 42.
            foreach (byte b in input)
            {
                if (b == 0xFF) // Is 255 in the array
                {
                    wordLength++;
                    if(wordLength == 1) 
                    {
                        modifiedBytes.Add(0x0A); // Control character in ascii is \n
                    }
                }
                else
                {
                    wordLength = 0;
                    modifiedBytes.Add(b);
                }
            }
            return modifiedBytes.ToArray();
        }
        #endregion
        #region Write functions
        public void Write(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, byte[] p_value, bool p_delay = false)
        {
            String str_cmd      = p_device.ToString("X");
            String str_i2cAddr  = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg      = p_register.ToString("X4");
            String str_length   = p_length.ToString("X2");
            // p_value holds ASCII text, not raw bytes: it is decoded and placed into the request
            // as is, so callers pass hex digits already encoded, as Command does.
            String str_value    = Decode(p_value);

            // The reply goes to _response unchecked. p_delay makes ReadMessageSynchronous sleep
            // for a second while it still holds the link lock.
            _response = _aComInterface.ReadMessageSynchronous(Encode("WR" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length + str_value), p_delay);
        }

        public void WriteHex(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, byte[] p_value, bool p_delay = false)
        {
            String str_cmd = p_device.ToString("X");
            String str_i2cAddr = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg = p_register.ToString("X4");
            String str_length = p_length.ToString("X2");
            // Builds exactly the same request as Write.
            String str_value = Decode(p_value);

            _response = _aComInterface.ReadMessageSynchronous(Encode("WR" + str_cmd + str_i2cAddr + str_byteMode + str_reg + str_length + str_value), p_delay);
        }

        public byte[] WriteFireFly(byte p_device, byte p_I2CAddr, bool p_byteWise, UInt16 p_register, UInt16 p_length, byte[] p_value, bool p_delay = false)
        {
            String str_cmd = p_device.ToString("X");
            String str_i2cAddr = p_I2CAddr.ToString("X2");
            String str_byteMode = (true == p_byteWise) ? "B" : "W";
            String str_reg = p_register.ToString("X4");
            String str_length = p_length.ToString("X2");
            String str_value = Decode(p_value);

            // Selects the target register through CFireFlyWriteCommandAddr, then writes the data
            // to CFireFlyDataAddr. The second reply is returned and the first is only stored.
            _response = _aComInterface.ReadMessageSynchronous(Encode("WR" + str_cmd + str_i2cAddr + str_byteMode + CFireFlyWriteCommandAddr.ToString("X4") + CCommandRegisterLen.ToString("X2") + str_reg), false);

            return _aComInterface.ReadMessageSynchronous(Encode("WR" + str_cmd + str_i2cAddr + str_byteMode + CFireFlyDataAddr.ToString("X4") + str_length + str_value), false);
        }
        #endregion
        #region Command function
        public void Command(byte p_device, byte p_I2CAddr, bool p_byteWise, byte p_commandValue, byte p_command, bool p_delay = false)
        {
            // Example: value 0x01 and command 0x05 become the text "0105", which is written as two
            // registers at CCommandValueAddr.
            Write(p_device, p_I2CAddr, p_byteWise, CCommandValueAddr, CCommandRegisterLen, Encode((p_commandValue.ToString("X2") + p_command.ToString("X2"))), p_delay);
        }
        #endregion
        #region Encode/Decode functions
        
        public byte[] Encode(String p_str)
        {
            // Encoding.ASCII turns any character outside ASCII into '?'.
            return Encoding.ASCII.GetBytes(p_str);
        }

        public String Decode(byte[] p_bytes)
        {
            // Bytes above 0x7F decode to '?', and on the FireFly path RemoveQuestionMarkSequences
            // then turns these into spaces.
            return Encoding.ASCII.GetString(p_bytes);
        }
        #endregion
        #endregion
        #endregion

        #region private Thread work
        /// <summary>
        /// Waits until a ComProbeConnected handler is attached, then polls each slot in turn.
        /// Errors from one probe are dropped so the others keep running. Close and the end of the
        /// program also end the wait.
        /// </summary>
        private void work(object data)
        {
            Stopwatch sw = new Stopwatch();
            // cnt counts slot visits across rounds; it drives both the probe schedule in autoScan
            // and the voltage period.
            int cnt = 0;
            // No polling starts until something listens to ComProbeConnected.
            while (null == ComProbeConnected && _working && ApplicationState.ApplicationState.IsRunning)
            {
                Thread.Sleep(CSleepMs);
            }
            while (_working && ApplicationState.ApplicationState.IsRunning)
            {
                Thread.Sleep(CSleepMs);

                sw.Reset();
                sw.Start();

                #region Continuos read loop
                for (byte i = 0; i < CMaxDevice; i++)
                {
                    try
                    {
                        // autoScan runs after every slot, whether that slot's read succeeded,
                        // threw, or was skipped as empty.
                        if (null != _aCommandSet[i])
                        {
                            _aCommandSet[i].RD();
                        }
                    }
                    catch (Exception)
                    {
                    }

                    autoScan(cnt++);
                }

                // cnt has grown by CMaxDevice this round (see CVoltagePeriod for the interval);
                // exceptions from GetVoltages are not caught in this loop.
                if (0 == cnt % CVoltagePeriod)
                {
                    GetVoltages();
                }                
                #endregion
            }
        }
        #endregion

        #region private auto scan helpers

        private void autoScan(int p_counter)
        {
            // Splits the counter into three mixed-radix digits. Example: 25 gives cycle 0, group
            // (25/5)%4 = 1 and device (25/20)%8 = 1, so slot 1 is probed on the Sonic address;
            // every device and group pair is tried once per 160 counts.
            int idx_Cycle = p_counter % CPeriod;
            int idx_Model = (p_counter / CPeriod) % CMaxModel;
            int idx_Device = (p_counter / CPeriod / CMaxModel) % CMaxDevice;

            // These values serve group 0, the default case.
            bool byteWise = false;  // bit mode default
            byte I2CAddress = CI2CBumbleBee;
            string model = "BumbleBee";

            if (0 != idx_Cycle) // Probe only every 5th cycle
            {
                return;
            }

            switch (idx_Model)
            {
                case 1: // Sonic
                    byteWise = true;
                    I2CAddress = CI2CSonic;
                    model = "Sonic";
                    break;
                case 2: // HSDP2000
                    byteWise = true;
                    I2CAddress = CI2CHSDP2000;
                    model = "HSDP2000";
                    break;
                case 3: // FireFly
                    byteWise = false;
                    I2CAddress = CI2CFireFly;
                    model = "FireFly";
                    break;
                default:
                    break;
            }
            autoScanSingleDevice(idx_Device, byteWise, I2CAddress, model);
        }

        private void autoScanSingleDevice(int p_device, bool p_bytewise, byte p_i2c, string p_model)
        {     
            // Filled slots are left to the polling loop, and without a ComProbeConnected handler
            // nothing is probed.
            if ((null != _aCommandSet[p_device]) ||
                (null == ComProbeConnected))
            {
                return;
            }

            // The "FireFly" group reads through the version-mapped metadata; the other groups read
            // the plain metadata block.
            String str = RDMetaData((byte)(p_device + 1), p_i2c, p_bytewise, ("FireFly" == p_model));
            String serialNumber = String.Empty;
            String model = String.Empty;
            MetaData metaData = new MetaData();
            ACommandSet aCommandSet = null;

            if (String.Empty == str)
            {
                return;
            }

            // The same FireFly flag is passed on to Csv2Data.
            metaData.Csv2Data(str, ("FireFly" == p_model));
            serialNumber = metaData.SerialNumber;

            model = metaData.Model;
            string uuid = metaData.UUID;

            bool recognized = false;
            Decimal maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_2k;
            string displayModel = String.Empty;

            // The UUID is checked first and overrides the Model field; for example, a known
            // BumbleBee UUID sets model to "BumbleBee" whatever the probe reported.
            switch (uuid)
            {
                case BumbleBeeVariantIds.bumbleBee_200_2:
                case BumbleBeeVariantIds.bumbleBee_200_7:
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_200;
                    displayModel = BumbleBeeVariantName.bumbleBee_200;
                    recognized = true;
                    model = "BumbleBee";
                    break;
                case BumbleBeeVariantIds.bumbleBee_400_2:
                case BumbleBeeVariantIds.bumbleBee_400_7:
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_400;
                    displayModel = BumbleBeeVariantName.bumbleBee_400;
                    recognized = true;
                    model = "BumbleBee";
                    break;
                case BumbleBeeVariantIds.bumbleBee_1k_2:
                case BumbleBeeVariantIds.bumbleBee_1k_7:
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_1k;
                    displayModel = BumbleBeeVariantName.bumbleBee_1k;
                    recognized = true;
                    model = "BumbleBee";
                    break;
                case BumbleBeeVariantIds.bumbleBee_2k_2:
                case BumbleBeeVariantIds.bumbleBee_2k_6:
                case BumbleBeeVariantIds.bumbleBee_2k_7:
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_2k;
                    displayModel = BumbleBeeVariantName.bumbleBee_2k;
                    recognized = true;
                    model = "BumbleBee";
                    break;
                case BumbleBeeVariantIds.bumbleBee_4k_2:
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_4k;
                    displayModel = BumbleBeeVariantName.bumbleBee_4k;
                    recognized = true;
                    model = "BumbleBee";
                    break;
                case CFireFlyUUID:
                    recognized = true;
                    model = "FireFly";
                    break;
                default:
                    break;
            }

            if (!recognized)
            {
                // Next comes the HSDP variant list; a matching UID sets model to "HSDP2000".
                HSDPVariants variants = new HSDPVariants();
                for (int j = 0; j < variants.Variants.Length; j++)
                {
                    if (uuid == variants.Variants[j].UID)
                    {
                        recognized = true;
                        model = "HSDP2000";
                        break;
                    }
                }
            }
            // An unknown UUID falls back to the Model field: "BumbleBee" or "BumbleBee 6M" get the
            // 2k values, "Sonic" and "HSDP2000" go on to their own classes, and anything else is
            // dropped.
            if (!recognized)
            {
                if (("BumbleBee 6M" != model) && ("BumbleBee" != model))
                {
                    if (("Sonic" != model) && ("HSDP2000" != model))
                    {
                        return;
                    }
                }
                else
                {
                    maxMicroAmps = BumbleBeeVariantMultiplier.bumbleBee_2k;
                    displayModel = BumbleBeeVariantName.bumbleBee_2k;
                }
            }
            if (!CheckRemoveCommandSet(p_device, serialNumber))
            {
                return;
            }
            if ("BumbleBee 6M" == model || "BumbleBee" == model)
            {
                aCommandSet = new CommandSetBumbleBee((byte)(p_device + 1), this, metaData, displayModel, maxMicroAmps);
            }
            else if ("Sonic" == model)
            {
                aCommandSet = new CommandSetSonic((byte)(p_device + 1), this, metaData);
            }
            else if ("HSDP2000" == model)
            {
                aCommandSet = new CommandSetHSDP2000((byte)(p_device + 1), this, metaData);
            }
            else if ("FireFly" == model)
            {
                aCommandSet = new CommandSetFireFly((byte)(p_device + 1), this, metaData);
            }
            else
            {
                return;
            }
            // The slot is filled before the event is raised, so the handler already sees the new
            // set in place; the handler was checked for null at entry.
            _aCommandSet[p_device] = aCommandSet;
            ComProbeConnected(this, new DataCodecEventArgs(_aCommandSet[p_device]));
        }

        /// <summary>
        /// Returns false only when the slot already holds a probe with the same serial number. A
        /// probe with another serial number is closed, as the caller replaces it.
        /// </summary>
        private bool CheckRemoveCommandSet(int p_idx, string p_serialNumber)
        {
            if (null == _aCommandSet[p_idx])
            {
                return true;
            }
            if (_aCommandSet[p_idx].MetaData.SerialNumber == p_serialNumber)
            {
                return false;
            }
            _aCommandSet[p_idx].Close();
            return true;
        }

        private byte textToByte(byte[] p_bytes, UInt16 p_pos)
        {            
            // Both characters of the pair at CMessageOffset + 2·p_pos must exist, or the result is
            // 0. Unlike the read helpers, the ACK byte is not checked.
            if (p_bytes.Length > ((2 * p_pos) + 1 + CMessageOffset))
            {
                byte[] bytes = new byte[2] { p_bytes[(2 * p_pos) + CMessageOffset], p_bytes[(2 * p_pos) + 1 + CMessageOffset] };
                // Example: the characters "3F" give 0x3F.
                return Convert.ToByte(Encoding.ASCII.GetString(bytes), 16);
            }
            return 0;
        }
        #endregion
    }
}
