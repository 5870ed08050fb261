namespace EvreVel
{
	/// <summary>
	/// A list of rings; RList[0..NrOfRings-1] are used.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute(@"EvreVel")]
	public struct RingListType
	{
		public int NrOfRings;
		public RingType[] RList; // MaxRings
		/// <summary>
		/// Gives this copy its own ring array and atom lists, so changing it leaves the original alone.
		/// </summary>
		public void CopyArrays()
		{
			if (RList == null)
				return;
			RList = (RingType[])RList.Clone();
			for (int i = 0; i < RList.Length; i++)
				RList[i].CopyArrays();
		}
	}
}
