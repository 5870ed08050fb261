namespace EvsaDex
{
	// The chart metaclasses' own Instance.
	public partial class TRChart
	{
		public partial class MetaTRChart
		{
			public static new MetaTRChart Instance;
		}
	}

	public partial class TSmithChart
	{
		public partial class MetaTSmithChart
		{
			public static new MetaTSmithChart Instance;
		}
	}
}
