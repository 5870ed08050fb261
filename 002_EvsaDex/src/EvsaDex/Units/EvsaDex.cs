namespace EvsaDex.Units
{
	/// <summary>
	/// The EvsaDex unit: values shared by the chart classes, whose class constructors run this
	/// one's first.
	/// </summary>
	public sealed class EvsaDex
	{
		/// <summary>
		/// The smallest positive number a logarithmic axis takes as a limit, and the smallest
		/// minimum range a scale accepts.
		/// </summary>
		public const double SmallPosNum = 1e-100;
	}
}
