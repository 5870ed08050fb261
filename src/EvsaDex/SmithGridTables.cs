/*
 * Holds four static lookup arrays of twenty entries each, filled once by the static constructor
 * before first access; instances carry no data.
 */
using System.Runtime.InteropServices;

namespace EvsaDex
{
	/// <summary>
	/// Every field is static, so Size = 1 gives the struct its minimal one-byte layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct SmithGridTables
	{
		internal static double[] SLines;
		internal static int[] zRank;
		internal static double[] XArcs;
		internal static double[] RArcs;

		/// <summary>
		/// The fields are not readonly, so callers can reassign or edit these shared arrays.
		/// </summary>
		static SmithGridTables()
		{
			SLines = new double[] { 0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1, 1.2, 1.5, 2, 2.5, 3, 4, 7, 10, 5 };

			zRank = new int[] { 1, 3, 1, 3, 3, 1, 5, 2, 5, 5, 1, 3, 2, 1, 4, 3, 4, 4, 1, 1 };

			XArcs = new double[] { 0, 0.2, 0.33, 0.498, 0.18, 0.819, 0.15, 0.133, 0.48, 0.084, 1, 0.45, 0.645, 0.625, 0.81, 0.558, 0.669, 0.7, 1, 0.95 };

			RArcs = new double[] { 3.142, 0.829, 0.578, 0.957, 1.019, 0.42, 1.14, 0.801, 1.248, 1.296, 0.395, 0.834, 0.921, 1.073, 0.673, 1.036, 0.92, 1.35, 3.142, 3.142 };
		}
	}
}
