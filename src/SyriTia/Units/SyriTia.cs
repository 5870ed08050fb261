using System;
using System.Security.Cryptography;

namespace SyriTia.Units
{
	public sealed class SyriTia
	{
		const string PwdChars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";

		/// <summary>A new random password of Length letters and digits (none of the look-alikes I, l, O, 0, 1).</summary>
		public static string InventPassword(int Length)
		{
			byte[] rnd = new byte[Math.Max(0, Length)];
			using (var gen = RandomNumberGenerator.Create())
				gen.GetBytes(rnd);
			char[] Result = new char[rnd.Length];
			for (int i = 0; i < rnd.Length; i++)
				Result[i] = PwdChars[rnd[i] % PwdChars.Length];
			return new string(Result);
		}
	}
}
