namespace Veldazo
{
	/// <summary>
	/// How often something recurs (a report list's sending, a month end's step).
	/// </summary>
	public enum enumFrequency
	{
		Null = 0,
		Daily = 1,
		Weekly = 2,
		Monthly = 3
	}
}
