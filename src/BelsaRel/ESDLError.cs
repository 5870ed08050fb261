using System;
using System.Runtime.InteropServices;

namespace BelsaRel
{
	/// <summary>
	/// The common error of all parts: each part's own error derives from it, so one handler
	/// catches them all.
	/// </summary>
	[Borland.Delphi.TUnitName("BelsaRel")]
	public class ESDLError : Exception
	{
		public ESDLError() { }
		public ESDLError(string message) : base(message) { }
		public ESDLError(string message, Exception innerException) : base(message, innerException) { }

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class __n98bb00ea74d3c6507e2b0f6c : Borland.Delphi.ClassReference
		{
			public static __n98bb00ea74d3c6507e2b0f6c __nb235c1e93c71e7796b98d39c;

			public __n98bb00ea74d3c6507e2b0f6c() { FInstanceTypeHandle = typeof(ESDLError).TypeHandle; }

			static __n98bb00ea74d3c6507e2b0f6c()
			{
				__nb235c1e93c71e7796b98d39c = new ESDLError.__n98bb00ea74d3c6507e2b0f6c();
			}
		}
	}
}
