/*
 * Finds devices over UDP and lists them in a grid. When the form is shown and when Scan is
 * clicked, it clears the list, sends a 4-byte query from every local IPv4 address to port 30718 of
 * the search address, and starts one listening thread per socket. Each reply that starts with the
 * expected 4-byte prefix leads to an HTTP fetch of a metadata XML file from the sender. The parsed
 * model and serial number are added to the list, with one entry per IP. Background threads reach
 * the form only through setTitle and addXPortConnection, which move the work onto the UI thread
 * with Invoke.
 */
namespace GUI
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using ApplicationState;
    using ComEngine;
    using Serialization;

    public partial class FrmXPortScan : Form
    {
        #region Constants

        /// <summary>
        /// Destination UDP port for the query, and the port that the form's help text asks users to
        /// open in the firewall.
        /// </summary>
        const int _cXPort = 30718;
        const int _cHostnameOffset = 116;
        const int _cHostnameLen = 8;
        const string _cFilename = "/PowerSupplyMetadata.xml";
        const string _cTitle = "Available Ethernet Devices";
        /// <summary>
        /// Shown after the title while any listening thread is running.
        /// </summary>
        const string _cTitleSuffix = " (Searching)";

        #endregion
        #region Attributes

        IPAddress _ipAddress;
        IPEndPoint _ipEndpoint;
        /// <summary>
        /// Backs the grid rows; it is changed only on the UI thread, by scan and
        /// addXPortConnection.
        /// </summary>
        BindingList<XPortConnectionData> _xportConnections = new BindingList<XPortConnectionData>();
        UdpClient _udpClient = new UdpClient();
        byte[] _query = new byte[] { 0, 0, 0, 0xF8 };
        /// <summary>
        /// A reply counts as a device only if its first four bytes equal these.
        /// </summary>
        byte[] _responsePrefix = new byte[] { 0, 0, 0, 0xF9 };
        /// <summary>
        /// The search goes to the address in the setting XPORT_SEARCH_ADDRESS (an environment
        /// variable) when it is set, else to the broadcast address.
        /// </summary>
        byte[] _broadcast = IPAddress.Parse(Environment.GetEnvironmentVariable("XPORT_SEARCH_ADDRESS") ?? IPAddress.Broadcast.ToString()).GetAddressBytes();

        #endregion
        #region Constructors

        public FrmXPortScan()
        {
            InitializeComponent();

            _ipAddress = new IPAddress(_broadcast);
            _ipEndpoint = new IPEndPoint(_ipAddress, _cXPort);
            // Replaces the designer's binding source, so the grid's IP, Model and SerialNumber
            // columns read from this list.
            dgXPortDevices.DataSource = _xportConnections;
        }

        #endregion
        #region Event Handlers

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            scan();
        }

        private void FrmXPortScan_Shown(object sender, EventArgs e)
        {
            scan();
        }

        #endregion
        #region Methods

        void scan()
        {
            _xportConnections.Clear();
            // Each IPv4 address gets its own socket bound to an OS-chosen port (0), so the query
            // leaves through every interface and replies return to that socket.
            var localIPS = Dns.GetHostAddresses(Dns.GetHostName());

            foreach (IPAddress ip in localIPS)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    var udpClient = new UdpClient(new IPEndPoint(ip, 0));

                    try
                    {
                        // After 2000 ms with no reply, Receive throws, and that ends the thread's
                        // loop in run.
                        udpClient.Client.ReceiveTimeout = 2000;
                        // Sent before the thread starts; early replies wait in the socket buffer
                        // until receive reads them.
                        udpClient.Send(_query, _query.Length, _ipEndpoint);

                        var thread = new Thread(() =>
                        {
                            run(udpClient);
                        });

                        thread.Start();
                    }
                    catch (Exception e)
                    {
                        // No thread owns the socket yet, so it is closed here; the remaining
                        // addresses are still tried.
                        udpClient.Close();
                        MessageBox.Show("Broadcast-Search failed. Exception is : " + e.ToString() + ", stack trace is : " + e.StackTrace + ".");
                    }
                }
            }
        }

        /// <summary>
        /// Listens until a receive fails, which is normally the 2 s timeout. The exception is
        /// swallowed, the client closed and the title reset, so "(Searching)" clears when that
        /// thread ends.
        /// </summary>
        void run(UdpClient udpClient)
        {
            try
            {
                setTitle(_cTitle + _cTitleSuffix);

                while (ApplicationState.IsRunning)
                {
                    receive(udpClient);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                udpClient.Close();
                // Each thread resets the title when it ends, so the first thread to finish clears
                // "(Searching)" even while others still listen.
                setTitle(_cTitle);
            }
        }

        void receive(UdpClient udpClient)
        {
            IPEndPoint endPoint = null;
            // Receive blocks and fills endPoint with the sender's address.
            byte[] responseData = udpClient.Receive(ref endPoint);
            string responseIPString = endPoint.Address.ToString();

            bool isXPort = true;

            for (int i = 0; i < _responsePrefix.Length; i++)
            {
                if (_responsePrefix[i] != responseData[i])
                {
                    isXPort = false;
                    break;
                }
            }

            if (isXPort)
            {
                try
                {
                    var webRequest = WebRequest.Create(@"http://" + responseIPString + _cFilename) as HttpWebRequest;
                    // The fetch runs on the listening thread, so more replies queue in the socket
                    // buffer during this wait of up to 10 s.
                    webRequest.Timeout = 10000;

                    using (var sr = new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()))
                    {
                        var metaData = SerializerDeserializer.DeserializeFromXmlString<MetaData>(sr.ReadToEnd());
                        addXPortConnection(new XPortConnectionData(responseIPString, metaData.Model, metaData.SerialNumber));
                    }
                }
                catch (WebException e)
                {
                    string text = "";

                    // No HTTP response at all, such as a refused connection or a timeout.
                    if (e.Response == null)
                    {
                        text = "Failed to connect to a detected XPort device. This may indicate that this device resides " +
                               "in the same LAN but that it uses an IP outside of the LAN. Message is : " + e.Message + 
                               ", IP is : " + responseIPString + ".";
                    }
                    else if (HttpStatusCode.NotFound == ((HttpWebResponse)e.Response).StatusCode)
                    {
                        text = "Failed to read metadata. Found a third party device instead. Message is : " + e.Message + ", IP = " + responseIPString + ".";
                    }
                    else
                    {
                        text = "Unknown exception occured. Message is : " + e.Message + ".";
                    }

                    // Shown from the background thread, which blocks until the box is closed.
                    MessageBox.Show(text);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Unexpected exception occured. Message is : " + e.Message + ".");
                }
            }
        }

        private void dgXPortDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;

            // Rejects the header row (index -1). A click on any cell in the row launches the
            // device, not only a click on the Open button.
            if (row >= 0 && row < _xportConnections.Count)
            {
                ComXPort.Launch(_xportConnections[row]);
            }
        }

        void addXPortConnection(XPortConnectionData p_Data)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the listening thread waits until the row is added.
                Invoke(new Action<XPortConnectionData>(addXPortConnection), p_Data);
                return;
            }

            bool exists = false;

            // The first device to reply for an IP is kept; later replies with the same IP are
            // dropped.
            foreach (XPortConnectionData cd in _xportConnections)
            {
                if (cd.IP == p_Data.IP)
                {
                    exists = true;
                }
            }

            if (!exists)
            {
                _xportConnections.Add(p_Data);
            }
        }

        void setTitle(string p_Title)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(setTitle), p_Title);
                return;
            }

            Text = p_Title;
        }

        #endregion
    }
}
