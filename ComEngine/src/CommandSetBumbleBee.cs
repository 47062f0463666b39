using System;
using System.Text;
using System.Drawing;

namespace ComEngine

{
    /// <summary>
    /// Implements CommandSet BumbleBee communication.
    /// </summary>
    public class CommandSetBumbleBee: ACommandSet
    {
        #region Constants
        /// <summary>
        /// Code for Mode HIGH
        /// </summary>
        public const byte CMode500 = 1;

        /// <summary>
        /// Code for Mode MEDIUM
        /// </summary>
        public const byte CMode250 = 2;

        /// <summary>
        /// Code for Mode LOW
        /// </summary>
        public const byte CMode100 = 3;

        /// <summary>
        /// Code for Mode ULTRA LOW
        /// </summary>
        public const byte CMode50 = 4;

        /// <summary>
        /// Code for On check boxes
        /// </summary>
        public const byte CCheckboxOn = 1;

        /// <summary>
        /// Code for Off check boxes
        /// </summary>
        public const byte CCheckboxOff = 0;

        /// <summary>
        /// FC: Code for On OverloadBuzzerMem
        /// </summary>
        public const byte COverloadBuzzerMemOn = 2; // Flag positions are different 

        /// <summary>
        /// FC: Code for Off OverloadBuzzerMem
        /// </summary>
        public const byte COverloadBuzzerMemOff = 0;

        /// <summary>
        /// Code for on LEDs
        /// </summary>
        public const byte CLEDsNotOff = 0;

        /// <summary>
        /// Code for Off LEDs
        /// </summary>
        public const byte CLEDOff = 2;

        /// <summary>
        /// Overload counter length
        /// </summary>
        public const ushort COverloadCounterLen = 2;

        /// <summary>
        /// RGB color code of the BumbleBee
        /// </summary>
        public const ushort CRGBColorAddr = 300;

        /// <summary>
        /// Active and remember settings for the overload beep
        /// </summary>
        public const ushort COverloadBuzzerActiveAndMemAddr = 301;

        /// <summary>
        /// Active setting for the keyboard buzzer
        /// </summary>
        public const ushort CKeyboardBuzzerActiveAddr = 302;

        /// <summary>
        /// Active setting for the sync mode between the individual channels
        /// </summary>
        public const ushort COffsetSyncActiveAddr = 303;

        /// <summary>
        /// Setting for keylock and LEDs off
        /// </summary>
        public const ushort CKeylockAndLEDOffAddr = 304;

        /// <summary>
        /// Active mode
        /// </summary>
        public const ushort CModeAddr = 305;

        /// <summary>
        /// Current output data of the LEDs
        /// </summary>
        public const ushort CLEDOutDataAddr = 306;

        /// <summary>
        /// Active one-key global offset value
        /// </summary>
        public const ushort CGlobalOffsetHBAddr = 307;

        /// <summary>
        /// Length of one-key global offset value
        /// </summary>
        public const ushort CGlobalOffsetLength = 2;

        /// <summary>
        /// Small offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepSmallHBAddr = 309;

        /// <summary>
        /// Length of small offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepSmallLength = 2;

        /// <summary>
        /// Large offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepLargeHBAddr = 311;

        /// <summary>
        /// Length of large offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepLargeLength = 2;

        /// <summary>
        /// Extra large offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepExtraLargeHBAddr = 313;

        /// <summary>
        /// Length of extra large offset step value for one-key global offset
        /// </summary>
        public const ushort COffsetStepExtraLargeLength = 2;

        /// <summary>
        /// Overload counter for positive overloads
        /// </summary>
        public const ushort COverloadPosCountAddr = 315;

        /// <summary>
        /// Overload counter for negative overloads
        /// </summary>
        public const ushort COverloadNegCountAddr = 317;

        /// <summary>
        /// Overload counter for main overloads
        /// </summary>
        public const ushort COverloadMainCountAddr = 319;

