using System;
using System.Configuration;
using System.Data;
using PPSRRegister;

namespace Veldazo
{
	/// <summary>
	/// Finance statements over an entity's goods: made on the database from the PPSR manager's
	/// wording and posted to the PPSR register (reached through the register client; its data file
	/// is the appSetting PPSRRegisterFile).
	/// </summary>
	public partial class PPSRService
	{
		public PPSRManagerDR GetPPSRManagerDR()
		{
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM PPSRManager ORDER BY Oid");
			table.TableName = "PPSRManager";
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no PPSRManager row");
			}
			return new PPSRManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Makes a finance statement over the entity with the manager's secured party, collateral
		/// and term, the entity its debtor, waiting to be registered. Returns its Oid.
		/// </summary>
		public int MakeNewPPSRFinanceStatementForManagerWording(int entityOid)
		{
			PPSRManagerDR managerDR = this.GetPPSRManagerDR();
			DataTable entity = this.GetDataTableFromSql("SELECT * FROM Entity WHERE Oid = @p0", entityOid);
			if (entity.Rows.Count == 0)
			{
				throw new Exception("Entity " + entityOid + " not found");
			}
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM PPSRDebtor WHERE Entity = @p0", entityOid)) > 0)
			{
				throw new Exception("Finance Statement Already Created");
			}
			EntityDR entityDR = new EntityDR(entity.Rows[0]);
			string debtorName = entityDR.CompanyOrganisationName.Trim().Length > 0 ? entityDR.CompanyOrganisationName.Trim() : entityDR.Description.Trim();
			object oid = this.GetScalar(
				"INSERT INTO PPSRFinanceStatement (Entity, SecuredPartyName, CollateralType, CollateralDescription, TermYears, CreatedDateTime, CreatedByStaff, ActionRequired)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'Register');"
				+ " INSERT INTO PPSRDebtor (PPSRFinanceStatement, Entity, DebtorName, DebtorOrganisationNo) VALUES (SCOPE_IDENTITY(), @p0, @p7, @p8);"
				+ " SELECT PPSRFinanceStatement FROM PPSRDebtor WHERE Oid = SCOPE_IDENTITY()",
				entityOid, managerDR.SecuredPartyName, managerDR.CollateralType, managerDR.CollateralDescription, managerDR.TermYears, DateTime.Now,
				ClientApplicationManager.Instance.StaffOid, debtorName, entityDR.CompanyOrganisationNo.Trim());
			return Convert.ToInt32(oid);
		}

		/// <summary>
		/// Posts the finance statement to the register: its registration number, PIN, start and
		/// expiry are kept; a refusal is kept as its error message, to be corrected and posted
		/// again.
		/// </summary>
		public void PostPPSRFinanceStatement(int financeStatementOid)
		{
			DataSet dataSet = this.GetRecordDataSet("PPSRFinanceStatement", financeStatementOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Finance Statement " + financeStatementOid + " not found");
			}
			PPSRFinanceStatementDR statementDR = new PPSRFinanceStatementDR(dataSet);
			if (statementDR.FinanceStatementId.Length > 0)
			{
				throw new Exception("Finance Statement is already registered as " + statementDR.FinanceStatementId);
			}
			DataTable debtors = this.GetDataTableFromSql("SELECT * FROM PPSRDebtor WHERE PPSRFinanceStatement = @p0 ORDER BY Oid", financeStatementOid);
			if (debtors.Rows.Count == 0)
			{
				throw new Exception("Finance Statement has no debtor");
			}
			PPSRDebtorDR debtorDR = new PPSRDebtorDR(debtors.Rows[0]);
			try
			{
				PPSRRegisterClient register = new PPSRRegisterClient(ConfigurationManager.AppSettings["PPSRRegisterFile"]);
				FinanceStatement registered = register.Register(statementDR.SecuredPartyName, debtorDR.DebtorName, debtorDR.DebtorOrganisationNo,
					statementDR.CollateralType, statementDR.CollateralDescription, statementDR.TermYears);
				statementDR.FinanceStatementId = registered.RegistrationNumber;
				statementDR.FinanceStatementPin = registered.Pin;
				statementDR.StartDate = registered.StartDate;
				statementDR.ExpiryDate = registered.ExpiryDate;
				statementDR.PostedDateTime = registered.RegisteredAt;
				statementDR.ActionRequired = "";
				statementDR.PPSRErrorMessage = "";
			}
			catch (PPSRRegisterException refused)
			{
				statementDR.ActionRequired = "Correct and register";
				statementDR.PPSRErrorMessage = refused.Message;
			}
			this.SaveDataSet(dataSet, "PPSRFinanceStatement");
		}
	}
}
