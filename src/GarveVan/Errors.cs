/*
 * Declares ten exception classes, one per namespace, and each adds no state or behaviour of its
 * own. Every class has the same three constructors, which pass their arguments straight to the
 * base class. Code throws the class named for its own namespace, and a handler can catch that
 * exact class or, for the nine built on it, ESDLError.
 */
namespace GarveVan
{
	/// <summary>
	/// Every error type here derives from ESDLError except EMidaRexError, so a single ESDLError
	/// handler catches the others while the concrete type still tells which area failed.
	/// </summary>
	public class EGarveVanError : BelsaRel.ESDLError
	{
		/// <summary>
		/// The parameterless form leaves the message to whatever default the base class supplies.
		/// </summary>
		public EGarveVanError()
		{
		}
		public EGarveVanError(string message) : base(message)
		{
		}
		/// <summary>
		/// Keeps the caught exception as InnerException, so the first cause and its stack trace are
		/// still there after wrapping.
		/// </summary>
		public EGarveVanError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace GarreTia
{
	/// <summary>
	/// Follows the same three-constructor pattern as EGarveVanError; only the name and namespace
	/// differ.
	/// </summary>
	public class EGarreTiaError : BelsaRel.ESDLError
	{
		public EGarreTiaError()
		{
		}
		public EGarreTiaError(string message) : base(message)
		{
		}
		public EGarreTiaError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace ZenlaVex
{
	public class EZenlaVexError : BelsaRel.ESDLError
	{
		public EZenlaVexError()
		{
		}
		public EZenlaVexError(string message) : base(message)
		{
		}
		public EZenlaVexError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace QuameRa
{
	public class EQuameRaError : BelsaRel.ESDLError
	{
		public EQuameRaError()
		{
		}
		public EQuameRaError(string message) : base(message)
		{
		}
		public EQuameRaError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace TorvaTia
{
	public class ETorvaTiaError : BelsaRel.ESDLError
	{
		public ETorvaTiaError()
		{
		}
		public ETorvaTiaError(string message) : base(message)
		{
		}
		public ETorvaTiaError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace CytaRa
{
	public class ECytaRaError : BelsaRel.ESDLError
	{
		public ECytaRaError()
		{
		}
		public ECytaRaError(string message) : base(message)
		{
		}
		public ECytaRaError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace ValtaTo
{
	public class EValtaToError : BelsaRel.ESDLError
	{
		public EValtaToError()
		{
		}
		public EValtaToError(string message) : base(message)
		{
		}
		public EValtaToError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace RalleFen
{
	public class ERalleFenError : BelsaRel.ESDLError
	{
		public ERalleFenError()
		{
		}
		public ERalleFenError(string message) : base(message)
		{
		}
		public ERalleFenError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace MidaRex
{
	/// <summary>
	/// A catch block for ESDLError lets this one pass through, so it has to be caught by its own
	/// name or as System.Exception.
	/// </summary>
	public class EMidaRexError : System.Exception
	{
		public EMidaRexError()
		{
		}
		public EMidaRexError(string message) : base(message)
		{
		}
		/// <summary>
		/// Passes the inner exception to System.Exception as the other classes do, so the cause
		/// chain is kept here as well.
		/// </summary>
		public EMidaRexError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
namespace GalroLix
{
	/// <summary>
	/// The last of the nine ESDLError-based classes, built the same way as the rest.
	/// </summary>
	public class EGalroLixError : BelsaRel.ESDLError
	{
		public EGalroLixError()
		{
		}
		public EGalroLixError(string message) : base(message)
		{
		}
		public EGalroLixError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