        /// <summary>
        /// Condition bits of the module
        /// </summary>
        public const ushort CConditionBitsAddr = (ushort)(COverloadMainCountAddr + COverloadCounterLen);

        /// <summary>
        /// Temperature average value for the TUM of humidity pads
        /// </summary>
        public const ushort CTemperatureAverageHBAddr = (ushort)(CConditionBitsAddr + 1);

        /// <summary>
        /// Writable Condition bits of the module
        /// </summary>
        public const ushort CConditionAddr = (ushort)(CTemperatureAverageHBAddr -1 );

        /// <summary>
        /// LED output data: Positive
        /// </summary>
        public const byte CLEDOutPos = 0x01;

        /// <summary>
        /// LED output data: Negative
        /// </summary>
        public const byte CLEDOutNeg = 0x02;

        /// <summary>
        /// LED output data: Main
        /// </summary>
        public const byte CLEDOutMain = 0x04;

        //================================= Constants for the Overload Warning
        public const decimal _CMaxOffsetVolt500 = 2000;
        public const decimal _CMaxOffsetVolt250 = 1000;
        public const decimal _CMaxOffsetVolt100 = 400;
        public const decimal _CMaxOffsetVolt50 = 200;

        /// <summary>
        /// After more than four consecutive failed reads in RD (the fifth in a row) the device is
        /// taken as gone; any acknowledged read resets the count.
        /// </summary>
        private const int _cMaxNACK = 4;
        #endregion // Constants

        #region Private data
        /// <summary>
        /// Holds the 24-byte block read from address 300 onward; GetRGBColor reads its colour only
        /// when it reports an acknowledgement.
        /// </summary>
        private BumbleBeeData _bumbleBeeData;
        /// <summary>
        /// One shared encoder for the global offset and the three offset steps; its scale is fixed
        /// at construction from the multiplier, so all four values use the same scale.
        /// </summary>
        private DecimalAsBytes _globalOffset; 

        //================================= Variables for the Overload Warning
        private int _NACKCount;
        /// <summary>
        /// Range multiplier passed in at construction; it scales the maximum offset properties and
        /// sets the offset encoding scale 16 / multiplier.
        /// </summary>
        decimal _multiplier;
        string _variant;

        private UShortAsBytes _overloadPosCount = new UShortAsBytes();
        private UShortAsBytes _overloadNegCount = new UShortAsBytes();
        private UShortAsBytes _overloadMainCount = new UShortAsBytes();
        #endregion // Private data

        #region Event
        public override event DeviceRemovedEventHandler DeviceRemoved;
        public override event DataReceivedEventHandler DataReceived;
        #endregion // Event

        #region Properties
        /// <summary>
        /// Ack property
        /// </summary>
        public bool IsAck { get; private set; } 

        /// <summary>
        /// Determines the type of the module.
        /// </summary>
        public override ProbeType ProbeType
        {
            get
            { 
                return ProbeType.BumbleBee;
            }
        }

        /// <summary>
        /// Retrieves data from ESD_Manager/Module.
        /// </summary>
        public BumbleBeeData BumbleBeeData
        {
            get { return _bumbleBeeData;  }
        }
                
        /// <summary>
        /// Variant of the specific measuring range
        /// </summary>
        public string Variant
        {
            get { return _variant; }
        }

        /// <summary>
        /// Multiplier of the specific measuring range
        /// </summary>
        public decimal Multiplier
        {
            get { return _multiplier; }
        }
              
        /// <summary>
        /// Maximum offset for the 500 range, scaled by the multiplier; with a multiplier of 0.5
        /// this gives 1000.
        /// </summary>
        public decimal CMaxOffsetVolt500
        {
            get { return _CMaxOffsetVolt500 * _multiplier; }
        }

        public decimal CMaxOffsetVolt250
        {
            get { return _CMaxOffsetVolt250 * _multiplier; }
        }

        public decimal CMaxOffsetVolt100
        {
            get { return _CMaxOffsetVolt100 * _multiplier; }
        }

