// Stand-in for the Borland VCL.NET runtime: GetDeviceCaps of the Windows unit, for the devices
// this stand-in has (a device context handle names the printer, see Printers.cs).
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
	public static partial class Windows
	{
		public const int LOGPIXELSY = 90;

		/// <summary>Answers LOGPIXELSY: the device's dots per inch vertically.</summary>
		public static int GetDeviceCaps(IntPtr DC, int Index)
		{
			var device = (Borland.Vcl.TPrinter) GCHandle.FromIntPtr(DC).Target;
			if (Index != LOGPIXELSY)
				throw new ArgumentOutOfRangeException("Index");
			return (int) device.FPage.VerticalResolution;
		}
	}
}
