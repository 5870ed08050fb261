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
		public class ESDLErrorClass : Borland.Delphi.ClassReference
		{
			public static ESDLErrorClass Instance;

			public ESDLErrorClass() { FInstanceTypeHandle = typeof(ESDLError).TypeHandle; }

			static ESDLErrorClass()
			{
				Instance = new ESDLError.ESDLErrorClass();
			}
		}
	}
}