        public decimal CMaxOffsetVolt50
        {
            get { return _CMaxOffsetVolt50 * _multiplier; }
        }

        #endregion // Properties

        #region Construction
        /// <summary>
        /// The constructor performs a device read, so the codec must already be able to reach the
        /// device, and the multiplier must not be zero or the offset scale divides by zero.
        /// </summary>
        public CommandSetBumbleBee(byte p_device, DataCodec p_dataCodec, MetaData p_MetaData, string p_variant, Decimal p_multiplier)
        {
            _deviceNumber = p_device;
            _dataCodec = p_dataCodec;
            _metaData = p_MetaData;

            _NACKCount = 0;
            _multiplier = p_multiplier;
            
            // Dividing by 1.0M only forces a decimal with at least one decimal place; the value of
            // the multiplier stays unchanged.
            _bumbleBeeData = new BumbleBeeData(p_device, (_multiplier / 1.0M));
            _variant = p_variant;
            // Offset scale is 16 / multiplier; a multiplier of 2 gives 8 and a multiplier of 0.5
            // gives 32.
            _globalOffset = new DecimalAsBytes(16 / (_multiplier / 1.0M));
            // The initial read fills the data block and may already raise DataReceived, or count a
            // NACK, before any handler is attached.
            RD();
        }


        #endregion // Construction

