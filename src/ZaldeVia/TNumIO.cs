using System;
using System.Globalization;
using System.Linq;
using Borland.Vcl;

namespace ZaldeVia
{
	[Borland.Delphi.TUnitName("ZaldeVia")]
	public enum TInFormat : byte
	{
		itDynamic,
		itFloat,
		itHex,
		itInt
	} //TInFormat

	/// <summary>
	/// The numeric edit's input is held to InputFormat: typed characters that the format does
	/// not take are dropped, and so are they from a Text that is set. A number out of
	/// RangeLow..RangeHigh is set to the nearer limit.
	/// </summary>
	public partial class TNumIO
	{
		internal double FRangeLow = double.MinValue;
		internal double FRangeHigh = double.MaxValue;
		internal TInFormat FInputFormat = TInFormat.itFloat;

		public double RangeLow { get { return FRangeLow; } set { FRangeLow = value; Text = Text; } }

		public double RangeHigh { get { return FRangeHigh; } set { FRangeHigh = value; Text = Text; } }

		public TInFormat InputFormat { get { return FInputFormat; } set { FInputFormat = value; Text = Text; } }

		public new string Text
		{
			get { return base.Text; }
			set { base.Text = Held(value ?? ""); }
		}

		string Allowed()
		{
			switch (FInputFormat)
			{
			case TInFormat.itInt: return "0123456789+-";
			case TInFormat.itHex: return "0123456789ABCDEFabcdef";
			case TInFormat.itFloat: return "0123456789+-.,";
			default: return "0123456789+-.,eE";
			}
		}

		string Held(string s)
		{
			s = new string(s.Where(c => Allowed().IndexOf(c) >= 0).ToArray());
			double v = 0;
			bool hex = FInputFormat == TInFormat.itHex;
			if (hex ? s.Length > 0 && s.Length <= 15 : double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
			{
				if (hex)
					v = Convert.ToInt64(s, 16);
				double w = Math.Max(FRangeLow, Math.Min(FRangeHigh, v));
				if (w != v)
					s = hex ? ((long) w).ToString("X") : w.ToString(FInputFormat == TInFormat.itInt ? "0" : "R", CultureInfo.InvariantCulture);
			}
			return s;
		}

		/// <summary>Drops a typed character the format does not take; control keys pass.</summary>
		protected internal override void KeyPress(ref char Key)
		{
			if (Key >= ' ' && Allowed().IndexOf(Key) < 0)
				Key = '\0';
			base.KeyPress(ref Key);
		}
	}
}
