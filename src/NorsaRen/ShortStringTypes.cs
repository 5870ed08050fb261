/*
 * Wraps byte arrays in two value types that convert implicitly to and from byte[] and become text
 * through the Delphi runtime's short-string helpers. Both structs have the same members and differ
 * only in the number given to the TShortString attribute.
 */
using Borland.Delphi;
using System;

namespace NorsaRen
{
	[TUnitName("NorsaRen")]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	[TShortString(50)]
	public struct TNameStrType: IFormattable
	{
	   /// <summary>
	   /// Keeps the array reference itself, so copies of the struct and the original byte[] all
	   /// share the same bytes.
	   /// </summary>
	   public byte[] Data;
	   public TNameStrType(byte[] Value)
	   {
	      this.Data = Value;
	   }
	   /// <summary>
	   /// No copy is made, and a null array gives a value whose Data is null.
	   /// </summary>
	   public static implicit operator TNameStrType(byte[] Value)
	   {
	      TNameStrType result;
	       result.Data = Value; return result;
	   }
	   public static implicit operator byte[](TNameStrType Value)
	   {
	      return Value.Data;
	   }
	   /// <summary>Returns the string value of TNameStrType</summary>
	   public override string ToString()
	   {
	      return Borland.Delphi.Units.System.ShortStringToString(Data);
	   }
	   /// <summary>
	   /// Lets the value take a format string, for example in string.Format. The bytes are passed
	   /// unchanged to the runtime helper.
	   /// </summary>
	   public string ToString(string AFormat, IFormatProvider AProvider)
	   {
	      return Borland.Delphi.Units.System.FormatShortString(Data, AFormat, AProvider);
	   }
	}

}// end namespace


namespace NorsaRen
{
	[TUnitName("NorsaRen")]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	[TShortString(80)]
	public struct TColFmtString: IFormattable
	{
	   public byte[] Data;
	   public TColFmtString(byte[] Value)
	   {
	      this.Data = Value;
	   }
	   /// <summary>
	   /// Like the other struct, this stores the array rather than copying it.
	   /// </summary>
	   public static implicit operator TColFmtString(byte[] Value)
	   {
	      TColFmtString result;
	       result.Data = Value; return result;
	   }
	   public static implicit operator byte[](TColFmtString Value)
	   {
	      return Value.Data;
	   }
	   /// <summary>Returns the string value of TColFmtString</summary>
	   public override string ToString()
	   {
	      return Borland.Delphi.Units.System.ShortStringToString(Data);
	   }
	   public string ToString(string AFormat, IFormatProvider AProvider)
	   {
	      return Borland.Delphi.Units.System.FormatShortString(Data, AFormat, AProvider);
	   }
	}

}// end namespace
