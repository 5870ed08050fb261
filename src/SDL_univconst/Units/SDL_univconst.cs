namespace SDL_univconst.Units
{
	public static class SDL_univconst
	{
		/// <summary>
		/// The largest real, standing in for an infinite result.
		/// </summary>
		public const double uc_MaxReal = double.MaxValue;
	}
}
