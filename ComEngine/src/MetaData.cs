/*
 * Holds a device's metadata as text fields and converts it to and from one separator-delimited
 * string. Eleven of the fields have setters that call checkMaxSize, which rebuilds the delimited
 * layout, stores its length in Count and raises MetaDataMessage when that length is over the
 * configured maximum; PropagationDelay and UCID skip that check. Data2Csv and Csv2Data use the
 * same field order and the separator fixed at construction.
 */
using System;
using System.Xml.Serialization;

namespace ComEngine
{
	public delegate void MetaDataMessageEventHandler(object sender, MetaDataMessageEventArgs e);

	public class MetaData
	{
		/// <summary>
		/// Raised only for the size warning and for input with too few fields; with no subscriber,
		/// both are silently skipped.
		/// </summary>
		public event MetaDataMessageEventHandler MetaDataMessage;

		public string EEPROMLayoutRev
		{
			get { return _eEPROMLayoutRev; }
			set { _eEPROMLayoutRev = value; checkMaxSize(); }
		}
		public string SerialNumber
		{
			get { return _serialNumber; }
			set { _serialNumber = value; checkMaxSize(); }
		}
		public string Manufacturer
		{
			get { return _manufacturer; }
			set { _manufacturer = value; checkMaxSize(); }
		}
		public string Model
		{
			get { return _model; }
			set { _model = value; checkMaxSize(); }
		}
		public string Description
		{
			get { return _description; }
			set { _description = value; checkMaxSize(); }
		}
		public string ProductionDate
		{
			get { return _productionDate; }
			set { _productionDate = value; checkMaxSize(); }
		}

		public string CalibrationDueDate
		{
			get { return _calibrationDueDate; }
			set { _calibrationDueDate = value; checkMaxSize(); }
		}

		public string CalibrationInstance
		{
			get { return _calibrationInstance; }
			set { _calibrationInstance = value; checkMaxSize(); }
		}

		public string HardwareRev
		{
			get { return _hardwareRev; }
			set { _hardwareRev = value; checkMaxSize(); }
		}

		public string SoftwareRev
		{
			get { return _softwareRev; }
			set { _softwareRev = value; checkMaxSize(); }
		}

		public string UUID
		{
			get { return _uuid; }
			set { _uuid = value; checkMaxSize(); }
		}

        /// <summary>
        /// Not written by Data2Csv and not counted by checkMaxSize; Csv2Data fills it only when
        /// asked for the extra field.
        /// </summary>
        public string PropagationDelay
        {
            get { return _propDelay; }
            set { _propDelay = value; }
        }

        public string UCID
        {
            get { return _uCID; }
            set { _uCID = value; } 
        }

		int _count;
		/// <summary>
		/// Holds the length from the latest checkMaxSize; XmlIgnore keeps it out of XML
		/// serialization, and a direct set is overwritten by the next field assignment.
		/// </summary>
		[XmlIgnore]
		public int Count
		{ 
			get  {return _count; }
			set  {_count = value; }
	     }

		/// <summary>
		/// The defaults are a newline separator and a maximum of 201 characters.
		/// </summary>
		public MetaData():this('\n',201){	}
		public MetaData(char p_separator):this(p_separator,201){	}
		public MetaData(int p_maxCSVSize):this('\n',p_maxCSVSize) { }
		public MetaData(char p_separator, int p_maxCSVSize)
		{
			_separator = p_separator;
			_maxCSVSize = p_maxCSVSize;
		}
		/// <summary>
		/// Each field is followed by the separator, and null fields add nothing, so all-null fields
		/// give eleven separators; splitting the result yields twelve parts, the last one empty.
		/// </summary>
		public string Data2Csv()
		{
			string result = string.Empty;

			result = result + EEPROMLayoutRev + _separator.ToString();
			result = result + SerialNumber + _separator.ToString();
			result = result + Manufacturer + _separator.ToString();
			result = result + Model + _separator.ToString();
			result = result + Description + _separator.ToString();
			result = result + ProductionDate + _separator.ToString();
			result = result + CalibrationDueDate + _separator.ToString();
			result = result + CalibrationInstance + _separator.ToString();
			result = result + HardwareRev + _separator.ToString();
			result = result + SoftwareRev + _separator.ToString();
			result = result + UUID + _separator.ToString();

			return result;
		}

