/*
 * Manages the child collections of one entity held in the form's DataSet: contact points, linked
 * persons, bank accounts, communications, entity groups and accounts. Add and edit handlers open a
 * child edit form as an MDI sibling, handing it either a live row of this DataSet or a separate
 * DataSet, and register callbacks. Accept callbacks write the child's result back into the
 * matching local row and select it in its grid. Cancel callbacks remove the placeholder row an add
 * created. Several actions go straight to the CommonService from ClientApplicationManager to check
 * usage, save, create or delete records, and a few of them require the entity to be saved first
 * (nonzero Oid).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using HelperHG;
using Veldazo;

namespace Veldazo
{
	public partial class EntityEdit : BaseEditForm
	{	
		/// <summary>
		/// Registered only by the add path; it detaches the placeholder row HandleAddContactPoint
		/// put in the ContactPoint table, so a cancelled add leaves no row behind. The IsDisposed
		/// check matters because the child form can stay open after this form closes.
		/// </summary>
		private void CancelAddCallbackContactPoint(object objRow)
		{
			if (IsDisposed)
				return;										// form has been closed nothing we can do !
			DataTable dataTable = DataSet.Tables["ContactPoint"];
			// Rows.Remove drops the row outright instead of marking it Deleted, so nothing is left
			// pending for a row that was never saved.
			dataTable.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// The row is added to the table before the child opens, so it appears in the grid at once
		/// and the child edits it in place; it starts Active with type CTYPE_Other.
		/// </summary>
		private void HandleAddContactPoint()
		{
			try
			{
				DataTable dataTable = DataSet.Tables["ContactPoint"];
				DataRow newDataRow = dataTable.NewRow();
				// Must happen before the child is shown, because the cancel callback removes the
				// row from this table and would fail if it had never been added.
				dataTable.Rows.Add(newDataRow);
				ContactPointDR contactPointDR = new ContactPointDR(newDataRow);
				contactPointDR.Active = true;
				contactPointDR.Type = enumContactPointType.CTYPE_Other;
				ContactPointEdit childForm = new ContactPointEdit();
				childForm.DataRow = newDataRow;
				childForm.MdiParent = MdiParent;
				childForm.CancelHandler = new Callback(CancelAddCallbackContactPoint);
				childForm.AcceptHandler = new Callback(AcceptCallbackContactPoint);
				childForm.Show();
			}
			catch (Exception ex)
			{
				// Failures here go to the status strip rather than to a dialog.
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Hands the highlighted row itself to the child, so its edits land directly in this form's
		/// DataSet; no cancel handler is set because there is no placeholder row to undo.
		/// </summary>
		private void HandleEditContactPoint()
		{
			try
			{
				DataRow contactPointDataRow = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();
				ContactPointEdit childForm = new ContactPointEdit();
				childForm.DataRow = contactPointDataRow;
				childForm.MdiParent = MdiParent;
				childForm.AcceptHandler = new Callback(AcceptCallbackContactPoint);
				childForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Asks the service whether any other row references this contact point's Oid; a null or
		/// empty answer means it is unused. When unused, the entity's references to it are cleared
		/// first and the row is then deleted; otherwise a message is shown and the row is kept.
		/// </summary>
		private void HandleDeleteContactPoint()
		{
			try
			{
				DataRow contactPointDataRow = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();
				ContactPointDR contactPointDR = new ContactPointDR(contactPointDataRow);
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				string rowsUsingTable = dms.CheckForeignKeyUsage("ContactPoint", contactPointDR.Oid);
				if (String.IsNullOrEmpty(rowsUsingTable))
				{
					// no row is using this so ok remove all references and then delete the row.
					removeAllContactPointReferences(contactPointDR);
					// DataRow.Delete removes a row that is still Added outright and marks an
					// existing row Deleted.
					contactPointDataRow.Delete();
				}
				else
				{
					MessageBox.Show("This contact point has previously been used so cannot be deleted. You can instead set the contact point to inactive.");
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Compares each of the entity's eight contact point fields with the Oid and resets the
		/// matches to 0. Example: Email and Fax both 42, deleting 42 sets both to 0 and leaves the
		/// other six untouched.
		/// </summary>
		private void removeAllContactPointReferences(ContactPointDR contactPointDR)
		{
			int contactPointOid = contactPointDR.Oid;
			EntityDR entityDR = new EntityDR(DataSet);
			if (entityDR.ActualAddressContactPoint == contactPointOid)
				entityDR.ActualAddressContactPoint = 0;
			if (entityDR.EmailContactPoint == contactPointOid)
				entityDR.EmailContactPoint = 0;
			if (entityDR.FaxContactPoint == contactPointOid)
				entityDR.FaxContactPoint = 0;
			if (entityDR.HomePhoneContactPoint == contactPointOid)
				entityDR.HomePhoneContactPoint = 0;
			if (entityDR.MobilePhoneContactPoint == contactPointOid)
				entityDR.MobilePhoneContactPoint = 0;
			if (entityDR.PostalAddressContactPoint == contactPointOid)
				entityDR.PostalAddressContactPoint = 0;
			if (entityDR.WorkPhoneContactPoint == contactPointOid)
				entityDR.WorkPhoneContactPoint = 0;
			if (entityDR.PreferredTransportContactPoint == contactPointOid)
				entityDR.PreferredTransportContactPoint = 0;
		}

		#region - EntityXPerson -------------------------------------------------------------------
		/// <summary>
		/// Event-signature wrappers that forward to the Handle methods below.
		/// </summary>
		private void HandleAddEventEntityXPerson(object sender, EventArgs e)
		{
			HandleAddEntityXPerson();
		}

		private void HandleEditEventEntityXPerson(object sender, EventArgs e)
		{
			HandleEditEntityXPerson();
		}

		private void HandleDeleteEventEntityXPerson(object sender, EventArgs e)
		{
			HandleDeleteEntityXPerson();
		}

		/// <summary>
		/// Runs after the person-link child accepts. It fills the display-only Name and TypeString
		/// columns, then flags the link row whose Person equals the entity's PrimaryContact.
		/// </summary>
		private void AcceptCallbackEntityXPerson(object objRow)
		{
			if (IsDisposed)
				return;
			DataRow entityXPersonDataRow = objRow as DataRow;
			EntityXPersonDR entityXPersonDR = new EntityXPersonDR(entityXPersonDataRow);
			CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Builds the name with coalesce, so null parts become empty: GivenName Ann, no middle
			// name, FamilyName Lee gives "Ann  Lee" with two spaces.
			DataSet nameDataSet = dms.GetDataSetFromSql(
				@"Select 
							coalesce(GivenName,'') +' '+ coalesce(MiddleNames,'') +' '+ coalesce(FamilyName,'') as Name
							FROM Person 
							WHERE Oid = " + entityXPersonDR.Person);
			// With no matching Person row, Name keeps its previous value.
			if (nameDataSet.Tables[0].Rows.Count > 0)
				entityXPersonDataRow["Name"] = nameDataSet.Tables[0].Rows[0]["Name"];
			entityXPersonDataRow["TypeString"] = entityXPersonDR.Type.ToString();

			EntityDR entityDR = new EntityDR(DataSet);
			// Only the first matching row gets 1; rows that do not match keep whatever
			// PrimaryContact value they already had.
			foreach (DataRow row in DataSet.Tables["EntityXPerson"].Rows)
			{
				if (HelperObject.ObjectToInt(row["Person"]) == entityDR.PrimaryContact)
				{
					row["PrimaryContact"] = 1;
					break;
				}
			}
		}

		/// <summary>
		/// The accepted row belongs to a separate person DataSet loaded by
		/// button_EditSelectedPerson_Click, so the local link row is found by its Person value and
		/// its Name is rebuilt from the three name parts. Only the first match is updated, and it
		/// is then scrolled into view and selected.
		/// </summary>
		private void AcceptCallbackPerson(object objRow)
		{
			if (IsDisposed)
				return;
			DataRow personDataRow = objRow as DataRow;
			PersonDR personDR = new PersonDR(personDataRow);
			dataGridViewBase_EntityXPerson.Refresh();
			// this is slightly different from normal Accept Callbacks since it is another DataRow which has changed and not this datarow
			foreach (DataGridViewRow gridRow in dataGridViewBase_EntityXPerson.Rows)
			{
				DataRowView dataRowView = (DataRowView)gridRow.DataBoundItem;
				DataView dataView = dataRowView.DataView;
				if (HelperObject.ObjectToInt(dataRowView.Row["Person"]) == personDR.Oid)
				{
					dataRowView.Row["Name"] = personDR.GivenName + " " + personDR.MiddleNames + " " + personDR.FamilyName;
					// Scrolls only when the row is off screen, so a visible row does not jump to
					// the top.
					if (gridRow.Displayed == false)
						dataGridViewBase_EntityXPerson.FirstDisplayedScrollingRowIndex = gridRow.Index;
					dataGridViewBase_EntityXPerson.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					gridRow.Cells[0].Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// Same placeholder removal as for contact points, here for the EntityXPerson table.
		/// </summary>
		private void CancelAddCallbackEntityXPerson(object objRow)
		{
			if (IsDisposed)
				return;								// form has been closed nothing we can do !
			DataTable dataTable = DataSet.Tables["EntityXPerson"];
			dataTable.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Uses the same placeholder pattern as contact points: the link row is added first and
		/// removed again by the cancel callback.
		/// </summary>
		private void HandleAddEntityXPerson()
		{
			try
			{
				DataTable dataTable = DataSet.Tables["EntityXPerson"];
				DataRow newDataRow = dataTable.NewRow();
				dataTable.Rows.Add(newDataRow);
				EntityXPersonDR entityXPersonDR = new EntityXPersonDR(newDataRow);
				EntityXPersonEdit childForm = new EntityXPersonEdit();
				childForm.DataRow = newDataRow;
				childForm.MdiParent = MdiParent;
				childForm.CancelHandler = new Callback(CancelAddCallbackEntityXPerson);
				childForm.AcceptHandler = new Callback(AcceptCallbackEntityXPerson);
				childForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Passes the live row, so the child's edits go straight into this form's EntityXPerson
		/// table.
		/// </summary>
		private void HandleEditEntityXPerson()
		{
			try
			{
				DataRow entityXPersonDataRow = dataGridViewBase_EntityXPerson.GetHighlightedDataRowFromDataGridView();
				EntityXPersonEdit childForm = new EntityXPersonEdit();
				childForm.DataRow = entityXPersonDataRow;
				childForm.MdiParent = MdiParent;
				childForm.AcceptHandler = new Callback(AcceptCallbackEntityXPerson);
				childForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Only marks the local link row; unlike contact points, no usage check is made with the
		/// service.
		/// </summary>
		private void HandleDeleteEntityXPerson()
		{
			try
			{
				DataRow entityXPersonDataRow = dataGridViewBase_EntityXPerson.GetHighlightedDataRowFromDataGridView();
				entityXPersonDataRow.Delete();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Loads the full person DataSet for the highlighted link's Person Oid and opens PersonEdit
		/// on it. AcceptCallbackPerson then copies the changed name back into this grid.
		/// </summary>
		private void button_EditSelectedPerson_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow entityXPersonDataRow = dataGridViewBase_EntityXPerson.GetHighlightedDataRowFromDataGridView();
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = dms.GetPersonDataSet(HelperObject.ObjectToInt(entityXPersonDataRow["Person"]), true);
				PersonEdit childForm = new PersonEdit();
				childForm.DataSet = dataSet;
				childForm.MdiParent = MdiParent;
				childForm.AcceptHandler = new Callback(AcceptCallbackPerson);
				childForm.Show();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Clears PrimaryContact on every link row, sets 1 on the highlighted one and stores its
		/// Person on the entity. Example: highlighted Person 17 gives all rows 0, that row 1, and
		/// entity PrimaryContact 17.
		/// </summary>
		private void button_SetPrimaryContact_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow entityXPersonDataRow = dataGridViewBase_EntityXPerson.GetHighlightedDataRowFromDataGridView();
				foreach (DataRow row in DataSet.Tables["EntityXPerson"].Rows)
				{
					row["PrimaryContact"] = 0;
				}
				entityXPersonDataRow["PrimaryContact"] = 1;

				// The first Entity row is taken as the entity being edited; an empty table throws,
				// and that is shown by DisplayException.
				DataRow entityDataRow = DataSet.Tables["Entity"].Rows[0];
				EntityDR entityDR = new EntityDR(entityDataRow);
				entityDR.PrimaryContact = HelperObject.ObjectToInt(entityXPersonDataRow["Person"]);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}
		#endregion
		#region + BankAccount
		private void HandleEditEventBankAccount(object sender, EventArgs e)
		{
			HandleEditBankAccount();
		}

		private void HandleDeleteEventBankAccount(object sender, EventArgs e)
		{
			HandleDeleteBankAccount();
		}

		/// <summary>
		/// Writes a new bank account through the service immediately, not through this form's
		/// DataSet. It needs a saved entity (Oid 0 is rejected). It fills the account from the text
		/// boxes, defaults an empty account name to the entity description and a zero currency to
		/// the database default, validates it, saves it, and then copies the returned row into the
		/// local BankAccount table.
		/// </summary>
		private void button_AddBankAccount_Click(object sender, EventArgs e)
		{
			try
			{
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				EntityDR entityDR = new EntityDR(DataSet);
				if (entityDR.Oid == 0)
					throw new Exception("The new entity MUST be saved befor bank account details are added");
				DataSet onlyBankAccountDataSet = BankAccountDR.ConstructDataSet();
				BankAccountDR bankAccountDR = new BankAccountDR(onlyBankAccountDataSet);
				bankAccountDR.Entity = entityDR.Oid;
				bankAccountDR.AccountName = nameEdit_AccountName.Text;
				bankAccountDR.AccountNo = nameEdit_AccountNo.Text;
				bankAccountDR.BankName = nameEdit_BankName.Text;
				bankAccountDR.BankNo = nameEdit_BankNo.Text;
				bankAccountDR.BranchName = nameEdit_BranchName.Text;
				bankAccountDR.BranchNo = nameEdit_BranchNo.Text;
				bankAccountDR.SuffixNo = nameEdit_SuffixNo.Text;
				bankAccountDR.Currency = currencyLookUp1.IntValue;
				if (bankAccountDR.AccountName == "")
					bankAccountDR.AccountName = entityDR.Description;
				if (bankAccountDR.Currency == 0)
				{
					DatabaseManagerDR databaseManagerDR = dms.GetDatabaseManagerDR();
					bankAccountDR.Currency = databaseManagerDR.DefaultCurrency;
				}
				string reason = "";
				// IsValid fills reason with the explanation, which becomes the status strip
				// message.
				if (!bankAccountDR.IsValid(ref reason))
				{
					throw new Exception(reason);
				}
				// The DataSet returned by the service replaces the local one, so the grid row gets
				// the values as saved, not as typed.
				onlyBankAccountDataSet = dms.SetBankAccountDataSet(onlyBankAccountDataSet);
				bankAccountDR = new BankAccountDR(onlyBankAccountDataSet);
				// if child uses a  currency then go and get it so codes can be displayed.
				if (bankAccountDR.Currency != 0)
				{
					DataSet currencyDataSet = dms.GetDataSetFromSql("Select * from Currency where Oid = " + bankAccountDR.Currency);
					CurrencyDR currencyDR = new CurrencyDR(currencyDataSet);
					// CurrencyCode is not one of the saved columns; it is added to the returned
					// table so the currency code can show in the grid next to the account.
					VeldazoDR.AddColumnToTable(bankAccountDR.Row.Table, "CurrencyCode", typeof(string));
					bankAccountDR.Row["CurrencyCode"] = currencyDR.Code;
				}
				DataTable bankAccountTable = DataSet.Tables["BankAccount"];
				DataRow newDataRow = bankAccountTable.NewRow();
				bankAccountTable.Rows.Add(newDataRow);
				// Copies the fields into the new row that has just been added to this form's
				// BankAccount table.
				VeldazoDR.CopyFromOneRowToAnotherRow(bankAccountDR.Row, newDataRow);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Acts only when the child left the first row Modified; because HandleEditBankAccount
		/// calls AcceptChanges on its copy, an edit that changes nothing leaves the row Unchanged
		/// and no update happens. The grid row with the same Oid then gets every column of the
		/// returned table, matched by name, and is selected.
		/// </summary>
		private void AcceptCallbackBankAccount(object objDataSet)
		{
			if (IsDisposed)
				return;								// form has been closed nothing we can do !
			DataSet dataSet = (objDataSet as DataSet);
			if (dataSet.Tables["BankAccount"].Rows[0].RowState == DataRowState.Modified)
			{
				DataRow updatedDataRow = dataSet.Tables["BankAccount"].Rows[0];
				foreach (DataGridViewRow gridRow in dataGridViewBase_BankAccount.Rows)
				{
					DataRowView dataRowView = (DataRowView)gridRow.DataBoundItem;
					DataView dataView = dataRowView.DataView;
					// The direct (int) casts need both Oid values to be boxed ints; a DBNull here
					// throws.
					if ((int)dataRowView.Row["Oid"] == (int)updatedDataRow["Oid"])
					{
						// Every column of the child's table must also exist in the grid's table,
						// or the name indexer throws.
						foreach (DataColumn dataColumn in dataSet.Tables["BankAccount"].Columns)
						{
							dataRowView.Row[dataColumn.ColumnName] = updatedDataRow[dataColumn.ColumnName];
						}
						if (gridRow.Displayed == false)
							dataGridViewBase_BankAccount.FirstDisplayedScrollingRowIndex = gridRow.Index;
						dataGridViewBase_BankAccount.CurrentCell = gridRow.Cells[0];
						gridRow.Selected = true;
						gridRow.Cells[0].Selected = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sends the child a detached copy of the highlighted row, in a one-table DataSet built
		/// from BankAccountDR.DBColumnDefinitions, and not the live row.
		/// </summary>
		private void HandleEditBankAccount()
		{
			try
			{
				DataRow bankAccountDataRow = dataGridViewBase_BankAccount.GetHighlightedDataRowFromDataGridView();
				// want to pass just columns for just BankAccount to keep things simple.
				DataSet bankAccountDataSet = new DataSet();
				DataTable bankAccountTable = new DataTable("BankAccount");
				VeldazoDR.AddColumnsToTable(bankAccountTable, BankAccountDR.DBColumnDefinitions);
				bankAccountDataSet.Tables.Add(bankAccountTable);
				DataRow dataRow = bankAccountTable.NewRow();			// copy datarow so it is a new
				bankAccountTable.Rows.Add(dataRow);
				// had to do this since changing rows causes the EditProduct window to treat it as a DELETE and duplicate rows.
				foreach (DataColumn dataColumn in bankAccountTable.Columns)
				{
					dataRow[dataColumn.ColumnName] = bankAccountDataRow[dataColumn.ColumnName];
				}
				// Marks the copied row Unchanged, so the child's edits show up as Modified, which
				// is the state AcceptCallbackBankAccount tests for.
				bankAccountDataSet.AcceptChanges();
				BankAccountEdit childForm = new BankAccountEdit();
				childForm.DataSet = bankAccountDataSet;
				childForm.MdiParent = MdiParent;
				childForm.AcceptHandler = new Callback(AcceptCallbackBankAccount);
				childForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Deletes on the server first. Only if that succeeds is the local row removed outright
		/// with Rows.Remove, so no pending delete stays in this DataSet; if the service throws, the
		/// row stays in the grid.
		/// </summary>
		private void HandleDeleteBankAccount()
		{
			try
			{
				DataRow bankAccountDataRow = dataGridViewBase_BankAccount.GetHighlightedDataRowFromDataGridView();
				BankAccountDR bankAccountDR = new BankAccountDR(bankAccountDataRow);
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				dms.DeleteBankAccount(bankAccountDR.Oid);
				DataTable bankAccountTable = bankAccountDataRow.Table;
				bankAccountTable.Rows.Remove(bankAccountDataRow);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		#endregion


		#region - CommunicationXStaffXLetterMaster ------------------------------------------------
		private void HandleAddEventMemoCommunication(object sender, EventArgs e)
		{
			HandleAddMemoCommunication();
		}

		private void HandleEditEventCommunication(object sender, EventArgs e)
		{
			HandleEditCommunication();
		}

		private void HandleDeleteEventCommunication(object sender, EventArgs e)
		{
			HandleDeleteCommunication();
		}

		/// <summary>
		/// Pulls a communication saved by a child form back into the local Communication table. It
		/// queries that communication, joined to type, staff and entity, for this entity; updates
		/// the local row with the same Oid or adds a new one; commits the table; and selects the
		/// row in the grid.
		/// </summary>
		private void AcceptCallbackCommunication(object objRow)
		{
			if (IsDisposed)
				return;
			try
			{
				DataRow dataRow = objRow as DataRow;
				// since the CommPropDR doesn't get sent back we need to get it back from the datagridview to see whether this existed before or not.
				EntityDR entityDR = new EntityDR(DataSet.Tables["Entity"].Rows[0]);

				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The inner joins return nothing when the communication is not linked to this
				// entity through CommunicationEntityTransport; Rows[0] then throws and the empty
				// catch ends the refresh. The left join to Staff keeps communications that have no
				// staff, with a null StaffDescription.
				DataSet commPropLettstaffXEntSet = dms.GetDataSetFromSql(
					@" Select C.Oid as Oid,
						CT.Description As TypeDescription, C.Description, S.Description as StaffDescription,
							C.EnteredDateTime, C.DeleteDate, C.Active, CT.Oid as CommunicationType
						from dbo.[Communication] C 
						inner join CommunicationEntityTransport CET on C.Oid = CET.Communication
						inner join CommunicationType CT on C.CommunicationType = CT.Oid
						left Outer join Staff S on C.Staff = S.Oid
						inner join Entity E on CET.Entity = E.oid 
						where C.OID is not null AND e.oid = " + entityDR.Oid + " And c.Oid = " + HelperObject.ObjectToInt(dataRow["Oid"]));
				if (commPropLettstaffXEntSet != null)
				{
					DataRow combinedRow = commPropLettstaffXEntSet.Tables[0].Rows[0];
					// now find out if this row has already been added to the datagrid view or whether it is a new one.
					DataRow existingDataRow = null;
					foreach (DataRow wantedDataRow in DataSet.Tables["Communication"].Rows)
					{
						if ((int)combinedRow["Oid"] == (int)wantedDataRow["Oid"])
						{
							existingDataRow = wantedDataRow;
							break;
						}
					}
					if (existingDataRow == null)
					{
						existingDataRow = DataSet.Tables["Communication"].NewRow();
						DataSet.Tables["Communication"].Rows.Add(existingDataRow);
					}
					// Copied by position, so the query's column order (Oid, TypeDescription,
					// Description, StaffDescription, EnteredDateTime, DeleteDate, Active,
					// CommunicationType) must match the first eight columns of the local
					// Communication table.
					existingDataRow[0] = combinedRow[0];		// can't use Oid directly here since mistakenly Oid's for Entity are also 0 ie not set.
					existingDataRow[1] = combinedRow[1];
					existingDataRow[2] = combinedRow[2];
					existingDataRow[3] = combinedRow[3];
					existingDataRow[4] = combinedRow[4];
					existingDataRow[5] = combinedRow[5];
					existingDataRow[6] = combinedRow[6];
					existingDataRow[7] = combinedRow[7];
					// AcceptChanges commits every pending change in the Communication table, not
					// only this row, so the refreshed row does not appear as an edit.
					DataSet.Tables["Communication"].AcceptChanges();
					// this is slightly different from normal Accept Callbacks since it is another DataRow which has changed and not this datarow
					foreach (DataGridViewRow gridRow in dataGridViewBase_Communication.Rows)
					{
						DataRowView dataRowView = (DataRowView)gridRow.DataBoundItem;
						DataView dataView = dataRowView.DataView;
						if (dataRowView.Row == existingDataRow)
						{
							if (gridRow.Displayed == false)
								dataGridViewBase_Communication.FirstDisplayedScrollingRowIndex = gridRow.Index;
							dataGridViewBase_Communication.CurrentCell = gridRow.Cells[0];
							gridRow.Selected = true;
							gridRow.Cells[0].Selected = true;
							break;
						}
					}
				}
			}
			catch
			{
				// no further action necessary
			}
		}

		/// <summary>
		/// Detaches the given row from the Communication table without leaving a pending delete.
		/// </summary>
		private void CancelAddCallbackCommunication(object objRow)
		{
			if (IsDisposed)
				return;								// form has been closed nothing we can do !
			DataTable dataTable = DataSet.Tables["Communication"];
			dataTable.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Gathers this form's DataSet, the primary contact's person DataSet (null when
		/// PrimaryContact is 0) and the current staff member's DataSet, and combines them into one
		/// communication DataSet for the memo form. Once the memo is accepted,
		/// AcceptCallbackCommunication brings the saved communication into the grid.
		/// </summary>
		private void HandleAddMemoCommunication()
		{
			try
			{

				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				CommunicationManagerDR communicationManagerDR = dms.GetCommunicationManagerDR();
				// now the existing datasets ie account, contactpoint, entity etc can actually be softcopied across to the CommunicationProperites window since they are the same.
				DataSet existingEntityEntityContactPointDataSet = DataSet;
				EntityDR entityDR = new EntityDR(existingEntityEntityContactPointDataSet);
				DataSet primaryContactDataSet = null;
				if (entityDR.PrimaryContact != 0)
				{
					primaryContactDataSet = dms.GetPersonDataSet(entityDR.PrimaryContact, true);
				}

				DataSet staffDataSet = dms.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false);

				DataSet commPropDataSet =	CommunicationDR.ConstructDataSet(	communicationManagerDR,
					existingEntityEntityContactPointDataSet,
					primaryContactDataSet,
					staffDataSet);

				MemoEditForm childForm = new MemoEditForm();
				childForm.DataSet = commPropDataSet;
				childForm.MdiParent = MdiParent;
				childForm.MaximiseHeight = true;
				childForm.AcceptHandler = new Callback(AcceptCallbackCommunication);
				childForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// The grid row holds only the joined display columns, so the full communication DataSet is
		/// fetched by Oid before the edit form is opened.
		/// </summary>
		private void HandleEditCommunication()
		{
			try
			{
				DataRow dataRow = dataGridViewBase_Communication.GetHighlightedDataRowFromDataGridView();
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = dms.GetCommunicationDataSet(false, HelperObject.ObjectToInt(dataRow["Oid"]));
				CommunicationBrowse.CallEditBasedOnDataSet(dataSet, MdiParent, null, null);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Deletes on the server, then deletes and commits locally, so the row disappears from the
		/// table without staying as a Deleted row.
		/// </summary>
		private void HandleDeleteCommunication()
		{
			try
			{
				DataRow dataRow = dataGridViewBase_Communication.GetHighlightedDataRowFromDataGridView();
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				dms.DeleteCommunication(HelperObject.ObjectToInt(dataRow["Oid"]));
				dataRow.Delete();
				DataSet.Tables["Communication"].AcceptChanges();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Needs a chosen letter master and a saved entity; the Oid &lt; 1 test rejects 0 as well
		/// as negatives. The service creates the communication before the edit form opens, so it
		/// exists on the server even if the form is later closed without accepting.
		/// </summary>
		private void button_CreateLetter_Click(object sender, EventArgs e)
		{
			try
			{
				if (letterMasterLookup_LetterMaster.IntValue == 0)
					throw new Exception("Letter Master must be entered");
				EntityDR entityDR = new EntityDR(DataSet.Tables["Entity"].Rows[0]);
				if (entityDR.Oid < 1)
					throw new Exception("Entity must be saved first before creating a new letter");

				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				int communicationOid = dms.CreateCommunicationFromLetterMaster(letterMasterLookup_LetterMaster.IntValue, null, 0, entityDR.Oid, 0, 0, 0, null, default(enumCommunicationTransportMethod));
				DataSet commDataSet = dms.GetCommunicationDataSet(true, communicationOid);
				CommunicationEdit childForm = new CommunicationEdit();
				childForm.DataSet = commDataSet;
				childForm.MdiParent = MdiParent;
				childForm.AcceptHandler = new Callback(AcceptCallbackCommunication);
				childForm.Show();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Builds a RowFilter for the Communication view: each space-separated word of the keyword
		/// becomes a Description LIKE clause, all joined with AND, and a nonzero type adds an
		/// equality test. Example: "rent march" with type 3 gives " Description like '%rent%' AND
		/// Description like '%march%' AND  CommunicationType = 3". Empty inputs give an empty
		/// filter, which shows every row.
		/// </summary>
		private void button_CommunicationSearch_Click(object sender, EventArgs e)
		{
			try
			{
				string filter = "";
				if (nameEdit_CommunicationKeyword.Text.Length > 0)
				{
					string sqlSafeKeyword = HelperString.SqlSafe(nameEdit_CommunicationKeyword.Text);
					for (int split = 0; split < HelperString.FieldCount(sqlSafeKeyword, ' '); split++)
					{
						string subKeyword = HelperString.Field(sqlSafeKeyword, split, ' ');
						if (filter.Length > 0)
							filter += " AND ";
						filter += @" Description like '%" + subKeyword + "%'";
					}
				}
				if (communicationTypeLookup_CommunicationType.IntValue != 0)
				{
					if (filter.Length > 0)
						filter += " AND ";
					filter += " CommunicationType = " + communicationTypeLookup_CommunicationType.IntValue;
				}
				DataSet.Tables["Communication"].DefaultView.RowFilter = filter;
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}
		#endregion
		#region - EntityGroups ----------------------------------------------------------------
		/// <summary>
		/// Adds a link between the entity and the chosen group, filling the display columns from
		/// the group record, then resets the lookup to 0. A missing group makes Rows[0] throw
		/// before the new row is added to the table.
		/// </summary>
		private void button_AddEntityGroupToEntity_Click(object sender, EventArgs e)
		{
			try
			{
				int eegXEOid = entityGroupLookup_EntityGroup.IntValue;
				if (eegXEOid < 1)
					throw new Exception("Entity Group must be entered");
				// A new DataView shows only current rows by default, so a group removed from this
				// entity can be added again, while one still linked is rejected.
				using (DataView dataView = new DataView(DataSet.Tables["EntityGroupEntityGroups_EntityEntities"]))
				{
					dataView.RowFilter = "EntityGroups = " + eegXEOid;
					if (dataView.Count > 0)
						throw new Exception("Entity is already a member of the selected Entity Group");
				}
				CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet eegDataSet = dms.GetDataSetFromSql(
					@"SELECT Code, Description, Active
					FROM EntityGroup Where Oid = " + eegXEOid);
				DataTable dataTable = DataSet.Tables["EntityGroupEntityGroups_EntityEntities"];
				DataRow newDataRow = dataTable.NewRow();
				EntityDR entityDR = new EntityDR(DataSet.Tables["Entity"].Rows[0]);
				newDataRow["Entities"] = entityDR.Oid;
				newDataRow["EntityGroups"] = eegXEOid;
				newDataRow["EntityGroupCode"] = eegDataSet.Tables[0].Rows[0]["Code"];
				newDataRow["EntityGroupDescription"] = eegDataSet.Tables[0].Rows[0]["Description"];
				newDataRow["EntityGroupActive"] = eegDataSet.Tables[0].Rows[0]["Active"];
				dataTable.Rows.Add(newDataRow);
				entityGroupLookup_EntityGroup.IntValue = 0;
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Delete marks the link Deleted, or drops it entirely if it was added and not yet saved.
		/// </summary>
		private void button_RemoveSelectedEntityGroup_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow entityGroupDataRow = dataGridViewBase_EntityGroup.GetHighlightedDataRowFromDataGridView();
				entityGroupDataRow.Delete();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}
		#endregion

		#region - Entity with Persons ----------------------------------------------------------------
		/// <summary>
		/// The four Add buttons differ only in the person type they pass to CreateEntityXPerson.
		/// </summary>
		private void button_AddAlias_Click(object sender, EventArgs e)
		{
			try
			{
				CreateEntityXPerson(enumPersonType.ALIAS);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_AddDirector_Click(object sender, EventArgs e)
		{
			try
			{
				CreateEntityXPerson(enumPersonType.DIRECTOR);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_AddTrustee_Click(object sender, EventArgs e)
		{
			try
			{
				CreateEntityXPerson(enumPersonType.TRUSTEE);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_AddIndividual_Click(object sender, EventArgs e)
		{
			try
			{
				CreateEntityXPerson(enumPersonType.ENTITY);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Checks the names, builds a new person DataSet (Person plus ContactPoint tables) from the
		/// quick-entry fields, saves it through the service, then links the returned person to this
		/// entity. Example: both names empty gives "Given Name must be entered" joined by
		/// HelperString.AddWithComma with " Family Name must be entered".
		/// </summary>
		private void CreateEntityXPerson(enumPersonType type)
		{
			EntityDR entityDR = new EntityDR(DataSet.Tables["Entity"].Rows[0]);
			string errorDescriptions = "";
			if (nameEdit_QuickGivenName.Text.Length == 0)
				errorDescriptions = "Given Name must be entered";
			if (nameEdit_QuickFamilyName.Text.Length == 0)
				errorDescriptions = HelperString.AddWithComma(errorDescriptions, " Family Name must be entered");
			if (errorDescriptions.Length > 0)
				throw new Exception(errorDescriptions);
			DataSet personDataSet = new DataSet();
			DataTable personTable = new DataTable("Person");
			VeldazoDR.AddColumnsToTable(personTable, PersonDR.DBColumnDefinitions);
			personDataSet.Tables.Add(personTable);
			DataRow personDataRow = personTable.NewRow();
			personTable.Rows.Add(personDataRow);
			DataTable contactPointTable = new DataTable("ContactPoint");
			VeldazoDR.AddColumnsToTable(contactPointTable, ContactPointDR.DBColumnDefinitions);
			personDataSet.Tables.Add(contactPointTable);
			PersonDR personDR = new PersonDR(personDataRow);
			personDR.Title = nameEdit_QuickTitle.Text;
			personDR.Active = true;
			personDR.GivenName = nameEdit_QuickGivenName.Text;
			personDR.MiddleNames = nameEdit_QuickMiddleNames.Text;
			personDR.FamilyName = nameEdit_QuickFamilyName.Text;
			personDR.Salutation = nameEdit_QuickSalutation.Text;
			personDR.Position = nameEdit_QuickPosition.Text;
			personDR.BirthDate = dateEdit_QuickBirthDate.DateTimeValue;
			// An empty combo selection gives a null SelectedValue, and unboxing null to the enum
			// throws; the calling button handler then shows the error.
			personDR.Gender = (enumGender) baseCombo_QuickGender.SelectedValue;
			personDR.AddressStatus = (enumAddressStatus)baseCombo_QuickAddressStatus.SelectedValue;
			personDR.MaritalStatus = (enumMaritalStatus)baseCombo_QuickMaritalStatus.SelectedValue;
			string description = personDR.GivenName + " " + personDR.FamilyName;
			// One contact point is made for each non-empty email, fax or phone field; all of them
			// use the quick country lookup.
			if (generalTextEdit_QuickHomeEmail.Text.Length > 0)
				FillContactPoint(description + " - Email", generalTextEdit_QuickHomeEmail.Text, enumContactPointType.CTYPE_HomeEmail, personDataSet);
			if (nameEdit_QuickWorkFax.Text.Length > 0)
				FillContactPoint(description + " - Fax", nameEdit_QuickWorkFax.Text, enumContactPointType.CTYPE_FaxOther, personDataSet);
			if (nameEdit_QuickHomePhone.Text.Length > 0)
				FillContactPoint(description + " - Home Phone", nameEdit_QuickHomePhone.Text, enumContactPointType.CTYPE_Other, personDataSet);
			if (nameEdit_QuickMobilePhone.Text.Length > 0)
				FillContactPoint(description + " - Mobile Phone", nameEdit_QuickMobilePhone.Text, enumContactPointType.CTYPE_Other, personDataSet);
			if (nameEdit_QuickWorkPhone.Text.Length > 0)
				FillContactPoint(description + " - Work Phone", nameEdit_QuickWorkPhone.Text, enumContactPointType.CTYPE_Other, personDataSet);
			// must save before committing
			CommonService dms = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The link row needs the person's Oid as returned by the service, so the save has to
			// come before the link is built.
			DataSet commitedPersonDataSet = dms.SetPersonDataSet(personDataSet);

			personDataSet = commitedPersonDataSet;
			personDR = new PersonDR(personDataSet.Tables["Person"].Rows[0]);
			EntityXPersonDR entityXPersonDR = new EntityXPersonDR(DataSet.Tables["EntityXPerson"].NewRow());
			EntityDR entityDR2 = new EntityDR(DataSet.Tables["Entity"].Rows[0]);
			entityXPersonDR.Entity = entityDR2.Oid;					// means ONLY a priamry key is set
			entityXPersonDR.Person = personDR.Oid;
			entityXPersonDR.Type = type;
			entityXPersonDR.Name = personDR.GivenName + " " + personDR.MiddleNames + " " + personDR.FamilyName;
			entityXPersonDR.Row["TypeString"] = type.ToString();
			// The quick fields are cleared only after the save succeeds, so a failed save leaves
			// them filled in for another try.
			nameEdit_QuickTitle.Text = "";
			nameEdit_QuickGivenName.Text = "";
			nameEdit_QuickMiddleNames.Text = "";
			nameEdit_QuickFamilyName.Text = "";
			nameEdit_QuickSalutation.Text = "";
			nameEdit_QuickPosition.Text = "";
			dateEdit_QuickBirthDate.DateTimeValue = DateTime.MinValue;
			baseCombo_QuickGender.SelectedValue = enumGender.NOT_SPECIFIED;
			baseCombo_QuickAddressStatus.SelectedValue = enumAddressStatus.NOT_SPECIFIED;
			baseCombo_QuickMaritalStatus.SelectedValue = enumMaritalStatus.NOT_SPECIFIED;
			generalTextEdit_QuickHomeEmail.Text = "";
			nameEdit_QuickHomePhone.Text = "";
			nameEdit_QuickMobilePhone.Text = "";
			nameEdit_QuickWorkFax.Text = "";
			nameEdit_QuickWorkPhone.Text = "";
			countryLookup_QuickCountry.IntValue = 0;
			// NewRow does not attach the row, so the link appears in the table only here, already
			// complete; an exception earlier leaves no link row.
			DataSet.Tables["EntityXPerson"].Rows.Add(entityXPersonDR.Row);
		}

		/// <summary>
		/// Creates an Active contact point stamped with the current time and the quick country,
		/// adds it to the given DataSet's ContactPoint table and returns its wrapper.
		/// </summary>
		private ContactPointDR FillContactPoint(string description, string deliveryAddress, enumContactPointType type, DataSet dataSet)
		{
			DataTable dataTable = dataSet.Tables["ContactPoint"];
			ContactPointDR contactPointDR = new ContactPointDR(dataTable.NewRow());
			contactPointDR.Type = type;
			contactPointDR.Description = description;
			contactPointDR.DeliveryAddress = deliveryAddress;
			contactPointDR.Active = true;
			contactPointDR.EnteredDate = DateTime.Now;
			contactPointDR.Country = countryLookup_QuickCountry.IntValue;
			dataTable.Rows.Add(contactPointDR.Row);
			return contactPointDR;
		}
		#endregion

		#region - Entity Account -----------------------------------------------------------------
		/// <summary>
		/// Event-signature wrapper for editing the highlighted entity account.
		/// </summary>
		private void HandleEditEventEntityAccount(object sender, EventArgs e)
		{
			HandleEditEntityAccount();
		}
		/// <summary>
		/// Copies the accepted account row onto each AccountXEntity row whose Account matches its
		/// Oid and makes those rows visible. There is no break, so every matching link row is
		/// updated, not just the first.
		/// </summary>
		private void AcceptCallbackEntityAccount(object objDataSet)
		{
			if (IsDisposed)
				return;											// form has been closed nothing we can do !
			DataSet dataSet = (objDataSet as DataSet);
			AccountDR accountDR = new AccountDR(dataSet);
			foreach (DataRow row in DataSet.Tables["AccountXEntity"].Rows)
			{
				AccountXEntityDR accountXEntityDR = new AccountXEntityDR(row);
				if (accountXEntityDR.Account == accountDR.Oid)
				{
					VeldazoDR.CopyFromOneRowToAnotherRow(accountDR.Row, accountXEntityDR.Row);
					dataGridViewBase_EntityAccount.SetRowVisibleInDataGridView(row);
				}
			}
		}
		#endregion

	}
}
