// Stand-in for the FTDI USB driver's FTDI class, which is a device driver that is not on this
// machine. It has only the members ComUsb calls. Each "device" is a TCP endpoint listed in the
// environment variable FTDI_STANDIN_ENDPOINTS (host:port, separated by ';' or ','), normally the
// power supply stand-in in stubs/PowerSupplyStandIn; the bytes are passed through unchanged.
// Every endpoint that accepts a connection is one device named "Power Supply". Without the
// setting no device is reported.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_OTHER_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_BM,
            FT_DEVICE_AM,
            FT_DEVICE_100AX,
            FT_DEVICE_UNKNOWN,
            FT_DEVICE_2232,
            FT_DEVICE_232R
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public FT_DEVICE Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        public const string CEndpointsVariable = "FTDI_STANDIN_ENDPOINTS";
        private const int _cConnectTimeoutMs = 300;

        public event FTDIMessageEventHandler FTDIMessage;

        private TcpClient _client;

        private static string[] endpoints()
        {
            string setting = Environment.GetEnvironmentVariable(CEndpointsVariable) ?? string.Empty;
            return setting.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static TcpClient connect(string p_endpoint)
        {
            int colon = p_endpoint.LastIndexOf(':');
            var client = new TcpClient();
            try
            {
                if (client.ConnectAsync(p_endpoint.Substring(0, colon), int.Parse(p_endpoint.Substring(colon + 1))).Wait(_cConnectTimeoutMs)
                    && client.Connected)
                {
                    client.NoDelay = true;
                    return client;
                }
            }
            catch (Exception)
            {
            }
            client.Close();
            return null;
        }

        /// <summary>The endpoints that accept a connection now, by their index in the setting.</summary>
        private static List<FT_DEVICE_INFO_NODE> findDevices()
        {
            var nodes = new List<FT_DEVICE_INFO_NODE>();
            string[] list = endpoints();
            for (uint i = 0; i < list.Length; i++)
            {
                TcpClient probe = connect(list[i]);
                if (probe == null)
                {
                    continue;
                }
                probe.Close();
                nodes.Add(new FT_DEVICE_INFO_NODE
                {
                    Type = FT_DEVICE.FT_DEVICE_232R,
                    LocId = i,
                    SerialNumber = "FTSTANDIN" + i + ":" + list[i],
                    Description = "Power Supply"
                });
            }
            return nodes;
        }

        public FT_STATUS GetNumberOfDevices(ref uint p_count)
        {
            p_count = (uint)findDevices().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] p_list)
        {
            List<FT_DEVICE_INFO_NODE> nodes = findDevices();
            for (int i = 0; i < p_list.Length; i++)
            {
                // A device that went away between the two calls leaves an unknown node.
                p_list[i] = i < nodes.Count ? nodes[i] : new FT_DEVICE_INFO_NODE { Type = FT_DEVICE.FT_DEVICE_UNKNOWN };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByLocation(uint p_location)
        {
            string[] list = endpoints();
            if (p_location >= list.Length)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            _client = connect(list[p_location]);
            return _client == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        private bool isOpen()
        {
            return _client != null && _client.Connected;
        }

        /// <summary>
        /// Nothing is reset in this stub; it only reports whether a connection is open, unlike the
        /// FTDI driver, which resets the device.
        /// </summary>
        public FT_STATUS ResetDevice()
        {
            return isOpen() ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        /// <summary>
        /// The mask is ignored here: only bytes already received are dropped. The driver purges the
        /// receive or transmit buffers that the mask names.
        /// </summary>
        public FT_STATUS Purge(uint p_mask)
        {
            if (!isOpen())
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            var buffer = new byte[256];
            while (_client.Available > 0)
            {
                _client.GetStream().Read(buffer, 0, Math.Min(buffer.Length, _client.Available));
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Baud rate, data characteristics and flow control are all ignored in this stub and only
        /// report whether the link is open, unlike the driver, which sets them on the device.
        /// </summary>
        public FT_STATUS SetBaudRate(uint p_baudRate)
        {
            return ResetDevice();
        }

        public FT_STATUS SetDataCharacteristics(byte p_dataBits, byte p_stopBits, byte p_parity)
        {
            return ResetDevice();
        }

        public FT_STATUS SetFlowControl(ushort p_flowControl, byte p_xon, byte p_xoff)
        {
            return ResetDevice();
        }

        public FT_STATUS Write(byte[] p_data, int p_count, ref uint p_written)
        {
            p_written = 0;
            try
            {
                _client.GetStream().Write(p_data, 0, p_count);
                p_written = (uint)p_count;
                return FT_STATUS.FT_OK;
            }
            catch (Exception e)
            {
                raiseMessage(e.Message);
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        public FT_STATUS GetRxBytesAvailable(ref uint p_available)
        {
            p_available = 0;
            try
            {
                Socket socket = _client.Client;
                // Readable with nothing to read means the other side has closed the link.
                if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                {
                    return FT_STATUS.FT_IO_ERROR;
                }
                p_available = (uint)socket.Available;
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        /// <summary>
        /// Returns what one stream read gives, possibly fewer than p_count bytes, and waits without
        /// a timeout. The driver waits until p_count bytes arrive or its read timeout passes.
        /// </summary>
        public FT_STATUS Read(byte[] p_buffer, uint p_count, ref uint p_read)
        {
            p_read = 0;
            try
            {
                p_read = (uint)_client.GetStream().Read(p_buffer, 0, (int)p_count);
                return p_read == 0 ? FT_STATUS.FT_IO_ERROR : FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        public FT_STATUS Close()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
            }
            return FT_STATUS.FT_OK;
        }

        private void raiseMessage(string p_message)
        {
            if (FTDIMessage != null)
            {
                FTDIMessage(this, new FTDIMessageEventArgs(p_message));
            }
        }
    }
}
