/*
 * Supplies EEvsaDexError's three constructors, which pass message and inner exception to
 * ESDLError, and its metaclass's typed Instance.
 */
namespace EvsaDex
{
	public partial class EEvsaDexError
	{
		public EEvsaDexError() { }
		public EEvsaDexError(string message) : base(message) { }
		public EEvsaDexError(string message, System.Exception innerException) : base(message, innerException) { }

		public partial class MetaEEvsaDexError
		{
			public static new MetaEEvsaDexError Instance;
		}
	}
}
