/*
 * Describes probe variants. HSDPVariant holds one variant's identifier, model, attenuation, range
 * and maximum-voltage texts plus an integer offset range; all are set once in the constructor and
 * read only through getters. HSDPVariants fills its Variants array with a fixed table of six
 * entries when it is constructed, so each new instance builds its own table.
 */
using System;

namespace ComEngine
{
	public class HSDPVariant
	{
		public string UID { get { return _uid; } }
		public string Model { get { return _model; } }
		public string Attenuation { get { return _attenuation; } }
		public string Range { get { return _range; } }
		public string VMax { get { return _vMax; } }
		public int OffsetRange { get { return _offsetRange; } }

		private string _uid;
		private string _model;
		private string _attenuation;
		private string _range;
		private string _vMax;
		private int _offsetRange;

		public HSDPVariant(string uid, string model, string attenuation, string range, string vMax, int offsetRange)
		{
			_uid = uid;
			_model = model;
			_attenuation = attenuation;
			_range = range;
			_vMax = vMax;
			_offsetRange = offsetRange;
		}
	}

	public class HSDPVariants
	{
		public HSDPVariant[] Variants { get; set; }
		public HSDPVariants()
		{
			// The text fields are display strings kept exactly as written, including the padding
			// spaces in the range text; only OffsetRange is numeric.
			HSDPVariant HSDP2010 = new HSDPVariant("88T-200-003", "HSDP2010", "10:1   2 GHz", "  +/- 8", "20V", 12);
			HSDPVariant HSDP2010L = new HSDPVariant("88T-200-004", "HSDP2010L", "10:1   1.8 GHz", "  +/- 8", "20V", 12);
			HSDPVariant HSDP2025 = new HSDPVariant("88T-200-005", "HSDP2025", "25:1   2 GHz", "+/- 20", "50V", 30);
			HSDPVariant HSDP2025L = new HSDPVariant("88T-200-006", "HSDP2025L", "25:1   1.8 GHz", "+/- 20", "50V", 30);
			HSDPVariant HSDP2050 = new HSDPVariant("88T-200-007", "HSDP2050", "50:1   2 GHz", "+/- 42", "60V", 60);
			HSDPVariant HSDP4010 = new HSDPVariant("88T-400-008", "HSDP4010", "10:1   4 GHz", "  +/- 8", "20V", 12);
			Variants = new HSDPVariant[] { HSDP2010, HSDP2010L, HSDP2025, HSDP2025L, HSDP2050, HSDP4010 };
		}
	}

}
