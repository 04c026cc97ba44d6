/*
 * Lists entities with their organisation, occupation, primary contact, address, work phone, branch
 * and staff member, sorted by organisation and then by entity code. The SELECT and its joins are
 * fixed here. The WHERE clause and its parameter values come from EntityReportFilter.Where, which
 * fills the values list that is then passed to the query.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The entities with their organisation, occupation, primary contact, address and phone,
	/// filtered by groups in and out, branch, organisation, occupation, staff member, active state and
	/// the kind of account they hold.
	/// </summary>
	public class EntityOrganisationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int includeEntityGroupOid, int excludeEntityGroupOid, int branchOid, int organisationOid, int occupationOid, int staffOid,
			bool onlyActive, bool onlyInactive, bool onlyReceivableAccounts, bool onlyPayableAccounts)
		{
			// The list starts empty so that the filter's first placeholder is @p0.
			List<object> values = new List<object>();
			// Each COALESCE wraps a part together with its trailing space, so a missing given name
			// or street drops out on its own instead of blanking the whole contact or address.
			string sql = "SELECT E.Code, E.Description, O.Description AS Organisation, OC.Description AS Occupation,"
				+ " COALESCE(P.GivenName + ' ', '') + COALESCE(P.FamilyName, '') AS PrimaryContact,"
				+ " COALESCE(AA.DeliveryAddress + ' ', '') + COALESCE(AA.Street + ' ', '') + COALESCE(AA.Suburb + ' ', '') + COALESCE(AA.City, '') AS Address,"
				+ " WP.DeliveryAddress AS Phone, B.Code AS Branch, S.Description AS Staff, E.Active"
				+ " FROM Entity E LEFT JOIN Organisation O ON O.Oid = E.Organisation LEFT JOIN Occupation OC ON OC.Oid = E.Occupation"
				+ " LEFT JOIN Person P ON P.Oid = E.PrimaryContact LEFT JOIN ContactPoint AA ON AA.Oid = E.ActualAddressContactPoint"
				+ " LEFT JOIN ContactPoint WP ON WP.Oid = E.WorkPhoneContactPoint LEFT JOIN Branch B ON B.Oid = E.Branch LEFT JOIN Staff S ON S.Oid = E.Staff"
				+ EntityReportFilter.Where(values, includeEntityGroupOid, excludeEntityGroupOid, branchOid, organisationOid, occupationOid, staffOid,
					onlyActive, onlyInactive, onlyReceivableAccounts, onlyPayableAccounts)
				+ " ORDER BY O.Description, E.Code";
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			this.DisplayName = "Entity Organisation Report";
		}
	}
}
