namespace EvreVel
{
	/// <summary>
	/// A ring: its size and its atom numbers.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute(@"EvreVel")]
	public struct RingType
	{
		public int RingSize;
		public byte[] AtList; // MaxRingSize
		/// <summary>
		/// Gives this copy its own atom list, so changing it leaves the original alone.
		/// </summary>
		public void CopyArrays()
		{
			if (AtList != null)
				AtList = (byte[])AtList.Clone();
		}
	}
}
