/*
 * Immutable description of one LED: its off color, its on color and whether it blinks, as used by
 * the FireFly battery states.
 */
using System.Drawing;

namespace ComEngine
{
    public class LEDState
    {
        public Color ColorOff { get; private set; }
        public Color ColorOn { get; private set; }
        public bool Blinking { get; private set; }

        public LEDState(Color colorOff, Color colorOn, bool isBlinking)
        {
            ColorOff = colorOff;
            ColorOn = colorOn;
            Blinking = isBlinking;
        }
    }
}
