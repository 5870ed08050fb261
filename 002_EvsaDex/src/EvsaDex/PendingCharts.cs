namespace EvsaDex
{
	// The chart metaclasses' own Instance. Until TSmithChart.cs joins the build, its constructor
	// is here too, for its metaclass in EvsaDex.2.cs.
	public partial class TRChart
	{
		public partial class MetaTRChart
		{
			public static new MetaTRChart Instance;
		}
	}

	public partial class TSmithChart
	{
		public TSmithChart(System.ComponentModel.Component AOwner) : base(AOwner) { }

		public partial class MetaTSmithChart
		{
			public static new MetaTSmithChart Instance;
		}
	}
}
