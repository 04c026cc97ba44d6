namespace Veldazo
{
	/// <summary>
	/// A job costing's progress, stored in JobCosting.Status.
	/// </summary>
	public enum enumJobCostingStatus
	{
		Open = 0,
		Active = 1,
		Closed = 2
	}

	/// <summary>
	/// The job costing browse's status filter: the status of that number, or none.
	/// </summary>
	public enum enumJobCostingStatusSelection
	{
		Selection_NotSet = -1,
		Open = 0,
		Active = 1,
		Closed = 2
	}
}
