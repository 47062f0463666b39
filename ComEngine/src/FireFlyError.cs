/*
 * Lists the error codes a FireFly device can report with their display text; FireFlyErrorMap
 * builds nine entries, codes 0 to 8, where 0 means OK.
 */
using System.Runtime.InteropServices;

namespace ComEngine
{
    public class FireFlyError
    {
        /// <summary>
        /// Code and text are publicly settable, so entries can be changed after the map is built.
        /// </summary>
        public ushort Code { get; set; }
        public string Error { get; set; }

        public FireFlyError(ushort code, string error)
        {
            Code = code;
            Error = error;
        }
    }

    public class FireFlyErrorMap
    {
        /// <summary>
        /// Each entry's Code equals its index, so Errors[n].Code is n for n from 0 to 8; new codes
        /// must keep that to stay aligned.
        /// </summary>
        public FireFlyError[] Errors { get; set; }

        public FireFlyErrorMap()
        {
            var l_ok = new FireFlyError(0, "OK");
            var l_PowerOutOfRange = new FireFlyError(1, "Power Out of Range!");
            var l_UndefinedI2CCommand = new FireFlyError(2, "Undefined I2C Command!");
            var l_UndefinedEEPROMAddress = new FireFlyError(3, "Undefined EEPROM Address!");
            var l_TransmissionTooFast = new FireFlyError(4, "Trasmission Too Fast, Slow Down!");
            var l_FailedToEnterPHBL = new FireFlyError(5, "Failed to Enter PH Bootloader!");
            var l_PHNotBL = new FireFlyError(6, "PH is Not is BL Mode!");
            var l_PHAlreadyBL = new FireFlyError(7, "PH is Already in BL Mode!");
            var l_CommLost = new FireFlyError(8, "Communication Lost!");

            Errors = new FireFlyError[] { l_ok, l_PowerOutOfRange, l_UndefinedI2CCommand, l_UndefinedEEPROMAddress, l_TransmissionTooFast, l_FailedToEnterPHBL, l_PHNotBL, l_PHAlreadyBL, l_CommLost };
        }
    }
}
