// Stand-in for the Borland VCL.NET runtime: the clipboard (Borland.Vcl.Clipbrd) over WinForms'
// clipboard. A bitmap goes on it as an image, a metafile as its placeable WMF bytes under the
// metafile format.
using System.IO;

namespace Borland.Vcl
{
	public class TClipboard
	{
		public void Assign(TGraphic Source)
		{
			if (Source is TMetafile)
			{
				var ms = new MemoryStream();
				((TMetafile) Source).SaveToStream(ms);
				ms.Position = 0;
				System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.MetafilePict, ms);
			}
			else
				System.Windows.Forms.Clipboard.SetImage(new System.Drawing.Bitmap(((TBitmap) Source).Bitmap));
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Clipbrd
	{
		private static Borland.Vcl.TClipboard FClipboard;

		public static Borland.Vcl.TClipboard Clipboard()
		{
			if (FClipboard == null)
				FClipboard = new Borland.Vcl.TClipboard();
			return FClipboard;
		}
	}
}
