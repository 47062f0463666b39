/*
 * Drives one FireFly unit on the shared DataCodec bus. The constructor builds the lookup tables
 * and the result holder, then polls once through RD. Each acknowledged RD reads the probe status
 * first, passes that state into the battery read, then reads the error word, and stores all three
 * in FireFlyData before raising DataReceived. Failed polls count up in _NACKCount until the set
 * unregisters itself from the codec. The other public methods each read or write a single device
 * register, and most of them swallow exceptions and return a fallback.
 */
using System;
using System.Drawing;
using System.Text;

namespace ComEngine
{
    public class CommandSetFireFly:ACommandSet
    {
        #region Constants

        /// <summary>
        /// Determines the probe state address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CProbeStatusAddr = 2059;

        /// <summary>
        /// Determines the error address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CErrorAddr = 2598;

        /// <summary>
        /// Determines the power/press address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CPowerPressAddr = 2051;

        /// <summary>
        /// Determines the battery level address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CBatteryLevelAddr = 2048;

        /// <summary>
        /// Determines the auto zero address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CAutoZeroAddr = 2576;

        /// <summary>
        /// Determines the keylock address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CKeyLockAddr = 2605;

        /// <summary>
        /// Determines the error write address of the currently connected fireFLy units.
        /// </summary>
        private const ushort CErrorWriteAddr = 2068;

        /// <summary>
        /// Number of consecutive NACKs tolerated; because the test is strictly greater than, RD
        /// removes the device on the fifth NACK in a row.
        /// </summary>
        private const int _cMaxNACK = 4;
        #endregion // Constants

