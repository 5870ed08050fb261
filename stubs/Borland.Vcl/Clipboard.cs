// Stand-in for the Borland VCL.NET runtime: the clipboard (Borland.Vcl.Clipbrd) over WinForms'
// clipboard. Text goes on it as text, a bitmap as an image and as PNG bytes (Mono's X11 clipboard
// keeps only the latter), a metafile as its placeable WMF bytes under the metafile format.
using System.IO;
using System.Windows.Forms;

namespace Borland.Vcl
{
	public class TClipboard
	{
		/// <summary>Setting the clipboard's text replaces the clipboard's content.</summary>
		public string AsText
		{
			set { if (string.IsNullOrEmpty(value)) Clipboard.Clear(); else Clipboard.SetText(value); }
		}

		public void Assign(object Source)
		{
			var data = new DataObject();
			var ms = new MemoryStream();
			if (Source is TMetafile)
			{
				((TMetafile) Source).SaveToStream(ms);
				data.SetData(DataFormats.MetafilePict, ms);
			}
			else
			{
				var bmp = new System.Drawing.Bitmap(((TBitmap) Source).Bmp);
				bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				data.SetData(DataFormats.Bitmap, bmp);
				data.SetData("PNG", ms);
			}
			ms.Position = 0;
			Clipboard.SetDataObject(data, true);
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
			return FClipboard ?? (FClipboard = new Borland.Vcl.TClipboard());
		}
	}
}
