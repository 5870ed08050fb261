/*
 * Holds a text label's position, colours, shadow offset, layer, font, caption and mode, calls one
 * change handler when a property changes, and saves or loads that state as an indented XML-like
 * block. Properties write through the SetTxtLbl methods, which store the field and then call
 * Changed; the Layer setter ignores values outside 1..16 and the caption setter replaces control
 * characters. WriteToOpenXMLFile writes one element per line. ReadFromOpenXMLFile first scans line
 * by line for a start line whose id matches, then reads tag by tag through ReadXMLData and
 * IdentifyXmlTag until the end tag, storing fields directly and calling Changed once at the end.
 * The remaining members forward to the Borland helpers, and a nested class-reference type creates
 * new instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BelsaRel.Units;

namespace BelsaRel
{
	[Borland.Delphi.TUnitNameAttribute("BelsaRel")]
	public partial class TCustomTextLabel : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Its ordinal indexes xmlAlignment on write; on read, a table position of 1..3 maps back
		/// to ordinal 0..2.
		/// </summary>
		internal Borland.Vcl.TAlignment FAlignment;
		internal TVerticalAlignment FVertAlign;
		/// <summary>
		/// Defaults are 100.0 and 10.0; both are written and read as the x and y attributes of the
		/// posxy element.
		/// </summary>
		internal double FPosX;
		internal double FPosY;
		/// <summary>
		/// The three colours are written as six hex digits after a "$" and parsed back with
		/// ScanHex.
		/// </summary>
		internal Borland.Vcl.TColor FColorBkg;
		internal Borland.Vcl.TColor FColorBrd;
		internal Borland.Vcl.TColor FColorShadow;
		/// <summary>
		/// SetTxtLblLayer keeps this in 1..16, but ReadFromOpenXMLFile stores the parsed value with
		/// no range check.
		/// </summary>
		internal int FLayer;
		internal bool FVisible;
		internal bool FTransPar;
		internal TTxtLblMode FMode;
		/// <summary>
		/// Created in the constructor and never replaced afterwards; SetTxtLblFont passes the new
		/// font to FFont.Assign rather than swapping the reference.
		/// </summary>
		internal Borland.Vcl.TFont FFont;
		internal string FCaption;
		internal TTxtLblAttachMode FAttachDat;
		internal int FXShadow;
		internal int FYShadow;
		/// <summary>
		/// One handler slot, not a list; the OnChange accessors set and clear it, and Changed calls
		/// it.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnChange;
		/// <summary>
		/// Only Destroy sets or tests this flag.
		/// </summary>
		internal bool Disposed_;
		
		/// <summary>
		/// Each setter below follows the same pattern: store the value, then call Changed, so the
		/// handler sees the new state.
		/// </summary>
		internal void SetTxtLblAlignment( [System.Runtime.InteropServices.In] Borland.Vcl.TAlignment al)
		{
			FAlignment = al;
			Changed();
		}
		
		internal void SetTxtLblVertAlignment( [System.Runtime.InteropServices.In] TVerticalAlignment al)
		{
			FVertAlign = al;
			Changed();
		}
		
		internal void SetTxtLblPosX( [System.Runtime.InteropServices.In] double value)
		{
			FPosX = value;
			Changed();
		}
		
		internal void SetTxtLblPosY( [System.Runtime.InteropServices.In] double value)
		{
			FPosY = value;
			Changed();
		}
		
		internal void SetTxtLblColorBkg( [System.Runtime.InteropServices.In] Borland.Vcl.TColor value)
		{
			FColorBkg = value;
			Changed();
		}
		
		internal void SetTxtLblColorBrd( [System.Runtime.InteropServices.In] Borland.Vcl.TColor value)
		{
			FColorBrd = value;
			Changed();
		}
		
		internal void SetTxtLblColorShadow( [System.Runtime.InteropServices.In] Borland.Vcl.TColor value)
		{
			FColorShadow = value;
			Changed();
		}
		
		/// <summary>
		/// A value outside 1..16 is dropped with no store and no notification; for example, 0 or 17
		/// leaves FLayer as it was.
		/// </summary>
		internal void SetTxtLblLayer( [System.Runtime.InteropServices.In] int value)
		{
			if ((value >= 1) && (value <= 16))
			{
				FLayer = value;
				Changed();
			}
		}
		
		internal void SetTxtLblVisible( [System.Runtime.InteropServices.In] bool value)
		{
			FVisible = value;
			Changed();
		}
		
		internal void SetTxtLblTranspar( [System.Runtime.InteropServices.In] bool value)
		{
			FTransPar = value;
			Changed();
		}
		
		internal void SetTxtLblMode( [System.Runtime.InteropServices.In] TTxtLblMode value)
		{
			FMode = value;
			Changed();
		}
		
		internal void SetTxtLblFont( [System.Runtime.InteropServices.In] Borland.Vcl.TFont value)
		{
			FFont.Assign(value);
			Changed();
		}
		
		internal void SetTxtLblCaption( [System.Runtime.InteropServices.In] string value)
		{
			// Walks 1-based positions 1..length and turns each character below code 32, except
			// '\n', into a space. For example, "A\tB\r\nC" becomes "A B \nC". Null or empty input
			// skips the loop and is stored as it is.
			int i = 0;
			int last = (value?.Length ?? 0);
			i = 1;
			if (last >= i)
			{
				// last is raised by one because the do-while tests after incrementing i, so the
				// final character is still handled; the outer if keeps the body from running on an
				// empty string.
				last ++;
				do 
				{
					if ((value[i - 1] < 32) && ((value[i - 1]) != '\n'))
					{
						Borland.Delphi.Units.System.SetChar( ref value, i - 1, ' ');
					}
					i ++;
				}
				while (!(i == last));
			}
			FCaption = value;
			Changed();
		}
		
		internal void SetTxtLblAttachMode( [System.Runtime.InteropServices.In] TTxtLblAttachMode value)
		{
			FAttachDat = value;
			Changed();
		}
		
		internal void SetTxtLblShadowDx( [System.Runtime.InteropServices.In] int value)
		{
			FXShadow = value;
			Changed();
		}
		
		internal void SetTxtLblShadowDy( [System.Runtime.InteropServices.In] int value)
		{
			FYShadow = value;
			Changed();
		}
		
		/// <summary>
		/// Sets the defaults without calling Changed; FOnChange is null at this point anyway. The
		/// font is created here, so FFont is non-null for the setters and for WriteToOpenXMLFile.
		/// </summary>
		protected internal TCustomTextLabel() :
			base()
		{
			Borland.Vcl.TPersistentHelper.Create(this);
			FPosX = 100.0;
			FPosY = 10.0;
			FLayer = 1;
			FXShadow = 0;
			FYShadow = 0;
			FColorShadow = Borland.Vcl.TColor.clGray;
			FAlignment = Borland.Vcl.TAlignment.taCenter;
			FVertAlign = TVerticalAlignment.vaBottom;
			FAttachDat = TTxtLblAttachMode.tlamNone;
			FColorBkg = Borland.Vcl.TColor.clSilver;
			FColorBrd = Borland.Vcl.TColor.clBlack;
			FTransPar = false;
			FCaption = "";
			FMode = TTxtLblMode.tlsimple;
			FOnChange = null;
			FVisible = true;
			FFont = new Borland.Vcl.TFont();
			FFont.Assign(Font);
		}
		
		/// <summary>
		/// Only sets Disposed_; later calls find it already set and change nothing.
		/// </summary>
		protected internal virtual void Destroy()
		{
			if (!Disposed_)
			{
				Disposed_ = true;
			}
		}
		
		void System.IDisposable.Dispose()
		{
			this.Destroy();
		}
		
		/// <summary>
		/// Calls the handler synchronously with this label as sender; with no handler it does
		/// nothing.
		/// </summary>
		protected internal void Changed()
		{
			if (FOnChange != null)
			FOnChange(this);
		}
		
		/// <summary>
		/// Each property below reads its field directly and writes through the matching SetTxtLbl
		/// method, so every assignment raises Changed unless the setter rejects the value.
		/// </summary>
		protected internal double PosX
		{
			get
			{
				return FPosX;
			}
			set
			{
				SetTxtLblPosX(value);
			}
		}
		
		
		protected internal double PosY
		{
			get
			{
				return FPosY;
			}
			set
			{
				SetTxtLblPosY(value);
			}
		}
		
		
		/// <summary>
		/// Assigning outside 1..16 is ignored, and reading still returns the earlier value.
		/// </summary>
		protected internal int Layer
		{
			get
			{
				return FLayer;
			}
			set
			{
				SetTxtLblLayer(value);
			}
		}
		
		
		protected internal TTxtLblAttachMode AttachToData
		{
			get
			{
				return FAttachDat;
			}
			set
			{
				SetTxtLblAttachMode(value);
			}
		}
		
		
		protected internal Borland.Vcl.TColor ColorBkg
		{
			get
			{
				return FColorBkg;
			}
			set
			{
				SetTxtLblColorBkg(value);
			}
		}
		
		
		protected internal Borland.Vcl.TColor ColorBorder
		{
			get
			{
				return FColorBrd;
			}
			set
			{
				SetTxtLblColorBrd(value);
			}
		}
		
		
		protected internal Borland.Vcl.TColor ColorShadow
		{
			get
			{
				return FColorShadow;
			}
			set
			{
				SetTxtLblColorShadow(value);
			}
		}
		
		
		protected internal int ShadowDx
		{
			get
			{
				return FXShadow;
			}
			set
			{
				SetTxtLblShadowDx(value);
			}
		}
		
		
		protected internal int ShadowDy
		{
			get
			{
				return FYShadow;
			}
			set
			{
				SetTxtLblShadowDy(value);
			}
		}
		
		
		protected internal bool Transparent
		{
			get
			{
				return FTransPar;
			}
			set
			{
				SetTxtLblTranspar(value);
			}
		}
		
		
		protected internal Borland.Vcl.TAlignment Alignment
		{
			get
			{
				return FAlignment;
			}
			set
			{
				SetTxtLblAlignment(value);
			}
		}
		
		
		protected internal TVerticalAlignment VerticalAlignment
		{
			get
			{
				return FVertAlign;
			}
			set
			{
				SetTxtLblVertAlignment(value);
			}
		}
		
		
		/// <summary>
		/// The getter returns the owned font object itself, so changing its members directly raises
		/// no Changed; only assigning the property does.
		/// </summary>
		protected internal Borland.Vcl.TFont Font
		{
			get
			{
				return FFont;
			}
			set
			{
				SetTxtLblFont(value);
			}
		}
		
		
		protected internal TTxtLblMode Mode
		{
			get
			{
				return FMode;
			}
			set
			{
				SetTxtLblMode(value);
			}
		}
		
		
		/// <summary>
		/// Control characters in an assigned caption are replaced by SetTxtLblCaption before
		/// storing.
		/// </summary>
		protected internal string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				SetTxtLblCaption(value);
			}
		}
		
		
		protected internal bool Visible
		{
			get
			{
				return FVisible;
			}
			set
			{
				SetTxtLblVisible(value);
			}
		}
		
		
		/// <summary>
		/// Synchronized locks on this instance, so getting and setting the handler from different
		/// threads do not interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal Borland.Vcl.TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnChange( [System.Runtime.InteropServices.In] Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		/// <summary>
		/// add replaces any current handler instead of chaining, so only the last subscriber is
		/// called; remove clears the slot only when the given handler is the current one.
		/// </summary>
		[Browsable(false)]
		protected internal event Borland.Vcl.TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
				set_OnChange(null);
			}
		}
		
		
		/// <summary>
		/// Writes the label as one custtextlbl block with each line prefixed by Indent spaces.
		/// IOTest follows each write, so an I/O error surfaces at the write that caused it. DataID
		/// goes into the id attribute that ReadFromOpenXMLFile matches against, and CreateHeader
		/// adds an XML declaration line first.
		/// </summary>
		protected internal void WriteToOpenXMLFile(ref Borland.Delphi.Text OutFile, bool CreateHeader, string DataID, int Indent)
		{
			if (CreateHeader)
			{
				OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("<?xml version=\"1.0\"?>", 0).WriteLn();
				Borland.Delphi.Units.System.IOTest();
			}
			OutFile.WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("<!-- TCustomTextLabel / GARLETOR Component Suite -->", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			// Only the id, font name and font style values carry quotes; all other attribute
			// values are written bare.
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("<custtextlbl sig=\"SDLCSuite\" vers=\"1.0\" id=\"", 0).WriteWideString(DataID, 0).WriteWideString("\">", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <posxy x=", 0).WriteFloat(FPosX, 12, -2).WriteWideString(" y=", 0).WriteFloat(FPosY, 12, -2).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <caption>", 0).WriteWideString(FCaption, 0).WriteWideString("</caption>", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			// Colours are cast to int and formatted as six hex digits after "$", the form that the
			// read side passes to ScanHex.
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <colors brd=$", 0).WriteWideString(Units.BelsaRel.Hex((int) FColorBrd, 6), 0).WriteWideString(" bg=$", 0).WriteWideString(Units.BelsaRel.Hex((int) FColorBkg, 6), 0).WriteWideString(" shdw=$", 0).WriteWideString(Units.BelsaRel.Hex((int) FColorShadow, 6), 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <shadowofs dx=", 0).WriteWideString(Borland.Vcl.Units.SysUtils.IntToStr(FXShadow), 0).WriteWideString(" dy=", 0).WriteWideString(Borland.Vcl.Units.SysUtils.IntToStr(FYShadow), 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <layer val=", 0).WriteWideString(Borland.Vcl.Units.SysUtils.IntToStr(FLayer), 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <transparent val=", 0).WriteWideString(Units.BelsaRel.BoolToStr(FTransPar, 3), 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <visible val=", 0).WriteWideString(Units.BelsaRel.BoolToStr(FVisible, 3), 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			// Enum ordinals index the name tables here, and ReadFromOpenXMLFile turns a table
			// position of 1..3 back into ordinal 0..2.
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <alignment horiz=", 0).WriteWideString(Units.BelsaRel.xmlAlignment[(int) FAlignment], 0).WriteWideString(" vert=", 0).WriteWideString(Units.BelsaRel.xmlVerticalAlignment[(byte) FVertAlign], 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <attachmode val=", 0).WriteWideString(Units.BelsaRel.xmlTxtLblAttachMode[(byte) FAttachDat], 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			// Builds a space-separated list for the style bits 1, 2, 4 and 8, putting a space
			// before each name and then deleting the first character. For example, bits 1 and 4
			// give " n0 n2" and then "n0 n2", where n0 and n2 are xmlFontStyle[0] and
			// xmlFontStyle[2]. With no bits set, styles stays empty.
			string styles = "";
			if (((int) Font.Style & 1) != 0)
			{
				styles = styles + " " + Units.BelsaRel.xmlFontStyle[0];
			}
			if (((int) Font.Style & 2) != 0)
			{
				styles = styles + " " + Units.BelsaRel.xmlFontStyle[1];
			}
			if (((int) Font.Style & 4) != 0)
			{
				styles = styles + " " + Units.BelsaRel.xmlFontStyle[2];
			}
			if (((int) Font.Style & 8) != 0)
			{
				styles = styles + " " + Units.BelsaRel.xmlFontStyle[3];
			}
			if ((styles?.Length ?? 0) > 0)
			{
				Borland.Delphi.Units.System.Delete( ref styles, 1, 1);
			}
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <font name=\"", 0).WriteWideString(FFont.Name, 0).WriteWideString("\" size=", 0).WriteInteger(FFont.Size, 0).WriteWideString(" color=$", 0).WriteWideString(Units.BelsaRel.Hex((int) FFont.Color, 6), 0).WriteWideString(" style=\"", 0).WriteWideString(styles, 0).WriteWideString("\" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			// The mode ordinal indexes xmlTxtLblMode.
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("  <style val=", 0).WriteWideString(Units.BelsaRel.xmlTxtLblMode[(byte) FMode], 0).WriteWideString(" />", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
			OutFile.WriteWideString(Units.BelsaRel.MultiChar(' ', Indent), 0).WriteWideString("</custtextlbl>", 0).WriteLn();
			Borland.Delphi.Units.System.IOTest();
		}
		
		/// <summary>
		/// Returns true only when the end tag is read after a matching start line. It returns false
		/// if no line matches or if the file ends before the end tag.
		/// </summary>
		protected internal bool ReadFromOpenXMLFile(ref Borland.Delphi.Text InFile, string DataID)
		{
			bool result = default(bool);
			XmlTag xt = default(XmlTag);
			bool iseof = false;
			int i = 0;
			string s = null;
			string id = null;
			string attrib = null;
			string contents = null;
			bool found = false;
			result = false;
			// DataID is lowered here and each line is lowered as it is read, so the id match does not
			// depend on case.
			DataID = Borland.Vcl.Units.SysUtils.LowerCase(DataID);
			// A line matches when it contains "<custtextlbl" and "sdlcsuite" and, for a non-empty
			// DataID, its id value equals DataID.
			do 
			{
				s = InFile.ReadWideString();
				InFile.ReadLn();
				Borland.Delphi.Units.System.IOTest();
				s = Borland.Vcl.Units.SysUtils.LowerCase(s);
				found = Borland.Delphi.Units.System.Pos("<custtextlbl", s) > 0;
				if (found)
				{
					found = Borland.Delphi.Units.System.Pos("sdlcsuite", s) > 0;
				}
				if (found && (Borland.Delphi.Units.System.CompareStr(DataID, "") != 0))
				{
					// DataID empty = identity not relevant
					id = "";
					// i is the 1-based position of id=", so the value starts at i+4. For example,
					// with id=" at 41 and the closing quote at 49, Copy takes 49-41-4 = 4
					// characters from position 45.
					i = Borland.Delphi.Units.System.Pos("id=\"", s);
					if (i > 0)
					{
						int endPos = Units.BelsaRel.NumberedPos("\"", s, i, 2, false);
						id = Units.BelsaRel.StripLTBlanks(Borland.Delphi.Units.System.Copy(s, i + 4, endPos - i - 4));
					}
					if (Borland.Delphi.Units.System.CompareStr(id, DataID) != 0)
					found = false;
				}
				// Breaking here skips the Eof test, so iseof stays false and the tag loop below
				// runs.
				if (found)
				{
					break;
				}
				iseof = InFile.Eof();
				Borland.Delphi.Units.System.IOTest();
			}
			while (!iseof);
			if (found)
			{
				bool fin = false;
				// The loop ends when the end tag is read or the file ends. Tags the switch does not
				// list are read and dropped.
				while (!fin && !iseof)
				{
					// Each call consumes one tag from the stream, plus the text after it for tags
					// that do not end in "/>".
					xt = ReadXMLData( ref InFile,  ref attrib,  ref contents);
					switch (xt)
					{
						case XmlTag.xmlEndCustLbl: 
							fin = true;
							result = true;
							break;
						
						// The caption is stored directly and skips the control-character
						// replacement in SetTxtLblCaption.
						case XmlTag.xmlCaption: 
							FCaption = contents;
							break;
						
						// i is passed by reference and is reset to 1 before each scan, so every
						// attribute value is parsed from its first character.
						case XmlTag.xmlColors: 
							i = 1;
							FColorBrd = (Borland.Vcl.TColor) Units.BelsaRel.ScanHex(Units.BelsaRel.ScanForXMLAttrib(attrib, "brd"),  ref i);
							i = 1;
							FColorBkg = (Borland.Vcl.TColor) Units.BelsaRel.ScanHex(Units.BelsaRel.ScanForXMLAttrib(attrib, "bg"),  ref i);
							i = 1;
							FColorShadow = (Borland.Vcl.TColor) Units.BelsaRel.ScanHex(Units.BelsaRel.ScanForXMLAttrib(attrib, "shdw"),  ref i);
							break;
						
						case XmlTag.xmlShadowofs: 
							i = 1;
							FXShadow = Units.BelsaRel.ScanDecimal(Units.BelsaRel.ScanForXMLAttrib(attrib, "dx"),  ref i);
							i = 1;
							FYShadow = Units.BelsaRel.ScanDecimal(Units.BelsaRel.ScanForXMLAttrib(attrib, "dy"),  ref i);
							break;
						
						// Stored directly, without the 1..16 check in SetTxtLblLayer.
						case XmlTag.xmlLayer: 
							i = 1;
							FLayer = Units.BelsaRel.ScanDecimal(Units.BelsaRel.ScanForXMLAttrib(attrib, "val"),  ref i);
							break;
						
						// Only a parsed value of 1 gives true; any other value gives false.
						case XmlTag.xmlTransparent: 
							i = 1;
							FTransPar = (1 == Units.BelsaRel.ScanDecimal(Units.BelsaRel.ScanForXMLAttrib(attrib, "val"),  ref i));
							break;
						
						case XmlTag.xmlVisible: 
							i = 1;
							FVisible = (1 == Units.BelsaRel.ScanDecimal(Units.BelsaRel.ScanForXMLAttrib(attrib, "val"),  ref i));
							break;
						
						// A StringIx result of 1..3 maps to ordinal 0..2, so 2 gives ordinal 1;
						// any other result leaves the field unchanged.
						case XmlTag.xmlAlign: 
							s = Units.BelsaRel.ScanForXMLAttrib(attrib, "horiz");
							i = Units.BelsaRel.StringIx(s, Units.BelsaRel.xmlAlignment);
							if ((i > 0) && (i <= 3))
							{
								FAlignment = (Borland.Vcl.TAlignment) ((byte) (i - 1));
							}
							s = Units.BelsaRel.ScanForXMLAttrib(attrib, "vert");
							i = Units.BelsaRel.StringIx(s, Units.BelsaRel.xmlVerticalAlignment);
							if ((i > 0) && (i <= 3))
							{
								FVertAlign = (TVerticalAlignment) ((byte) (i - 1));
							}
							break;
						
						case XmlTag.xmlPosXY: 
							i = 1;
							FPosX = Units.BelsaRel.ScanFPNum(Units.BelsaRel.ScanForXMLAttrib(attrib, "x"),  true, 3,  ref i);
							i = 1;
							FPosY = Units.BelsaRel.ScanFPNum(Units.BelsaRel.ScanForXMLAttrib(attrib, "y"),  true, 3,  ref i);
							break;
					}
					iseof = InFile.Eof();
					Borland.Delphi.Units.System.IOTest();
				}
				// Changed fires once after all fields are stored, including when the file ended
				// before the end tag and result is false.
				Changed();
			}
			return result;
		}
		
		
		/// <summary>
		/// The persistence members forward to TPersistentHelper; the explicit IPersistent versions
		/// call the virtual ones, so overrides also apply through the interface.
		/// </summary>
		protected internal virtual void AssignTo( [System.Runtime.InteropServices.In, Out] System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		
		void Borland.Vcl.IPersistent.AssignTo( [System.Runtime.InteropServices.In, Out] System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		public virtual void Assign( [System.Runtime.InteropServices.In] System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// The object-level members forward to TObjectHelper; the static ones take the class
		/// reference as Self.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static string ClassName(TCustomTextLabel.TCustomTextLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static bool ClassNameIs(TCustomTextLabel.TCustomTextLabelClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TCustomTextLabel.TCustomTextLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static System.Type ClassInfo(TCustomTextLabel.TCustomTextLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static bool InheritsFrom(TCustomTextLabel.TCustomTextLabelClass Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static System.Reflection.MemberInfo MethodAddress(TCustomTextLabel.TCustomTextLabelClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute((ushort) 4)]
		public static string MethodName(TCustomTextLabel.TCustomTextLabelClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch( ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TCustomTextLabelClass : Borland.Delphi.ClassReference
		{
			internal static TCustomTextLabelClass Instance;
			
			public TCustomTextLabelClass() :
				base()
			{
				// Ties this class reference to the TCustomTextLabel type.
				FInstanceTypeHandle = typeof(TCustomTextLabel).TypeHandle;
			}
			
			/// <summary>
			/// Creates the shared Instance once and forces TCustomTextLabel's static constructor,
			/// which in turn runs the BelsaRel unit's initialisation.
			/// </summary>
			static TCustomTextLabelClass()
			{
				Instance = new TCustomTextLabel.TCustomTextLabelClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomTextLabel).TypeHandle);
			}
			
			
			
			/// <summary>
			/// Returns a new label holding the constructor defaults.
			/// </summary>
			protected internal virtual object CreateInstance()
			{
				return new TCustomTextLabel();
			}
			
		}
		
		static TCustomTextLabel()
		{
			// Forces the BelsaRel unit's static initialisation before this class is used. The xml
			// name tables read in WriteToOpenXMLFile and ReadFromOpenXMLFile come from that unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BelsaRel).TypeHandle);
		}
		
		/// <summary>
		/// Lowercases the name and compares it with xmlCLblTagIds, indexed by ordinal from xmlPosXY
		/// upward. The search stops at the first match or on reaching xmlUnknown, so an unmatched
		/// name yields xmlUnknown.
		/// </summary>
		private static XmlTag IdentifyXmlTag( string Instring)
		{
			XmlTag i = default(XmlTag);
			Instring = Borland.Vcl.Units.SysUtils.LowerCase(Instring);
			i = XmlTag.xmlPosXY;
			while (((Borland.Delphi.Units.System.CompareStr(Instring, XmlTagIds.xmlCLblTagIds[(byte) i]) != 0) && (i < XmlTag.xmlUnknown)))
			{
				i = (XmlTag) ((byte) (i) + 1);
			}
			return i;
		}
		
		
		/// <summary>
		/// Reads one tag character by character: it skips text up to '&lt;', collects the tag up to
		/// '&gt;', then splits it into the tag name and the attribute text. For tags not ending in
		/// "/&gt;", it also reads the following text through the next '&gt;' into contents. attrib
		/// and contents start empty for every call.
		/// </summary>
		private static XmlTag ReadXMLData([System.Runtime.InteropServices.In] ref Borland.Delphi.Text InFile,  ref string attrib,  ref string contents)
		{
			XmlTag result = default(XmlTag);
			int i = 0;
			string s = null;
			bool atEof = false;
			attrib = "";
			contents = "";
			char ch = default(char);
			ch = InFile.ReadWideChar();
			Borland.Delphi.Units.System.IOTest();
			atEof = InFile.Eof();
			Borland.Delphi.Units.System.IOTest();
			// Skips text until '<'; the '<' is consumed but not stored.
			while ((!atEof) && (ch != '<'))
			{
				ch = InFile.ReadWideChar();
				Borland.Delphi.Units.System.IOTest();
				atEof = InFile.Eof();
				Borland.Delphi.Units.System.IOTest();
			}
			s = "";
			atEof = InFile.Eof();
			Borland.Delphi.Units.System.IOTest();
			// ch still holds '<', so the loop reads at least once. s gets every character after
			// '<' up to and including '>'.
			while ((!atEof) && (ch != '>'))
			{
				ch = InFile.ReadWideChar();
				Borland.Delphi.Units.System.IOTest();
				s = s + Borland.Delphi.Units.System.CharToStr(ch);
				atEof = InFile.Eof();
				Borland.Delphi.Units.System.IOTest();
			}
			// For example, s = "layer val=1 />" has length 14 and its first space at 6. Copy(s, 7,
			// 6) gives "val=1 ", which is trimmed to "val=1", and deleting 9 characters from
			// position 6 leaves "layer".
			if (Borland.Delphi.Units.System.Pos("/>", s) > 0)
			{
				i = Borland.Delphi.Units.System.Pos(" ", s);
				attrib = Units.BelsaRel.StripLTBlanks(Borland.Delphi.Units.System.Copy(s, i + 1, (s?.Length ?? 0) - i - 2));
				Borland.Delphi.Units.System.Delete( ref s, i, (s?.Length ?? 0) - i + 1);
				result = IdentifyXmlTag(s);
			}
			else
			{
				// With attributes, attrib drops the final '>' and the Delete leaves the name plus
				// '>'. The next Delete removes that '>' whether or not a space was found.
				i = Borland.Delphi.Units.System.Pos(" ", s);
				if (i > 0)
				{
					attrib = Units.BelsaRel.StripLTBlanks(Borland.Delphi.Units.System.Copy(s, i + 1, (s?.Length ?? 0) - i - 1));
					Borland.Delphi.Units.System.Delete( ref s, i, (s?.Length ?? 0) - i);
				}
				Borland.Delphi.Units.System.Delete( ref s, s?.Length ?? 0, 1);
				result = IdentifyXmlTag(s);
				ch = ' ';
				atEof = InFile.Eof();
				Borland.Delphi.Units.System.IOTest();
				// Every such tag is treated as having contents. For example, after "caption>" this
				// reads "Hello</caption>". The "</" at 6 leads to deleting 9 characters, which
				// leaves "Hello>", and the final Delete leaves "Hello".
				while ((!atEof) && (ch != '>'))
				{
					ch = InFile.ReadWideChar();
					Borland.Delphi.Units.System.IOTest();
					contents = contents + Borland.Delphi.Units.System.CharToStr(ch);
					atEof = InFile.Eof();
					Borland.Delphi.Units.System.IOTest();
				}
				i = Borland.Delphi.Units.System.Pos("</", contents);
				if (i > 0)
				{
					Borland.Delphi.Units.System.Delete( ref contents, i, (contents?.Length ?? 0) - i);
				}
				Borland.Delphi.Units.System.Delete( ref contents, contents?.Length ?? 0, 1);
			}
			return result;
		}
		
	}
}
