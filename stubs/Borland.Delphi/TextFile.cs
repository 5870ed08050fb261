// Stand-in for the Borland VCL.NET runtime (Borland.Delphi): Text, Delphi's text-file variable, over
// System.IO. Errors are kept as the I/O result and raised by the check after the operation.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Borland.Delphi
{
	public class Text
	{
		public string FileName;
		string content;     // the file read by Reset
		int pos;            // next character of content
		StreamWriter writer;

		public Text(string fileName) { FileName = fileName; }

		internal void OpenWrite(bool append)
		{
			Close();
			writer = new StreamWriter(FileName, append, new UTF8Encoding(false));
		}

		internal void OpenRead()
		{
			Close();
			content = File.ReadAllText(FileName);
			pos = 0;
		}

		internal void Close()
		{
			writer?.Dispose();
			writer = null;
			content = null;
		}

		StreamWriter W()
		{
			if (writer == null) throw new IOException("File not open for output");
			return writer;
		}

		string R()
		{
			if (content == null) throw new IOException("File not open for input");
			return content;
		}

		Text Put(string s, int width)
		{
			try { W().Write(s.PadLeft(Math.Max(0, width))); }
			catch (Exception e) { Units.System.SetIOError(e); }
			return this;
		}

		public Text WriteWideString(string value, int width) { return Put(value ?? "", width); }
		public Text WriteWideChar(char value, int width) { return Put(value.ToString(), width); }
		public Text WriteInteger(int value, int width) { return Put(value.ToString(CultureInfo.InvariantCulture), width); }

		/// <summary>Write(x:width:decimals); decimals below zero give the scientific form, as Delphi does.</summary>
		public Text WriteFloat(double value, int width, int decimals)
		{
			string s = decimals >= 0 ? value.ToString("F" + decimals, CultureInfo.InvariantCulture)
				: (value < 0 ? "" : " ") + value.ToString("0.##############E+0000", CultureInfo.InvariantCulture);
			return Put(s, width);
		}

		public Text WriteLn() { return Put(Environment.NewLine, 0); }

		public Text Flush()
		{
			try { W().Flush(); }
			catch (Exception e) { Units.System.SetIOError(e); }
			return this;
		}

		public bool Eof()
		{
			try { return pos >= R().Length; }
			catch (Exception e) { Units.System.SetIOError(e); return true; }
		}

		/// <summary>Read(f, s): the rest of the line, leaving the line end.</summary>
		public string ReadWideString()
		{
			try
			{
				string c = R();
				int start = pos;
				while (pos < c.Length && c[pos] != '\r' && c[pos] != '\n') pos++;
				return c.Substring(start, pos - start);
			}
			catch (Exception e) { Units.System.SetIOError(e); return ""; }
		}

		/// <summary>Read(f, ch): the next character, line ends included.</summary>
		public char ReadWideChar()
		{
			try { string c = R(); return pos < c.Length ? c[pos++] : '\x1A'; }
			catch (Exception e) { Units.System.SetIOError(e); return '\x1A'; }
		}

		/// <summary>Skips to the start of the next line.</summary>
		public Text ReadLn()
		{
			try
			{
				string c = R();
				while (pos < c.Length && c[pos] != '\r' && c[pos] != '\n') pos++;
				if (pos < c.Length && c[pos] == '\r') pos++;
				if (pos < c.Length && c[pos] == '\n') pos++;
			}
			catch (Exception e) { Units.System.SetIOError(e); }
			return this;
		}
	}
}
