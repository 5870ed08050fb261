namespace EvsaDex
{
	// The chart metaclasses' own Instance. Until TRChart.cs and TSmithChart.cs join the build,
	// their constructors are here too, for the metaclasses in EvsaDex.2.cs; each constructor goes
	// when its file joins.
	public partial class TRChart
	{
		public TRChart(System.ComponentModel.Component AOwner) : base(AOwner) { }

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