        #region Private Data
        /// <summary>
        /// Counts consecutive failed polls; every acknowledged RD resets it to zero.
        /// </summary>
        private int _NACKCount;
        private FireFlyData _fireFlydata;
        /// <summary>
        /// Lookup table whose States are indexed by the raw probe-status byte; its entries 1 and 5
        /// also make RDBatteryLevel skip the battery read.
        /// </summary>
        private FireFlyProbStatus _fireFlyProbStatus;
        private FireFlyErrorMap _fireFlyErrors;
        /// <summary>
        /// Battery states searched in order by UpperLimit; entry 0 is the fallback for every failed
        /// or skipped battery read.
        /// </summary>
        private FireFlyBatteryMap _fireFlyBatteryMap;
        #endregion // Private Data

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
                return ProbeType.FireFLy;
            }
        }

        /// <summary>
        /// Determines the Probe states
        /// </summary>
        public FireFlyProbState ProbeStatus { get; private set; }

        /// <summary>
        /// Retrieves data from ESD_Manager/Module.
        /// </summary>
        public FireFlyData FireFlyData
        {
            get { return _fireFlydata; }
        }
        #endregion // Properties

        #region Construction
        public CommandSetFireFly(byte p_device, DataCodec p_dataCodec, MetaData p_MetaData)
        {
            _deviceNumber = p_device;
            _dataCodec = p_dataCodec;
            _metaData = p_MetaData;

            _fireFlydata = new FireFlyData(p_device);
            _fireFlyProbStatus = new FireFlyProbStatus();
            _fireFlyErrors = new FireFlyErrorMap();
            _fireFlyBatteryMap = new FireFlyBatteryMap();

            // This first poll runs before any caller can subscribe, so a NACK here only increments
            // the counter and cannot raise DeviceRemoved.
            RD();
        }
        
        #endregion // Construction

        #region Destructor
        /// <summary>
        /// Raises DeviceRemoved without calling RemoveCommandSet, unlike the NACK path in RD.
        /// </summary>
        public override void Close()
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this);
            }
        }
        #endregion // Destructor

        #region Public methods
        public override void RD()
        {
            // Only the acknowledgement in the first byte of this poll is used; the actual values
            // come from the separate reads below.
            Byte[] process = this._dataCodec.ReadFireFly(_deviceNumber, DataCodec.CI2CFireFly, false, 0, 1);
            IsAck = process[0] == DataCodec.CACK;

            if (!this.IsAck)
            {
                _NACKCount++;
                if (_NACKCount > _cMaxNACK)
                {
                    // With no subscriber the set stays registered, and the counter keeps growing
                    // on every further NACK.
                    if (DeviceRemoved != null)
                    {
                        _dataCodec.RemoveCommandSet(this);
                        DeviceRemoved(this);
                    }
                }
            }
            else
            {
                _NACKCount = 0;
                // The order matters because the battery read depends on the probe state just read;
                // a failed status read yields null, which is passed on unchanged.
                FireFlyProbState ProbStatus = RDProbeStatus();
                FireFlyBatteryState FFBatteryState = RDBatteryLevel(ProbStatus);
                FireFlyError FFError = RDError();
                _fireFlydata.SetValues(ProbStatus, FFBatteryState, FFError);
                // raise event
                if (DataReceived != null)
                {
                    DataReceived(this);
                }
            }
        }

        public override Color GetRGBColor()
        {
            if (_fireFlydata.IsAck)
            {
                return _fireFlydata.RGBColorAsColor;
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Read the probe states
        /// </summary>
        /// <returns></returns>
        public FireFlyProbState RDProbeStatus()
        {
            try
            {
                byte[] process = this._dataCodec.Read(_deviceNumber, DataCodec.CI2CFireFly, false, CProbeStatusAddr, 1);
                // Bytes 8 and 9 of the response hold the value as two ASCII hex digits; for
                // example "0A" parses to 10 and selects States[10].
                byte prob = byte.Parse(Encoding.ASCII.GetString(new byte[] { process[8], process[9] }),System.Globalization.NumberStyles.HexNumber);
                ProbeStatus = _fireFlyProbStatus.States[prob];
                return ProbeStatus;
            }
            catch (Exception)
            {
                // A short response, non-hex text or an index beyond States ends up here, and
                // ProbeStatus then keeps its previous value.
                return null;
            }
        }

        /// <summary>
        /// Determine the power/press status
        /// </summary>
        /// <returns></returns>
        public string RDPowerStatus()
        {
            try
            {
                return this._dataCodec.ReadAsString(_deviceNumber, DataCodec.CI2CFireFly, false, CPowerPressAddr, 1);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Power press operation
        /// </summary>
        public void PowerPress()
        {
            try
            {
                // Failures are swallowed, so the caller gets no sign that the write did not reach
                // the device.
                this._dataCodec.Write(_deviceNumber, DataCodec.CI2CFireFly, false, CPowerPressAddr, 1, this._dataCodec.Encode("01"), false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Error reset button implementation
        /// </summary>
        public void ResetError()
        {
            byte error = 0;

            // Writes eight hex zeros, "00000000", to the error write register, which differs from
            // the register RDError reads; the two status reads that follow discard their results,
            // and unlike in PowerPress, exceptions here reach the caller.
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CFireFly, false, CErrorWriteAddr, 4, this._dataCodec.Encode(error.ToString("X8")), false);
            RDPowerStatus();
            RDPowerStatus();
        }

        /// <summary>
        /// Calculate battery percentage.
        /// </summary>
        /// <param name="currentState"></param>
        /// <returns></returns>
        public FireFlyBatteryState RDBatteryLevel(FireFlyProbState currentState)
        {
            // In probe states 1 and 5 no battery read is made and the first battery state is
            // returned.
            if (currentState == _fireFlyProbStatus.States[1] || currentState == _fireFlyProbStatus.States[5])
            {
                return _fireFlyBatteryMap.States[0];
            }

            try
            {
                // The four-byte register comes back as hex text; for example "0000004B" gives 75.
                uint battery = Convert.ToUInt32(_dataCodec.ReadAsComTool(this._deviceNumber, DataCodec.CI2CFireFly, false, CBatteryLevelAddr, 4, false), 16);

                // Returns the first state whose UpperLimit is at least the reading, so the map
                // must be in ascending order; a reading above every limit falls through to
                // States[0].
                for (int i = 0; i < _fireFlyBatteryMap.States.Length; i++)
                {
                    if (battery <= _fireFlyBatteryMap.States[i].UpperLimit)
                    {
                        return _fireFlyBatteryMap.States[i];
                    }
                }

                return _fireFlyBatteryMap.States[0];
            }
            catch (Exception)
            {
                return _fireFlyBatteryMap.States[0];
            }
        }

        /// <summary>
        /// Determine the FireFly error
        /// </summary>
        /// <returns></returns>
        public FireFlyError RDError()
        {
            try
            {
                uint error = Convert.ToUInt32(_dataCodec.ReadAsComTool(this._deviceNumber, DataCodec.CI2CFireFly, false, CErrorAddr, 4, false), 16);
                // The parsed word is used directly as the lookup key; a parse failure or a key
                // that is not in Errors falls back to Errors[0].
                return _fireFlyErrors.Errors[error];
            }
            catch (Exception)
            {
                return _fireFlyErrors.Errors[0];
            }
        }

        /// <summary>
        /// AutoZero implementation
        /// </summary>
        public void AutoZero()
        {
            byte pdata = 1;
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CFireFly, false, CAutoZeroAddr, 1, this._dataCodec.Encode(pdata.ToString("X2")), false);
        }

        public void SimulateError()
        {
            // Reads one byte at register 187 and ignores the response.
            this._dataCodec.Read(_deviceNumber, DataCodec.CI2CFireFly, false, 187, 1);
        }

        /// <summary>
        /// Keylock implement for write
        /// </summary>
        /// <param name="value"></param>
        public void KeyLock(byte value)
        {
            // Sends the given byte as two hex digits without checking its value.
            this._dataCodec.Write(_deviceNumber, DataCodec.CI2CFireFly, false, CKeyLockAddr, 1, this._dataCodec.Encode(value.ToString("X2")), false);
        }
        #endregion // Public methods


    }
}
