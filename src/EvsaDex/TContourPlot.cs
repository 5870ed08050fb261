/*
 * TContourPlot's owner constructor, which CreateInstance calls, and its metaclass's typed
 * Instance.
 */
namespace EvsaDex
{
	public partial class TContourPlot
	{
		public TContourPlot(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTContourPlot
		{
			public static new MetaTContourPlot Instance;
		}
	}
}
