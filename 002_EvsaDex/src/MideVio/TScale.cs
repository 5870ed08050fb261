namespace MideVio
{
	public partial class TScale
	{
		public TScale(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
