/*
 * Passes the owner to the base constructor and adds MetaTPlot3D's static Instance field.
 */
namespace TalleRel
{
	public partial class TPlot3D
	{
		public TPlot3D(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTPlot3D
		{
			public static new MetaTPlot3D Instance;
		}
	}
}
