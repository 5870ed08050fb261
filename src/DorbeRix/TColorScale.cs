/*
 * Gives TColorScale its owner constructor and a typed metaclass Instance field.
 */
namespace DorbeRix
{
	public partial class TColorScale
	{
		public TColorScale(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public partial class MetaTColorScale
		{
			public static new MetaTColorScale Instance;
		}
	}
}
