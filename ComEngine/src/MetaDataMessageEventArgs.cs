using System;

namespace ComEngine
{
    /// <summary>
    /// Carries a text message to event handlers; Message stays publicly settable afterwards.
    /// </summary>
    public class MetaDataMessageEventArgs : System.EventArgs
    {
        /// <summary>
        /// This is the message to pass.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_message"></param>
        public MetaDataMessageEventArgs(string p_message)
        {
            Message = p_message;
        }
    }
}
