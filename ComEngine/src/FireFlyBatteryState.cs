/*
 * Holds a table of battery display states for a FireFly device: each state pairs an upper limit
 * and a voltage label with the look of four LEDs, and FireFlyBatteryMap builds seven of them in
 * order of rising UpperLimit, from 2322 to 4095. Going up the table, LED0 first blinks red, then
 * blinks yellow, then turns steady lime green, and after that one more LED turns green per step
 * until all four are lit.
 */
namespace ComEngine
{
    /// <summary>
    /// Immutable after construction, since every setter is private.
    /// </summary>
    public class FireFlyBatteryState
    {
        /// <summary>
        /// Limits rise strictly through the map: 2322, 2777, 3141, 3232, 3505, 3596, 4095.
        /// </summary>
        public uint UpperLimit { get; private set; }
        /// <summary>
        /// Display text only; no arithmetic ties it to UpperLimit.
        /// </summary>
        public string Voltage { get; private set; }
        public LEDState LED0 { get; private set; }
        public LEDState LED1 { get; private set; }
        public LEDState LED2 { get; private set; }
        public LEDState LED3 { get; private set; }

        public FireFlyBatteryState(uint upperLimit, string voltage, LEDState led0, LEDState led1, LEDState led2, LEDState led3)
        {
            UpperLimit = upperLimit;
            Voltage = voltage;
            LED0 = led0;
            LED1 = led1;
            LED2 = led2;
            LED3 = led3;
        }
    }

    public class FireFlyBatteryMap
    {
        public FireFlyBatteryState[] States { get; private set; }

        /// <summary>
        /// LEDState takes the off color first and the on color second, so White in the first slot
        /// is the off color and the second color is shown when lit; an all-White LEDState with
        /// Blinking false looks unlit.
        /// </summary>
        public FireFlyBatteryMap()
        {
            var l_emptyState = new FireFlyBatteryState(2322, "0.00 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState0 = new FireFlyBatteryState(2777, "3.05 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.Red, true), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState1 = new FireFlyBatteryState(3141, "3.45 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.Yellow, true), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState2 = new FireFlyBatteryState(3232, "3.65 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState3 = new FireFlyBatteryState(3505, "3.85 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState4 = new FireFlyBatteryState(3596, "3.95 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.White, false));
            var l_LEDState5 = new FireFlyBatteryState(4095, "4.00 V", new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false), new LEDState(System.Drawing.Color.White, System.Drawing.Color.LimeGreen, false));

            // Index 0 is the empty state and indices 1 to 6 follow in rising UpperLimit, so array
            // order matches threshold order.
            States = new FireFlyBatteryState[] { l_emptyState, l_LEDState0, l_LEDState1, l_LEDState2, l_LEDState3, l_LEDState4, l_LEDState5 };
        }
    }
}
