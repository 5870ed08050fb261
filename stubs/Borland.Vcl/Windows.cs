// Stand-in for the Borland VCL.NET runtime: routines of the Windows unit for device contexts. A
// device context here is the Graphics a canvas draws on (TCanvas.Handle, TPrinter.Handle); on a
// metafile canvas's, the calls are recorded too.
using System.Collections.Generic;
using SD = System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
	public static partial class Windows
	{
		public const int LOGPIXELSY = 90;
		private static ConditionalWeakTable<SD.Graphics, Stack<GraphicsState>> FSaved = new ConditionalWeakTable<SD.Graphics, Stack<GraphicsState>>();

		/// <summary>Answers LOGPIXELSY: the device's dots per inch vertically.</summary>
		public static int GetDeviceCaps(SD.Graphics DC, int Index)
		{
			if (Index != LOGPIXELSY)
				throw new System.ArgumentOutOfRangeException("Index");
			return (int) System.Math.Round(DC.DpiY);
		}

		/// <summary>Saves the device's clipping and transformation; returns how many saves it holds.</summary>
		public static int SaveDC(SD.Graphics DC)
		{
			Stack<GraphicsState> st = FSaved.GetOrCreateValue(DC);
			st.Push(DC.Save());
			Borland.Vcl.TMetafileCanvas.Record(DC, 0x001E);
			return st.Count;
		}

		/// <summary>Goes back to a save: SavedDC counts from the first save, or back from the last when negative.</summary>
		public static bool RestoreDC(SD.Graphics DC, int SavedDC)
		{
			Stack<GraphicsState> st = FSaved.GetOrCreateValue(DC);
			int n = SavedDC < 0 ? -SavedDC : st.Count - SavedDC + 1;
			if (n < 1 || n > st.Count)
				return false;
			GraphicsState s = null;
			for (int i = 0; i < n; i++)
			{
				s = st.Pop();
				Borland.Vcl.TMetafileCanvas.Record(DC, 0x0127, -1);
			}
			DC.Restore(s);
			return true;
		}

		/// <summary>Narrows the clipping region to the rectangle (right and bottom edges left out).</summary>
		public static int IntersectClipRect(SD.Graphics DC, int X1, int Y1, int X2, int Y2)
		{
			DC.IntersectClip(new SD.Rectangle(X1, Y1, X2 - X1, Y2 - Y1));
			Borland.Vcl.TMetafileCanvas.Record(DC, 0x0416, Y2, X2, Y1, X1);
			return DC.IsClipEmpty ? 1 : 2;
		}
	}
}