		/// <summary>
		/// With isFireFly set, a twelfth part becomes PropagationDelay; if there is none, the index
		/// error is swallowed and the old value stays. Output of Data2Csv has an empty twelfth
		/// part, so it sets PropagationDelay to an empty string.
		/// </summary>
		public void Csv2Data(string p_csvString, bool isFireFly = false)
		{
            string[] data = p_csvString.Split(_separator);

			// Remove any question marks as they cannot be stored in the database
			for (int i = 0; i < data.Length; i++)
			{
				// Trim strips question marks only at the ends, so ?AB?C? becomes AB?C.
				data[i] = data[i].Trim('?');
			}

            if (data.Length >= 11)
			{
				EEPROMLayoutRev = data[0];
				SerialNumber = data[1];
				Manufacturer = data[2];
				Model = data[3];
				Description = data[4];
				ProductionDate = data[5];
				CalibrationDueDate = data[6];
				CalibrationInstance = data[7];
				HardwareRev = data[8];
				SoftwareRev = data[9];
				UUID = data[10];
                if (isFireFly)
                {
                    try
                    {
                        PropagationDelay = data[11];

                    }
                    catch { 
                    }
                }
                
			}
            else if (data.Length >= 10){
				// Exactly ten parts: UUID keeps its previous value, and only here is trailing
				// whitespace cut from SerialNumber.
				EEPROMLayoutRev = data[0];
				SerialNumber = data[1].TrimEnd();
				Manufacturer = data[2];
				Model = data[3];
				Description = data[4];
				ProductionDate = data[5];
				CalibrationDueDate = data[6];
				CalibrationInstance = data[7];
				HardwareRev = data[8];
				SoftwareRev = data[9];
			}
			else
			{
				// Fewer than ten parts leaves every field unchanged; an empty input splits into
				// one part and lands here.
				if (MetaDataMessage != null)
				{
					MetaDataMessage(this, new MetaDataMessageEventArgs("No Metadata found. Maybe MetaData isn't separated by a special character"));
				}
			}
		}
		private void checkMaxSize()
		{
			// Same layout as Data2Csv, so with all fields empty the count is 11, the separators
			// alone.
			_count = string.Concat(new string[] {
					 _eEPROMLayoutRev,
					 _separator.ToString(),
					 _serialNumber,
					 _separator.ToString(),
					 _manufacturer,
					 _separator.ToString(),
					 _model,
					 _separator.ToString(),
					 _description,
					 _separator.ToString(),
					 _productionDate,
					 _separator.ToString(),
					 _calibrationDueDate,
					 _separator.ToString(),
					 _calibrationInstance,
					 _separator.ToString(),
					 _hardwareRev,
					 _separator.ToString(),
					 _softwareRev,
					 _separator.ToString(),
					 _uuid,
					 _separator.ToString() }).Length;

			// Strictly greater, so a length equal to the maximum passes; the warning does not undo
			// the assignment.
			if (_count > _maxCSVSize)
			{
				if (MetaDataMessage!= null)
				{
					MetaDataMessage(this, new MetaDataMessageEventArgs("Warning! Count of charactars " + _count + " greater than MaxCSVSize " + _maxCSVSize));
				}
			}
		}
		private string _eEPROMLayoutRev;
		private string _serialNumber;
		private string _manufacturer;
		private string _model;
		private string _description;
		private string _productionDate;
		private string _calibrationDueDate;
		private string _calibrationInstance;
		private string _hardwareRev;
		private string _softwareRev;
		private string _uuid;
        private string _propDelay;
        private string _uCID;

		private char _separator;
		private int _maxCSVSize;
	}
}
