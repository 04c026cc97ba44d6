/*
 * Lists entities with their work, home and mobile phones, fax, e-mail and branch. The file also
 * holds EntityReportFilter, the WHERE builder that both entity reports share. This report passes 0
 * for the excluded group and for the organisation, which turns those two filters off. Where
 * appends one AND condition for each filter that is set and adds that filter's value to the
 * caller's list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The entities with their phone numbers, fax and e-mail address, filtered by group, branch,
	/// occupation, staff member, active state and the kind of account they hold.
	/// </summary>
	public class EntityPhoneListReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int entityGroupOid, int branchOid, int occupationOid, int staffOid, bool onlyActive, bool onlyInactive, bool onlyReceivableAccounts, bool onlyPayableAccounts)
		{
			List<object> values = new List<object>();
			string sql = "SELECT E.Code, E.Description, WP.DeliveryAddress AS WorkPhone, HP.DeliveryAddress AS HomePhone, MP.DeliveryAddress AS MobilePhone,"
				+ " FX.DeliveryAddress AS Fax, EM.DeliveryAddress AS Email, B.Code AS Branch, E.Active"
				+ " FROM Entity E"
				+ " LEFT JOIN ContactPoint WP ON WP.Oid = E.WorkPhoneContactPoint LEFT JOIN ContactPoint HP ON HP.Oid = E.HomePhoneContactPoint"
				+ " LEFT JOIN ContactPoint MP ON MP.Oid = E.MobilePhoneContactPoint LEFT JOIN ContactPoint FX ON FX.Oid = E.FaxContactPoint"
				+ " LEFT JOIN ContactPoint EM ON EM.Oid = E.EmailContactPoint LEFT JOIN Branch B ON B.Oid = E.Branch"
				+ EntityReportFilter.Where(values, entityGroupOid, 0, branchOid, 0, occupationOid, staffOid, onlyActive, onlyInactive, onlyReceivableAccounts, onlyPayableAccounts)
				+ " ORDER BY E.Code";
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			this.DisplayName = "Entity Phone List";
		}
	}

	/// <summary>
	/// The WHERE clause the entity reports share, its values added to the list as @p0, @p1 ….
	/// </summary>
	internal static class EntityReportFilter
	{
		/// <summary>
		/// Each placeholder is numbered by the list's count just before its value is added, so
		/// placeholders and values always line up.
		/// </summary>
		public static string Where(List<object> values, int includeGroupOid, int excludeGroupOid, int branchOid, int organisationOid, int occupationOid, int staffOid,
			bool onlyActive, bool onlyInactive, bool onlyReceivableAccounts, bool onlyPayableAccounts)
		{
			// This opening condition is always true, which lets every later condition start with
			// AND.
			string where = " WHERE E.Oid IS NOT NULL";
			// An Oid of zero or below means no filter. Both the include and the exclude test look
			// the entity up in the group membership table.
			if (includeGroupOid > 0)
			{
				where += " AND E.Oid IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = @p" + values.Count + ")";
				values.Add(includeGroupOid);
			}
			if (excludeGroupOid > 0)
			{
				where += " AND E.Oid NOT IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = @p" + values.Count + ")";
				values.Add(excludeGroupOid);
			}
			// Example: with include group 7, branch 3 and an empty list, the group gets @p0 and
			// the branch gets @p1, and the list ends as 7, 3.
			foreach (KeyValuePair<string, int> filter in new KeyValuePair<string, int>[] {
				new KeyValuePair<string, int>("Branch", branchOid), new KeyValuePair<string, int>("Organisation", organisationOid),
				new KeyValuePair<string, int>("Occupation", occupationOid), new KeyValuePair<string, int>("Staff", staffOid) })
			{
				if (filter.Value > 0)
				{
					where += " AND E." + filter.Key + " = @p" + values.Count;
					values.Add(filter.Value);
				}
			}
			// When both active flags are set, or neither is, no active condition is added and
			// every entity shows.
			if (onlyActive && !onlyInactive)
			{
				where += " AND E.Active = 1";
			}
			if (onlyInactive && !onlyActive)
			{
				where += " AND E.Active = 0";
			}
			// When both account flags are set, the entity must be the main entity of both a
			// receivable and a payable account.
			if (onlyReceivableAccounts)
			{
				where += " AND E.Oid IN (SELECT Account.MainEntity FROM Account INNER JOIN ReceivableAccount ON ReceivableAccount.Oid = Account.Oid)";
			}
			if (onlyPayableAccounts)
			{
				where += " AND E.Oid IN (SELECT Account.MainEntity FROM Account INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid)";
			}
			return where;
		}
	}
}
