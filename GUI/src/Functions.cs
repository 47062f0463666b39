/*
 * Pulls one board's version number out of a combined software revision string.
 */
using System;
using System.Text.RegularExpressions;

namespace GUI
{
    /// <summary>
    /// Helpers shared by the metadata dialogs.
    /// </summary>
    public static class Functions
    {
        public static string parseFirmware(string p_softwareRevision, string p_hardware)
        {
            #region Pattern

            // Each pattern takes the first run of digits, optionally separated by dots or commas,
            // that has the board's letter in either case somewhere before it. For "M1.23 K4.5",
            // MAINBOARD gives "1.23" and KEYBOARD gives "4.5".
            const string l_regexMainboardPattern = @"(?<=[M|m].*)[0-9]([.,]?[0-9])*(?=.*)";
            const string l_regexKeyboardPattern = @"(?<=[K|k].*)[0-9]([.,]?[0-9])*(?=.*)";

            #endregion

            string l_regexPattern;

            if (p_hardware == "MAINBOARD")
            {
                l_regexPattern = l_regexMainboardPattern;
            }
            else if (p_hardware == "KEYBOARD")
            { 
                l_regexPattern = l_regexKeyboardPattern; 
            }
            else
            {
                return p_softwareRevision;
            }

            Regex rx = new Regex(l_regexPattern);

            // With no match, the keyboard gets "not set" and the mainboard gets the whole string
            // back.
            if (rx.Match(p_softwareRevision).Value == String.Empty)
            {
                if (p_hardware == "KEYBOARD")
                {
                    return "not set";
                }
                else
                {
                    return p_softwareRevision;
                }
            }
            else
            {
                return rx.Match(p_softwareRevision).Value;
            }
        }
    }
}
