namespace EvsaDex
{
	// Until TRChart.cs and TSmithChart.cs join the build, their constructors are here for the
	// metaclasses in EvsaDex.2.cs; each goes when its file joins.
	public partial class TRChart
	{
		public TRChart(System.ComponentModel.Component AOwner) : base(AOwner) { }
	}

	public partial class TSmithChart
	{
		public TSmithChart(System.ComponentModel.Component AOwner) : base(AOwner) { }
	}
}