        #region Destructor
        /// <summary>
        /// Close only raises DeviceRemoved; unlike RD after repeated NACKs, it does not remove this
        /// command set from the codec.
        /// </summary>
        public override void Close()
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this);
            }
        }
        #endregion // Destructor

        #region Public Methods

        /// <summary>
        /// Polls the 24-byte settings block starting at the RGB colour address and treats a leading
        /// 0x06 byte as the acknowledgement.
        /// </summary>
        public override void RD()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, CRGBColorAddr, DataCodec.CDataBlockLen);
            IsAck = process[0] == DataCodec.CACK;

            if (!this.IsAck)
            {
                _NACKCount++;
                // Removal happens only while a DeviceRemoved handler is attached; without one the
                // NACK count keeps rising and nothing is removed.
                if (_NACKCount > _cMaxNACK)
                {
                    if (DeviceRemoved != null)
                    {
                        // The command set is taken out of the codec before the event is raised, so
                        // handlers no longer find it registered.
                        _dataCodec.RemoveCommandSet(this);
                        DeviceRemoved(this);
                    }
                }
            }
            else
            {
                _NACKCount =0;
                // Only acknowledged data reaches the data block; after a NACK the previous values
                // remain.
                _bumbleBeeData.SetBytes(process);
                // raise event
                if (DataReceived != null)
                {
                    DataReceived(this);
                }
            }
        }

        public override Color GetRGBColor()
        {
            if (_bumbleBeeData.IsAck)
            {
                return _bumbleBeeData.RGBColorAsColor;
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Read Refresh counter: Window counter for the measurement values
        /// It is incremented cyclically (range: 0000 to FFFF) after each value output.
        /// </summary>
        /// <returns>Refresh counter</returns>
        public UInt16 RDRefreshCounter()
        {
            // Reply bytes 8 to 11 hold the two register bytes as four ASCII hex characters, the
            // same layout every single-value read here uses.
            byte[] process = this._dataCodec.Read(this._deviceNumber, DataCodec.CI2CBumbleBee, false, 423, 2);
            UShortAsBytes refrCount = new UShortAsBytes();

            refrCount.SetText(new byte[] { process[8], process[9], process[10], process[11] });
            return refrCount.GetUShort();
        }


        /// <summary>
        /// Return the write block counter value.
        /// It is incremented cyclically (range: 00 to FF) after each writing command. 
        /// </summary>
        /// <returns></returns>
        public UInt16 RDWriteBlock()
        {
            byte[] process = this._dataCodec.Read(this._deviceNumber, DataCodec.CI2CBumbleBee, false, 422, 1);
            UShortAsBytes writeBlock = new UShortAsBytes();

            // high byte is padded with ASCII '0'
            writeBlock.SetText(new byte[] { 0x30, 0x30, process[8], process[9] });
            return writeBlock.GetUShort();
        }


        /// <summary>
        /// Read offset error correction value for 500Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDOffsetErrorCorrection_500()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 360, 2);
            // Offset corrections use the same 16 / multiplier scale as the global offset, so they
            // read back in the units the writers use.
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));

            // If the reply is too short or cannot be parsed, the exception is swallowed and the
            // encoder's unset value is returned, so a failed read does not show up as an error.
            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read offset error correction value for 250Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDOffsetErrorCorrection_250()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 362, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read offset error correction value for 100Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDOffsetErrorCorrection_100()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 364, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read offset error correction value for 50Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDOffsetErrorCorrection_50()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 366, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }


        /// <summary>
        /// Read factory offset error correction value for 500Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDFactoryOffsetErrorCorrection_500()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 376, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));            

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception){}
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read factory offset error correction value for 250Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDFactoryOffsetErrorCorrection_250()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 378, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (_multiplier / 1.0M)));           

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read factory offset error correction value for 100Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDFactoryOffsetErrorCorrection_100()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 380, 2);
            // Uses the Multiplier property, which returns the same _multiplier field the other
            // readers use.
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (Multiplier / 1.0M)));            

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }

        /// <summary>
        /// Read Factory offset error correction value for 50Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDFactoryOffsetErrorCorrection_50()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 382, 2);
            DecimalAsBytes offsetCorrection = new DecimalAsBytes((16 / (Multiplier / 1.0M)));           

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return offsetCorrection.GetDecimal();
        }


        /// <summary>
        /// Read gain error correction value for 500Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDGainErrorCorrection_500()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 368, 2);
            // Gain corrections use a fixed scale of 16384 that does not depend on the multiplier.
            DecimalAsBytes gainCorrection = new DecimalAsBytes(16384);

            try
            {
                gainCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return gainCorrection.GetDecimal();
        }

        /// <summary>
        /// Read gain error correction value for 250Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDGainErrorCorrection_250()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 370, 2);
            DecimalAsBytes gainCorrection = new DecimalAsBytes(16384);

            try
            {
                gainCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return gainCorrection.GetDecimal();
        }

        /// <summary>
        /// Read gain error correction value for 100Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDGainErrorCorrection_100()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 372, 2);
            DecimalAsBytes gainCorrection = new DecimalAsBytes(16384);

            try
            {
                gainCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return gainCorrection.GetDecimal();
        }

        /// <summary>
        /// Read gain error correction value for 50Volt
        /// </summary>
        /// <returns></returns>
        public Decimal RDGainErrorCorrection_50()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 374, 2);
            DecimalAsBytes gainCorrection = new DecimalAsBytes(16384);

            try
            {
                gainCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return gainCorrection.GetDecimal();
        }

        /// <summary>
        /// Reads the same register as RDOffsetErrorCorrection_500 but returns the raw 16-bit value
        /// as signed; 0xFFFF becomes -1.
        /// </summary>
        public Int16 RDOffsetErrorCorrection_500_AsShort()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 360, 2);
            UShortAsBytes offsetCorrection = new UShortAsBytes();

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return (Int16)offsetCorrection.GetUShort();
        }

        public Int16 RDOffsetErrorCorrection_250_AsShort()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 362, 2);
            UShortAsBytes offsetCorrection = new UShortAsBytes();

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return (Int16)offsetCorrection.GetUShort();
        }
        public Int16 RDOffsetErrorCorrection_100_AsShort()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 364, 2);
            UShortAsBytes offsetCorrection = new UShortAsBytes();

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return (Int16)offsetCorrection.GetUShort();
        }

        public Int16 RDOffsetErrorCorrection_50_AsShort()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, 366, 2);
            UShortAsBytes offsetCorrection = new UShortAsBytes();

            try
            {
                offsetCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            return (Int16)offsetCorrection.GetUShort();
        }
              
        /// <summary>
        /// This method calculates the inner TUM temperature according to the user manual.
        /// calculation is identical for all channels.
        /// </summary>
        /// <returns></returns>
        public Decimal RDTemperatureAverage_AsDecimal()
        {
            Byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, CTemperatureAverageHBAddr, 2);
            UShortAsBytes tempCorrection = new UShortAsBytes();

            try
            {
                tempCorrection.SetText(new Byte[] { process[8], process[9], process[10], process[11] });
            }
            catch (Exception) { }
            // The raw value is divided by 320 and offset by 50; a raw value of 3200 gives 3200 /
            // 320 + 50 = 60.
            return (tempCorrection.GetUShort() / 320.0M) + 50.0M;
        }

        /// <summary>
        /// Read condition bits of the module
        /// </summary>
        /// <returns></returns>
        public byte RDConditionBits()
        {
            // No try block here: a short reply or a non-hex reply throws to the caller.
            byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CBumbleBee, false, CConditionBitsAddr, 1);
            /// <summary>
            /// Bit 0:	Bumblebee has been switched off by overtemperature switch
            /// Bit 1:	Module has been switched off due to a more than 60% variation of the supply voltage
            /// Bit 2:	Forced warm reset was triggered during one of the writing commands
            /// Bit 3:	Module has been started from a warm start; a watchdog reset was triggered during execution
            /// Bit 4:	Module has been started from a cold start; 
            /// Bit 5:	Main software has been written to Flash ROM
            /// Bit 6:	Writing data block into Flash ROM is in progress
            /// Bit 7:	Writing controller ROM is in progress
            /// </summary>
            return byte.Parse(Encoding.ASCII.GetString(new byte[] { process[8], process[9] }),System.Globalization.NumberStyles.HexNumber);
        }

        #endregion // Public Methods

        #region methods for wiring
        /// <summary>
        /// Send the RGB color byte wise
        /// </summary>
        /// <param name="p_value"></param>
        public void WRRGBColor(Byte p_value)
        {
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CRGBColorAddr, 1, this._dataCodec.Encode(p_value.ToString("X2")), false);
            // Each configuration write is followed by a save command; the second argument 5 is
            // common to all save commands in this file.
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 3, 5, false); // 0x0305 => SaveConfiguration
        }

        /// <summary>
        /// Here the write operation is by default flagged as false (i.e. value isn't flushed after)
        /// </summary>
        /// <param name="p_value"></param>
        public void WRGlobalOffset(Decimal p_value)
        {
            // This overwrites the shared encoder's value; WROffsetSteps reuses the same instance.
            _globalOffset.SetDecimal(p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CGlobalOffsetHBAddr, 2, this._globalOffset.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 6, 5, false); // 0x0605 => SaveGlobalOffset
        }

        /// <summary>
        /// Here the write operation is by default flagged as false (i.e. value isn't flushed after)
        /// </summary>
        /// <param name="p_offsetStepSmall"></param>
        /// <param name="p_offsetStepLarge"></param>
        /// <param name="p_offsetStepExtraLarge"></param>
        public void WROffsetSteps(Decimal p_offsetStepSmall, Decimal p_offsetStepLarge, Decimal p_offsetStepExtraLarge)
        {
            // Each step is encoded and written before the encoder is reused for the next step, so
            // the order of these pairs must be kept.
            _globalOffset.SetDecimal(p_offsetStepSmall);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, COffsetStepSmallHBAddr, 2, this._globalOffset.GetText(), false);
            _globalOffset.SetDecimal(p_offsetStepLarge);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, COffsetStepLargeHBAddr, 2, this._globalOffset.GetText(), false);
            _globalOffset.SetDecimal(p_offsetStepExtraLarge);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, COffsetStepExtraLargeHBAddr, 2, this._globalOffset.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x0A, 5, false); // 0x0A05 => SaveOffsetStepValue
        }

        /// <summary>
        /// Write the offsetsynchactive byte
        /// </summary>
        /// <param name="p_active"></param>
        public void WROffsetSyncActive(bool p_active)
        {
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, COffsetSyncActiveAddr, 1, DataCodec.Encode(((Byte)(p_active ? CCheckboxOn : CCheckboxOff)).ToString("X2")), false);
            // This sends the same 0x0A05 save command as WROffsetSteps.
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x0A, 5, false); // 0x0A05 => SaveOffsetStepValue
        }

        /// <summary>
        /// Write the keyboard buzzer status
        /// </summary>
        /// <param name="p_active"></param>
        public void WRKeyboardBuzzerActive(bool p_active)
        {
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CKeyboardBuzzerActiveAddr, 1, DataCodec.Encode(((Byte)(p_active ? CCheckboxOn : CCheckboxOff)).ToString("X2")), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x0A, 5, false); // 0x0A05 => SaveOffsetStepValue
        }

        /// <summary>
        /// Write the overload beep settings
        /// </summary>
        /// <param name="p_active"></param>
        /// <param name="p_mem"></param>
        public void WROverloadBuzzerActiveAndMem(bool p_active, bool p_mem)
        {
            // Active sets bit 0 and remember sets bit 1, so both together give 0x03.
            Byte lvalue = (Byte)((p_active ? CCheckboxOn : CCheckboxOff) | (p_mem ? COverloadBuzzerMemOn : COverloadBuzzerMemOff));
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, COverloadBuzzerActiveAndMemAddr, 1, DataCodec.Encode(lvalue.ToString("X2")), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x0A, 5, false); // 0x0A05 => SaveOffsetStepValue
        }

        /// <summary>
        /// Write the keylock and LEDs off settings
        /// </summary>
        /// <param name="p_keylock"></param>
        /// <param name="p_ledsoff"></param>
        public void WRKeylockAndLEDsOff(bool p_keylock, bool p_ledsoff)
        {
            // Keylock sets bit 0 and LEDs off sets bit 1; both together give 0x03.
            Byte lvalue = (Byte)((p_keylock ? CCheckboxOn : CCheckboxOff) | (p_ledsoff ? CLEDOff : CLEDsNotOff));
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CKeylockAndLEDOffAddr, 1, DataCodec.Encode(lvalue.ToString("X2")), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x0B, 5, false); // 0x0B05 => SaveKeylockAndLEDOff
        }

        /// <summary>
        /// Write the new mode
        /// </summary>
        /// <param name="p_mode"></param>
        public void WRMode(Byte p_mode)
        {            
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CModeAddr, 1, DataCodec.Encode(p_mode.ToString("X2")), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x01, 5, false); // 0x0105 => SaveOVEMode
        }

        /// <summary>
        /// Write offset error correction value for 500Volt
        /// </summary>
        /// <param name="p_value"></param>
        public void WROffsetErrorCorrection_500(decimal p_value)
        {
            // A new encoder with the same scale as the global offset is built on each call, so
            // writing does not change the shared encoder.
            DecimalAsBytes base1 = new DecimalAsBytes(16 / (Multiplier / 1.0M));
            base1.SetDecimal(p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 360, 2, base1.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        /// <summary>
        /// Write offset error correction value for 250Volt
        /// </summary>
        /// <param name="p_value"></param>
        public void WROffsetErrorCorrection_250(decimal p_value)
        {
            DecimalAsBytes base1 = new DecimalAsBytes((16 / (Multiplier / 1.0M)));
            base1.SetDecimal(p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 362, 2, base1.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        /// <summary>
        /// Write offset error correction value for 100Volt
        /// </summary>
        /// <param name="p_value"></param>
        public void WROffsetErrorCorrection_100(decimal p_value)
        {
            DecimalAsBytes base1 = new DecimalAsBytes((16 / (Multiplier / 1.0M)));
            base1.SetDecimal(p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 364, 2, base1.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        /// <summary>
        /// Write offset error correction value for 50Volt
        /// </summary>
        /// <param name="p_value"></param>
        public void WROffsetErrorCorrection_50(decimal p_value)
        {
            DecimalAsBytes base1 = new DecimalAsBytes((16 / (Multiplier / 1.0M)));
            base1.SetDecimal(p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 366, 2, base1.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        /// <summary>
        /// This overload writes the raw two's-complement value; -1 is sent as 0xFFFF.
        /// </summary>
        public void WROffsetErrorCorrection_500(short p_value)
        {
            UShortAsBytes tempAsBytes = new UShortAsBytes();
            tempAsBytes.SetUShort((ushort)p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 360, 2, tempAsBytes.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        public void WROffsetErrorCorrection_250(short p_value)
        {
            UShortAsBytes tempAsBytes = new UShortAsBytes();
            tempAsBytes.SetUShort((ushort)p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 362, 2, tempAsBytes.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        public void WROffsetErrorCorrection_100(short p_value)
        {
            UShortAsBytes tempAsBytes = new UShortAsBytes();
            tempAsBytes.SetUShort((ushort)p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 364, 2, tempAsBytes.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        public void WROffsetErrorCorrection_50(short p_value)
        {
            UShortAsBytes tempAsBytes = new UShortAsBytes();
            tempAsBytes.SetUShort((ushort)p_value);
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, 366, 2, tempAsBytes.GetText(), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x07, 5, false);// 0x0705 => SaveFactoryValueOffsetResidual
        }

        /// <summary>
        /// Write the condition bits
        /// </summary>
        /// <param name="p_value"></param>
        public void WRConditionBits(byte p_value)
        {
            // The condition byte is written at address 321, the same address RDConditionBits
            // reads.
            _dataCodec.Write(_deviceNumber, DataCodec.CI2CBumbleBee, false, CConditionAddr, 1, Encoding.ASCII.GetBytes(p_value.ToString("X2")), false);
            this._dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0x02, 5, false); // 0x0205 => SaveConditionBits
        }
        #endregion // methods for wiring

        #region Commands

        /// <summary>
        /// Switches the mode to positive measuring.
        /// </summary>
        public void CMDModePos()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0, 2, false);
        }

        /// <summary>
        /// Switches the mode to negative measuring.
        /// </summary>
        public void CMDModeNeg()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 1, 2, false);
        }

        /// <summary>
        /// Add the large offset to the measuring value.
        /// </summary>
        public void CMDOffsetPosLarge()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 2, 3, false);
        }

        /// <summary>
        /// Add the small offset to the measuring value.
        /// </summary>
        public void CMDOffsetPosSmall()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 1, 3, false);
        }

        /// <summary>
        /// Subtract the large offset from the measuring value.
        /// </summary>
        public void CMDOffsetNegLarge()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 5, 3, false);
        }

        /// <summary>
        /// Subtract the small offset from the measuring value.
        /// </summary>
        public void CMDOffsetNegSmall()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 6, 3, false);
        }

        /// <summary>
        /// Save user setup
        /// </summary>
        public void CMDSaveUsersetup()
        {
            // Save user setup and factory reset pass true as the last argument, unlike the other
            // commands.
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 5, 5, true);
        }

        /// <summary>
        /// Clear Overload counters command
        /// </summary>
        public void CMDClearOverloadCounter()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 12, 5, false);
        }

        /// <summary>
        /// Reset command 
        /// </summary>
        public void CMDFactoryReset()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 14, 5, true);
        }

        /// <summary>
        /// One Time Temp compensation
        /// </summary>
        public void CMDOneTimeTempCompensation()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 13, 5, false);
        }

        /// <summary>
        /// Temperature Compensation Bitwise On
        /// </summary>
        public void CMDBitwiseOn()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 1, 14, false);
        }

        /// <summary>
        /// Temperature Compensation Bitwise Off
        /// </summary>
        public void CMDBitwiseOff()
        {
            _dataCodec.Command(_deviceNumber, DataCodec.CI2CBumbleBee, false, 0, 14, false);
        }

        #endregion // Commands
    }
}
