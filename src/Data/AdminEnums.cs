namespace Veldazo
{
	/// <summary>
	/// The reports a report list can send at the end of day, stored in ReportList.ReportName.
	/// </summary>
	public enum enumReportName
	{
		Null = 0,
		StaffReport = 1,
		AuditReport = 2
	}

	/// <summary>
	/// The report list browse's report filter; All lists every report.
	/// </summary>
	public enum enumReportNameSelection
	{
		All = -1,
		Null = 0,
		StaffReport = 1,
		AuditReport = 2
	}
}
