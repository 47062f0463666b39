using System;

namespace FTD2XX_NET
{
    /// <summary>
    /// Provides information to the receiver of an FTDIMessage event about the details of the event.
    /// </summary>
    public class FTDIMessageEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor of the message event processing.
        /// </summary>
        /// <param name="p_message">The message that was received from the device.</param>
        public FTDIMessageEventArgs(String p_message)
        {
            // Stored as given with no null or empty check, so listeners may receive a null
            // Message. The public setter lets any listener replace it for handlers that run later.
            this.Message = p_message;
        }

        /// <summary>
        /// The message that has occured.
        /// </summary>
        public String Message { get; set; }

    }           // End public class FTDIMessageEventArgs : System.EventArgs

}               // End namespace FTD2XX_NET
