using Borland.Delphi;
using BelsaRel;
using GARLETOR_sdlmath;
using NorsaRen;
using Borland.Delphi.Units;
using System;

namespace NorsaRen
{
	[TUnitName("NorsaRen")]
	public partial class ENorsaRenError : ESDLError
	{
		public partial class ENorsaRenErrorClass
		{
			public static new ENorsaRenErrorClass Instance;
		}

		/// <summary>
		/// Forces the NorsaRen unit's class constructor to run before this type is used, so
		/// unit-level initialization has happened before any instance exists.
		/// </summary>
		static ENorsaRenError()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorsaRen.Units.NorsaRen).TypeHandle);
		}
		public ENorsaRenError()
		: base()
		{
		}
		public ENorsaRenError(string message)
		: base(message)
		{
		}
		public ENorsaRenError(string message, Exception innerException)
		: base(message,innerException)
		{
		}

	}
}// end namespace

namespace NorsaRen
{
	[TUnitName("NorsaRen")]
	public partial class ESDLRLDataError : ESDLError
	{
		public partial class ESDLRLDataErrorClass
		{
			public static new ESDLRLDataErrorClass Instance;
		}

		/// <summary>
		/// Runs the NorsaRen unit's initialization first, as the ENorsaRenError static constructor
		/// does.
		/// </summary>
		static ESDLRLDataError()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorsaRen.Units.NorsaRen).TypeHandle);
		}
		public ESDLRLDataError()
		: base()
		{
		}
		public ESDLRLDataError(string message)
		: base(message)
		{
		}
		public ESDLRLDataError(string message, Exception innerException)
		: base(message,innerException)
		{
		}

	}
}// end namespace
