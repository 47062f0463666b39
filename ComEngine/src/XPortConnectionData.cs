/*
 * Holds one connection's IP, model and serial number, all fixed at construction, plus an open flag
 * that raises PropertyChanged whenever it is set, so listeners bound to it can refresh.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace ComEngine
{
    public class XPortConnectionData : INotifyPropertyChanged
    {
        //=============================================================================
        // Event Handlers
        //=============================================================================
        public event PropertyChangedEventHandler PropertyChanged;

        //=============================================================================
        // Class Fields
        //=============================================================================
        private bool _isOpen = false;

        //=============================================================================
        // Class Properties
        //=============================================================================
        public bool IsOpen
        {
            get => _isOpen;
            set
            {
                _isOpen = value;
                // Fires on every assignment, even when the value is unchanged; the name string
                // must match the property name for listeners to match it.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsOpen"));
            }
        }
        /// <summary>
        /// Constant label, the same for every instance; it does not follow IsOpen.
        /// </summary>
        public string Action => "Open";
        /// <summary>
        /// Setters are private, so these three values are set only in the constructor and never
        /// raise PropertyChanged.
        /// </summary>
        public string SerialNumber { get; private set; }
        public string IP { get; private set; }
        public string Model { get; private set; }

        //=============================================================================
        // Class Constructors
        //=============================================================================
        public XPortConnectionData(string p_IP, string p_Model, string p_SerialNumber)
        {
            // Arguments are stored as given, with no checks, so null or empty values are kept.
            IP = p_IP;
            Model = p_Model;
            SerialNumber = p_SerialNumber;
        }

        //=============================================================================
        // Class Destructor
        //=============================================================================
        ~XPortConnectionData()
        {

        }
    }
}
