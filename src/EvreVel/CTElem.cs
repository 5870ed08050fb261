namespace EvreVel
{
	/// <summary>
	/// One atom of a connection table: element, isotope, attributes, charge, coordinates and up to
	/// MaxConn neighbours with their bond types. __Initialize__ makes the arrays.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	[Borland.Delphi.TUnitNameAttribute(@"EvreVel")]
	public struct CTElem
	{
		public byte AtNum;
		public byte AtFlag;
		public byte AtWeight;
		public byte Attrib;
		public sbyte Charge;
		public double[] Coords; // 3
		public byte[] ConnTo; // 10
		public byte[] TypConn; // 10
		public int AtDispAtb;
		public void __Initialize__()
		{
			Coords = new double[3];
			ConnTo = new byte[10];
			TypConn = new byte[10];
		}
	}
}
