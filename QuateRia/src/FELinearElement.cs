namespace QuateRia
{
	/// <summary>
	/// Unit cell element kinds, as stored in the UnitCellType setting of EvnoliaConfig.
	/// </summary>
	static class FELinearElement
	{
		public enum CellType
		{
			LINEAR_QUAD = 0
		}
	}
}
