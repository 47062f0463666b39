/*
 * Defines the base for a device link: derived types supply the byte transport (writeBytes,
 * readMessage, readByte) and opening and closing, and ReadMessageSynchronous turns that transport
 * into one framed request-reply exchange guarded by a mutex. The DataCodec held in _dataCodec
 * builds requests and parses replies, and issues its own requests back through an interface's
 * ReadMessageSynchronous. GetSerialNumber and GetModel go through that codec. The static events
 * report connection progress for any instance, with the class type as sender.
 */
using System;
using System.Threading;

namespace ComEngine
{
    public abstract class AComInterface
    {
        #region Com descriptor
        public const String CDescriptor_PS_02 = "PS-02";
        public const String CDescriptor_PS_03 = "PS-03";
        public const String CDescriptor_PS_08 = "PS-08";
        #endregion
        
        #region Events
        public static event ComDeviceConnectingEventHandler ComDeviceConnecting;
        public static event ComDeviceConnectedEventHandler ComDeviceConnected;
        public abstract event ComDeviceRemovedEventHandler ComDeviceRemoved;
        public abstract event ComErrorEventHandler ComErrorOccured;
        #endregion
        
        #region Accessors
        public DataCodec DataCodec
        {
            get { return _dataCodec; }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Nothing in this class assigns it, yet GetSerialNumber, GetModel and the DataCodec
        /// accessor use or return it, so it has to be set before they are called.
        /// </summary>
        protected DataCodec     _dataCodec;

        /// <summary>
        /// One mutex per instance serializes whole exchanges, so one thread's frame cannot
        /// interleave with another thread's frame or take its reply.
        /// </summary>
        private Mutex           _lock = new Mutex();
        #endregion

        #region Constructors
        protected AComInterface()
        {            
        }
        #endregion

        #region Methods
        #region abstract ComInterface methods
        public abstract ComInterfaceType Type { get; }
        public abstract bool Closed { get; }

        public abstract void Open();

        public abstract void Close();
        #endregion
        #region communication methods
        public String GetSerialNumber()
        {
            MetaData md = new MetaData();
            // Reads the metadata block of device CPSDevice at I2C address 0 in word mode; a short
            // or refused reply reaches Csv2Data as an empty string.
            md.Csv2Data(_dataCodec.RDMetaData(DataCodec.CPSDevice, 0, false));
            return md.SerialNumber;
        }

        public String GetModel()
        {
            MetaData md = new MetaData();
            // This is the same read as GetSerialNumber, so asking for both values costs two full
            // metadata exchanges.
            md.Csv2Data(_dataCodec.RDMetaData(DataCodec.CPSDevice, 0, false));
            return md.Model;
        }
        #endregion
        #region abstract ComByte reading/writing
        protected abstract void writeBytes(byte[] p_bytes);

        protected abstract byte[] readMessage();

        protected abstract byte readByte();
        #endregion

        #region Synchronous communication with devices
        private const int _cDelay = 1000;
        public byte[] ReadMessageSynchronous(byte[] p_writeMessage, bool p_delay = false)
        {
            // The lock is also held during the optional sleep, so with p_delay every other caller
            // waits the extra second as well.
            _lock.WaitOne();
            try
            {
                // The frame is sent in three writes: STX, the encoded message, then ETX;
                // readMessage then returns the reply to that frame.
                writeBytes(new byte[] { DataCodec.CStx });

                writeBytes(p_writeMessage);

                writeBytes(new byte[] { DataCodec.CEtx });

                byte[] returnValue = readMessage();

                if (p_delay)
                {
                    Thread.Sleep(_cDelay);
                }

                return returnValue;
            }
            finally
            {
                // Released also when writeBytes or readMessage throws, so the next caller is not
                // blocked.
                _lock.ReleaseMutex();
            }
        }
        #endregion

        protected static void raiseComDeviceConnecting(bool p_bit)
        {
            if (null != ComDeviceConnecting)
            {
                // A static event has no instance to pass, so the sender is the class type.
                ComDeviceConnecting(typeof(AComInterface), new ComInterfaceEventArgs(p_bit));
            }
        }

        protected static void raiseComDeviceConnected(AComInterface p_interface)
        {
            // A null interface raises nothing.
            if ((null != p_interface) &&
                (null != ComDeviceConnected))
            {
                ComDeviceConnected(typeof(AComInterface), new ComInterfaceEventArgs(p_interface));
            }
        }
        #endregion
    }
}
