/*
 * Describes the probe states of a FireFly device as an on color, an off color, a label and a blink
 * flag, and FireFlyProbStatus builds the six fixed states into one array.
 */
using System.Drawing;

namespace ComEngine
{
    public class FireFlyProbState
    {
        public Color OnColor { get; set; }

        public Color OffColor { get; set; }


        public string Status { get; set; }

        public bool IsBlinking { get; set; }

        /// <summary>
        /// Unlike LEDState, this constructor takes the on color first and the off color second.
        /// </summary>
        public FireFlyProbState(Color onColor, Color offColor, string status, bool isBlinking)
        {
            OnColor = onColor;
            OffColor = offColor;
            Status = status;
            IsBlinking = isBlinking;
        }
    }

    public class FireFlyProbStatus
    {
        /// <summary>
        /// Private, so these states are reachable only through States.
        /// </summary>
        private FireFlyProbState Off { get; set; }
        private FireFlyProbState PHOff { get; set; }
        private FireFlyProbState Warmup { get; set; }
        private FireFlyProbState Stable { get; set; }
        private FireFlyProbState EmptyBattery { get; set; }
        private FireFlyProbState Error { get; set; }

        public FireFlyProbState[] States { get; }

        public FireFlyProbStatus()
        {
            Off = new FireFlyProbState(Color.White, Color.White, "Not Powered", false);
            PHOff = new FireFlyProbState(Color.Yellow, Color.White, "PH Off", false);
            Warmup = new FireFlyProbState(Color.LimeGreen, Color.White, "Warming Up", true);
            Stable = new FireFlyProbState(Color.LimeGreen, Color.White, "Stable", false);
            EmptyBattery = new FireFlyProbState(Color.Red, Color.White, "Empty Battery", true);
            // Only Error has an off color other than White, alternating red and blue while
            // blinking.
            Error = new FireFlyProbState(Color.Red, Color.Blue, "Error", true);

            // Index order is Off 0, PHOff 1, Warmup 2, Stable 3, EmptyBattery 4, Error 5.
            States = new FireFlyProbState[] { Off, PHOff, Warmup, Stable, EmptyBattery, Error };
        }
    }
}
