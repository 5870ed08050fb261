namespace EvraNix
{
	/// <summary>The unit's error: TGrep raises it for a faulty pattern when StopOnError is set.</summary>
	[Borland.Delphi.TUnitName("EvraNix")]
	public class EEvraNixError : BelsaRel.ESDLError
	{
		public EEvraNixError()
		{
		}
		public EEvraNixError(string message) : base(message)
		{
		}
		public EEvraNixError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
