namespace EvsaDex.Units
{
	/// <summary>
	/// The EvsaDex unit: values shared by the chart classes, whose class constructors run this
	/// one's first.
	/// </summary>
	public sealed class EvsaDex
	{
		/// <summary>
		/// The smallest positive number a logarithmic axis takes as a limit, and the smallest
		/// minimum range a scale accepts.
		/// </summary>
		public const double SmallPosNum = 1e-100;

		// The Smith chart's grid tables (SmithGridTables.cs).
		internal static double[] SLines { get { return SmithGridTables.SLines; } }
		internal static int[] zRank { get { return SmithGridTables.zRank; } }
		internal static double[] XArcs { get { return SmithGridTables.XArcs; } }
		internal static double[] RArcs { get { return SmithGridTables.RArcs; } }

		/// <summary>
		/// A real as Str(value:width:decimals) writes it: fixed point with that many decimals,
		/// padded with blanks on the left to at least width characters.
		/// </summary>
		public static string RCSpecStrf(double value, int width, int decimals)
		{
			return value.ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture).PadLeft(width);
		}
	}
}
