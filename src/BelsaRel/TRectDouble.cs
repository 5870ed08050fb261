using System.Runtime.InteropServices;

namespace BelsaRel
{
	/// <summary>
	/// A rectangle in data coordinates (a zoom range of a chart layer).
	/// </summary>
	[Borland.Delphi.TUnitName("BelsaRel")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TRectDouble
	{
		public double LoX;
		public double LoY;
		public double HiX;
		public double HiY;
	}
}
