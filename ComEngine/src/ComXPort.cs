/*
 * Keeps TCP links on port 10001 to networked devices and watches them from one background thread
 * that, about once a second, sends a UDP probe on port 30718 to each open link and closes each
 * link whose probe gets no reply within the timeout. Launch connects, initializes the codec, then
 * adds the link to a static set shared with the scanner under a mutex. Close undoes those steps
 * and raises ComDeviceRemoved. Incoming data is read one byte at a time with a one-second
 * deadline, and readMessage gathers the bytes up to a carriage return into one message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ApplicationState;

namespace ComEngine
{
    public class ComXPort : AComInterface
    {
        /// <summary>
        /// UDP port the scanner sends its probe to and listens on.
        /// </summary>
        private const int _cXPort = 30718;
        private const int _cBuflen = 1;
        /// <summary>
        /// Used for every socket send and receive timeout and as the deadline in readByte.
        /// </summary>
        private const int _cTimeoutMs = 1000;
        /// <summary>
        /// Pause in milliseconds between two scan rounds.
        /// </summary>
        private const int _cSleepScan = 1000;
        /// <summary>
        /// Back-off in milliseconds between read attempts in readByte after a failed read.
        /// </summary>
        private const int _cSleepMs = 1;
        private const int _cPort = 10001;


        private bool _closed;
        private static IPAddress _ipAddress;
        /// <summary>
        /// Four bytes sent as the probe datagram; only the arrival of a reply is checked, not its
        /// content.
        /// </summary>
        private static readonly byte[] _query = new byte[] {0x00, 0x00, 0x00, 0xF8 };
        private static IPEndPoint _ipEndpoint;
        /// <summary>
        /// One UDP socket shared by all links; only the scanner thread sends or receives on it, and
        /// only that thread writes _ipAddress and _ipEndpoint.
        /// </summary>
        private static UdpClient _udpClient = new UdpClient ();
        /// <summary>
        /// Every launched link not yet closed; read by the scanner and changed by Launch and Close,
        /// each time while holding _instancesMutex.
        /// </summary>
        private static HashSet<ComXPort> _instances = new HashSet<ComXPort>();

        private static Thread _scanner;

        private XPortConnectionData _data;
        private static readonly Mutex _instancesMutex = new Mutex();
        private TcpClient _tcpClient = new TcpClient();


        /// <summary>
        /// Connects synchronously, so an unreachable or refusing address throws from Connect, which
        /// Launch catches. Timeouts are set before connecting so they hold for every later read and
        /// write.
        /// </summary>
        private ComXPort(XPortConnectionData p_Data)
        {
            _data = p_Data;
            _tcpClient.ReceiveTimeout = _cTimeoutMs;
            _tcpClient.SendTimeout = _cTimeoutMs;
            _tcpClient.Connect(p_Data.IP, _cPort);
            _dataCodec = new DataCodec(this);
            _closed = false;
            _data.IsOpen = true;
        }


        /// <summary>
        /// Runs once before the type is first used, so the scanner starts with the first Launch or
        /// static access such as the empty InitStatic, and loops until ApplicationState reports the
        /// application stopping.
        /// </summary>
        static ComXPort()
        {
            _udpClient.Client.ReceiveTimeout = _cTimeoutMs;
            _udpClient.Client.SendTimeout = _cTimeoutMs;

            _instances.Clear();
            _scanner = new Thread(scan);
            _scanner.Start();
        }

        public static void Launch(XPortConnectionData p_Data)
        {
            ComXPort l_com = null;
            try
            {
                l_com = new ComXPort(p_Data);
                // The codec is initialized before the link joins _instances, so the scanner only
                // probes links that have finished setting up.
                l_com.DataCodec.Init();

                _instancesMutex.WaitOne();
                _instances.Add(l_com);
                _instancesMutex.ReleaseMutex();

                // Subscribers hear of the link only after it is in _instances.
                raiseComDeviceConnected(l_com);
            }
            catch (Exception)
            {
                // Every exception here, including one from Init, is shown with this single
                // message. A link that was already connected is closed again.
                if (null != l_com)
                {
                    l_com.Close();
                }
                MessageBox.Show("Connect to the powersupply failed, the device is already connected to this or another PC.");
                return;
            }
        }

        public static void InitStatic()
        {

        }

        public override ComInterfaceType Type
        {
            get { return ComInterfaceType.ComInterfaceXPort; }
        }

        public override void Open()
        {
            
        }

        public override void Close()
        {
            // The flag makes repeated calls do nothing, so the removed event fires once even if
            // both the scanner and another caller close the link.
            if (!_closed)
            {
                _closed = true;
                _data.IsOpen = false;

                _tcpClient.Close();
                _dataCodec.Close();
                _instancesMutex.WaitOne();
                _instances.Remove(this);
                _instancesMutex.ReleaseMutex();

                if (ComDeviceRemoved != null)
                {
                    ComDeviceRemoved(this, new ComInterfaceEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Each round holds the mutex for the whole probe pass, so Launch and Close wait up to one
        /// second per silent device. Example: two links, one answers and one times out after 1000
        /// ms; the second goes into l_unreachable and is closed after the pass.
        /// </summary>
        private static void scan(object state)
        {
            var l_unreachable = new HashSet<ComXPort>();

            while (ApplicationState.ApplicationState.IsRunning)
            {
                // scan devices
                _instancesMutex.WaitOne();
                foreach (var l_xport in _instances)
                {
                    try
                    {
                        // The endpoint is rebuilt per link from its IP string; an unparsable
                        // address throws here and the link counts as unreachable.
                        _ipAddress = IPAddress.Parse(l_xport._data.IP);
                        _ipEndpoint = new IPEndPoint(_ipAddress, _cXPort);

                        
                        _udpClient.Send(_query, _query.Length, _ipEndpoint);
                        IPEndPoint l_localEP = new IPEndPoint(IPAddress.Any, _cXPort);
                        _udpClient.Receive(ref l_localEP);
                    }
                    catch (Exception)
                    {
                        l_unreachable.Add(l_xport);
                        continue;
                    }
                }

                _instancesMutex.ReleaseMutex();

                // Closing happens after the loop and after releasing the mutex because Close
                // removes the link from _instances, and changing the set while foreach walks it
                // would throw.
                foreach (var l_xport in l_unreachable)
                {
                    l_xport.Close();
                }

                Thread.Sleep(_cSleepScan);
            }
        }

        private NetworkStream getNetworkStream() 
        {
            return _tcpClient.GetStream();
        }

        /// <summary>
        /// With no handler on ComErrorOccured the error is thrown as an exception instead of being
        /// lost.
        /// </summary>
        private void raiseError(string p_error)
        {
            if (ComErrorOccured != null)
            {
                ComErrorOccured(this, new ComInterfaceEventArgs(p_error));
                return;
            }
            throw new Exception("Comm error occured and event handler not subscribed : " + p_error);
        }

        #region Public overrides

        public override event ComErrorEventHandler ComErrorOccured;
        public override event ComDeviceRemovedEventHandler ComDeviceRemoved;

        public override bool Closed
        {
            get { return _closed; }
        }
        #endregion

        /// <summary>
        /// Exceptions from the stream are caught and dropped, so callers get no sign of a failed
        /// write.
        /// </summary>
        protected override void writeBytes(byte[] p_bytes)
        {
                try
                {
                    getNetworkStream().Write(p_bytes, 0, p_bytes.Length);
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// The first byte is only tested against 0x0D and not kept; each later byte except 0x03 is
        /// kept, including the final 0x0D. Example: 0x02 'O' 'K' 0x03 0x0D gives {'O','K',0x0D}. A
        /// first byte of 0x0D gives an empty array, and so does any later 0x00 from readByte,
        /// whether a timeout or a real zero byte.
        /// </summary>
        protected override byte[] readMessage()
        {       
            
            var l_b = readByte();
            var l_result = new List<byte>();
            while (l_b != 0x0D)
            {
                l_b = readByte();
                if (l_b == 0x00)
                {
                    return new byte[0];
                }
                if (l_b != 0x03)
                {
                    l_result.Add(l_b);
                }
            }
            var l_resultb = new byte[l_result.Count];
            for (var i = 0; i < l_result.Count; i++)
            {
                l_resultb[i] = l_result[i];
            }
            return l_resultb;
        }

        /// <summary>
        /// Each ReadByte may block up to the one-second ReceiveTimeout, so one timed-out read can
        /// use the whole window; a failed read throws, is swallowed, and the loop sleeps 1 ms
        /// before trying again. After the deadline 0x00 is returned.
        /// </summary>
        protected override byte readByte()
        {
            var l_sw = new Stopwatch();
            var l_buf = new byte[_cBuflen];
            l_sw.Start();
            while (l_sw.ElapsedMilliseconds < _cTimeoutMs)
            {
                try
                {
                    // ReadByte returns -1 once the device has closed the link; that is given as
                    // the 0x00 timeout marker.
                    int l_value = getNetworkStream().ReadByte(); // syncronous
                    return l_value < 0 ? (byte)0x00 : (byte)l_value;
                }
                catch (Exception)
                {
                    // continue
                }
                Thread.Sleep(_cSleepMs);
            }
            return 0x00;
        }
    }
}
