/*
 * Per-device snapshot of a FireFly probe, keyed by its device number, whose probe, battery and
 * error parts are filled together by SetValues.
 */
namespace ComEngine
{
	public class FireFlyData
	{
        public byte DeviceNumber { get; private set; }
        public bool IsAck { get; private set; }

        public FireFlyProbState ProbeStatus { get; private set; }
        public FireFlyBatteryState BatteryState { get; private set; }
        public FireFlyError ErrorState { get; private set; }

        /// <summary>
        /// ProbeStatus is null until SetValues runs, so reading this earlier throws
        /// NullReferenceException.
        /// </summary>
        public System.Drawing.Color RGBColorAsColor
		{
			get 
			{ 
                return ProbeStatus.OnColor;
			}
		}


        public FireFlyData(byte p_deviceNumber)
        {
            DeviceNumber = p_deviceNumber;
            IsAck = false;
        }

        public void SetValues(FireFlyProbState probeState, FireFlyBatteryState batteryState, FireFlyError error)
        {
            ProbeStatus = probeState;
            BatteryState = batteryState;
            ErrorState = error;
        }
	}
}
