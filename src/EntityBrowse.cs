/*
 * A search form for entities. Each filter control adds an AND condition to a WHERE clause, and
 * that clause is appended to the shared SELECT from GetBaseSelectSql. The common service runs the
 * query, and the result becomes the DataTable field bound to the grid, with a WarningMessage
 * column added on the client. The add and edit forms report back through AddCompleteCallback and
 * EditCompleteCallback, which call UpdateRowFromSelectQuery to re-run the base SELECT for one Oid
 * and refresh a single row in place. The remaining handlers act on the highlighted row: edit, view
 * summary, delete, set inactive, or print a label to the printer that GetPrinterName picks.
 */
using System;
using System.Data;
using System.Windows;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Veldazo
{
	public class EntityBrowse : BaseBrowseForm
	{
		#region Private Fields
		/// <summary>
		/// Holds the table last bound to the grid. Each search resets it to null and assigns it
		/// only when a search actually runs, so after a search with no criteria it stays null. The
		/// edit and delete handlers read rows from it directly.
		/// </summary>
		private DataTable DataTable;
		private System.ComponentModel.IContainer components;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelPhone;
		private System.Windows.Forms.Label labelStaff;
		private System.Windows.Forms.Label labelBranch;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.Label labelKeywords;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_Address;
		private NameEdit nameEdit_Phone;
		/// <summary>
		/// Limits the number of rows returned. A value of 0 becomes TOP 1000 in GetBaseSelectSql.
		/// Any value other than 0 also counts as a search criterion on its own.
		/// </summary>
		private IntegerEdit integerEdit_TopNumber;
		private BranchLookUp branchLookUp_Branch;
		private StaffLookup staffLookup_Staff;
		private BaseCombo baseCombo_MinimumCreditRating;
		private SwitchEdit switchEdit_Active;
		private SwitchEdit switchEdit_NoEntityGroup;
		private EntityGroupLookup entityGroupLookup_EntityGroup;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private Button button_PrintActualAddressLabel;
		private Button button_PrintPostalAddressLabel;
		private Button button_SetHighlightedEntityInactive;
		private Button button_TryKeywords;
		private System.Windows.Forms.Label label2;
		private PersonLookup personLookup1;
		private SwitchEdit switchEdit_Receivables;
		private SwitchEdit switchEdit_NoTradingAgreement;
		private ContactPointLookUp contactPointLookUp1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DataGridViewTextBoxColumn WarningMessage;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPhoneNumbers;
		private System.Windows.Forms.DataGridViewTextBoxColumn colActualAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn Email;
		private System.Windows.Forms.DataGridViewTextBoxColumn colInternalNotes;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBranch;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		public EntityBrowse()
		{
			InitializeComponent();
			// LoadDataSetAndAssignToGrid casts SelectedValue to enumCreditRatingSelection, so the
			// combo must be filled from that enum before the first search.
			baseCombo_MinimumCreditRating.InitialiseComboUsingEnum(typeof(enumCreditRatingSelection), enumCreditRatingSelection.NotSpecified);
		}
		# endregion Constructors

		# region Events

		/// <summary>
		/// Returns the SELECT DISTINCT TOP n column list and joins with no WHERE clause, so callers
		/// append their own. The full search and the single-row refresh both use it, which keeps
		/// their column names identical; UpdateRowFromSelectQuery copies values across by those
		/// names.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT distinct ";

			// Worked example: an empty box (0) gives " TOP 1000 " and 50 gives " TOP 50 ". The
			// single-row refresh gets the same TOP, which has no effect there because it filters
			// on one Oid.
			int limit = integerEdit_TopNumber.IntValue;

		    if (limit == 0)
		        limit = 1000;

            sql += $" TOP {limit} ";

			// Each address branch joins its parts with +, so a NULL part makes that whole branch
			// NULL. NULLIF against ' ' also drops a branch whose parts are all empty strings,
			// because SQL Server ignores trailing spaces when comparing, so '    ' equals ' '.
			// COALESCE then picks the entity's actual address, else its postal address, else the
			// primary person's actual address, else that person's postal address. Phone and Email
			// work the same way and show only the first non-empty number, tagged (W), (H) or (M).
			// The joins are outer, so an entity with no primary person is still returned. The CPE
			// and PCPE aliases are used by the contact point filter.
			sql += @" E.Oid, 
                        e.Code, 
                        E.Description, 
                        E.InternalNotes, 
                        B.Code as BranchCode, 
                        E.Active,
                        E.GoneNoAddress,
						COALESCE( 
								 NULLIF(CPAA.DeliveryAddress+ ' '+CPAA.Street+' '+CPAA.Suburb+' '+CPAA.City+' '+CPAA.PostCode,' ')
								 ,NULLIF(CPPA.DeliveryAddress+ ' '+CPPA.Street+' '+CPPA.Suburb+' '+CPPA.City+' '+CPPA.PostCode,' ')
								 ,NULLIF(PCPAA.DeliveryAddress+ ' '+PCPAA.Street+' '+PCPAA.Suburb+' '+PCPAA.City+' '+PCPAA.PostCode, ' ')
								 ,NULLIF(PCPPA.DeliveryAddress+ ' '+PCPPA.Street+' '+PCPPA.Suburb+' '+PCPPA.City+' '+PCPPA.PostCode, ' ')
						) as Address,
						
                        COALESCE(  
						    NULLIF(CPWH.DeliveryAddress+'(W) ','(W) ')
						    ,NULLIF(CPHP.DeliveryAddress+'(H) ','(H) ')
						    ,NULLIF(CPM.DeliveryAddress+'(M) ', '(M) ')
						    ,NULLIF(PCPWH.DeliveryAddress+'(W) ', '(W) ')
						    ,NULLIF(PCPHP.DeliveryAddress+'(H) ', '(H) ')
    						,NULLIF(PCPM.DeliveryAddress+'(M) ', '(M) ') 
                        )as Phone,
                       
                        COALESCE(  
                            NULLIF(CPE.DeliveryAddress+'(W) ','(W) ')
                            ,NULLIF(PCPE.DeliveryAddress+'(H) ','(H) ') 
                        ) as Email

						from Entity E left outer join Person P	on E.PrimaryContact = P.Oid
						Left Outer join Contactpoint CPAA	on E.ActualAddressContactPoint = CPAA.Oid --Actual Address, Postal Address
						Left Outer Join Contactpoint CPPA	on E.PostalAddressContactPoint = CPPA.Oid
						Left Outer Join Contactpoint PCPPA	on P.PostalAddressContactPoint = PCPPA.Oid
						Left Outer join Contactpoint PCPAA	on P.ActualAddressContactPoint = PCPAA.Oid
						Left Outer join Contactpoint CPWH	on E.WorkPhoneContactPoint = CPWH.Oid --Work Phone, HomePhone, Mobile
						Left Outer Join Contactpoint CPHP	on E.HomePhoneContactPoint = CPHP.Oid
						Left Outer Join Contactpoint CPM	on E.MobilePhoneContactPoint = CPM.Oid
						Left Outer Join Contactpoint PCPWH	on P.WorkPhoneContactPoint = PCPWH.Oid
						Left Outer join Contactpoint PCPHP	on P.HomePhoneContactPoint = PCPHP.Oid
						Left Outer Join Contactpoint PCPM	on P.MobilePhoneContactPoint = PCPM.Oid
                        Left Outer Join Contactpoint CPE	on E.EmailContactPoint = CPE.Oid
						Left Outer Join Contactpoint PCPE   on P.EmailContactPoint = PCPE.Oid
						Left Outer Join Branch B on E.Branch = B.Oid ";

			return sql;
		}


		/// <summary>
		/// Turns every filter control into an AND condition and queries only when at least one of
		/// them counts as a criterion. It then binds the result, fills WarningMessage and moves
		/// focus.
		/// </summary>
		public void LoadDataSetAndAssignToGrid()
		{
			Cursor = Cursors.WaitCursor;
			DataTable = null;

			// Tracks whether anything counts as a criterion. The Active switch never sets it, so
			// ticking Active alone leaves the grid empty instead of listing every active entity.
			bool HasWherePhrase = false;


			// This condition is always true. It exists so that every filter below can start with
			// AND.
			string where = " WHERE E.OID is not null ";

			if (switchEdit_Active.Checked)
				where += " AND E.Active = 1";

			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				// Prefix match on Code or SecondaryCode. For example, "AB" matches "ABC1" but not
				// "XAB".
				string code = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				where += $" AND (E.Code like '{code}%' or E.SecondaryCode like '{code}%') ";
				HasWherePhrase = true;
			}

			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				// Splits the keywords on spaces and adds one LIKE per word, so a row must contain
				// every word. For example, "SMITH ROAD" needs both "SMITH" and "ROAD" somewhere in
				// the joined text. Each coalesce keeps one NULL column from turning the whole
				// joined string NULL.
				string keywords = HelperString.SqlSafe(this.upperCaseEdit_Keywords.Text);
				// do AND logic
				for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
				{
					string fragment = HelperString.Field(keywords, i, ' ');
					where += $" AND coalesce(E.Code,'') +' '+ coalesce(E.SecondaryCode,'') +' '+ coalesce(E.Description,'') +' '+ coalesce(E.CompanyOrganisationName,'') +' '+ coalesce(E.TradingName,'') +' '+ coalesce(E.InternalNotes,'') like '%{fragment}%' ";
					HasWherePhrase = true;
				}
			}

		    // A non-zero top number alone makes the search run. HandleClear relies on this when it
		    // sets the value to 100.
		    if (integerEdit_TopNumber.IntValue != 0)
		        HasWherePhrase = true;

            // The comparison is <= on the enum's integer value. A selection therefore keeps every
            // entity whose CreditRating is numerically at or below it.
            enumCreditRatingSelection credit = (enumCreditRatingSelection)baseCombo_MinimumCreditRating.SelectedValue;
			if (credit != enumCreditRatingSelection.NotSpecified)
			{
				where += " AND E.CreditRating <= " + (int)credit;
				HasWherePhrase = true;
			}

			int branch = branchLookUp_Branch.IntValue;

			// A branch filter also keeps entities flagged NationalEntity = 1, matching the "Branch
			// and National Entities" label.
			if (branch > 0)
			{
				HasWherePhrase = true;
				where += $" AND ( E.Branch = {branch} OR NationalEntity = 1) ";
			}

			int staff = staffLookup_Staff.IntValue;

			if (staff > 0)
			{
				HasWherePhrase = true;
				where += $" AND ( E.Staff = {staff}) ";
			}

			// Keeps entities that have a row for the chosen group in the group link table.
			int group = entityGroupLookup_EntityGroup.IntValue;

			if (group > 0)
			{
				where += @" and exists(select N1.Oid from dbo.EntityGroupEntityGroups_EntityEntities N1 where ((E.OID = 
					N1.Entities) and (N1.EntityGroups = " + group + @"))) ";
				
				HasWherePhrase = true;
			}

			// Keeps entities with no rows at all in the group link table.
			if (switchEdit_NoEntityGroup.Checked)
			{
				where += @" and ((select count(N1.Oid) from dbo.EntityGroupEntityGroups_EntityEntities N1 where (E.OID = 
						N1.Entities))  = 0) ";
				HasWherePhrase = true;
			}

			int contactPointOid = contactPointLookUp1.IntValue;

			// Matches the chosen contact point against either the entity's own email (CPE) or its
			// primary person's email (PCPE). Both aliases come from the joins in GetBaseSelectSql.
			if (contactPointOid > 0)
			{
				HasWherePhrase = true;
				where += $" AND ( CPE.Oid = {contactPointOid} OR PCPE.Oid = {contactPointOid}) ";
			}

            // Unlike the grid's Phone column, this searches every phone-type contact point. It
            // covers those of any person linked through EntityXPerson and those owned by the
            // entity itself, and matches the text anywhere in DeliveryAddress.
            if (!string.IsNullOrEmpty(nameEdit_Phone.Text))
            {
                HasWherePhrase = true;

                string phone = HelperString.SqlSafe(this.nameEdit_Phone.Text);
                where += " AND ( ";
                where += "	E.Oid in ( ";
                where += "	select EntityXPerson.Entity from EntityXPerson ";
                where += "		inner join Person on Person.OID = EntityXPerson.Person ";
                where += "		inner join ContactPoint on ContactPoint.Person = Person.Oid";
                where += "		Where ContactPoint.DeliveryAddress like '%" + phone + "%'";
                where += "		AND ContactPoint.Type = " + (int)enumContactPointType.Phone;
                where += "		) ";
                where += "	OR E.OID in (";
                where += "	select ContactPoint.Entity from ContactPoint ";
                where += "		Where ContactPoint.Entity is not null and ContactPoint.DeliveryAddress like '%" + phone + "%' ";
                where += "		AND ContactPoint.Type = " + (int)enumContactPointType.Phone;
                where += "		)";
                where += "	)";
            }

            // Searches DeliveryAddress, Street, Suburb and City for the text, on actual-address
            // contact points only. Postal addresses are not searched. Entities match through
            // linked persons or through their own contact points.
            if (!string.IsNullOrEmpty(nameEdit_Address.Text))
            {
                HasWherePhrase = true;

                string address = HelperString.SqlSafe(this.nameEdit_Address.Text);
                where += " AND ( ";
                where += "	E.Oid in ( ";
                where += "	select EntityXPerson.Entity from EntityXPerson ";
                where += "		inner join Person on Person.OID = EntityXPerson.Person ";
                where += "		inner join ContactPoint on ContactPoint.Person = Person.Oid";
                where += "		Where ( ContactPoint.DeliveryAddress like '%" + address + "%' or ContactPoint.Street like '%" + address + "%' or ContactPoint.Suburb like '%" + address + "%' or ContactPoint.City like '%" + address + "%' ) ";
                where += "		AND ContactPoint.Type = " + (int)enumContactPointType.ActualAddress;
                where += "		) ";
                where += "	OR E.OID in (";
                where += "	select ContactPoint.Entity from ContactPoint ";
                where += "		Where ContactPoint.Entity is not null and ( ContactPoint.DeliveryAddress like '%" + address + "%' or ContactPoint.Street like '%" + address + "%' or ContactPoint.Suburb like '%" + address + "%' or ContactPoint.City like '%" + address + "%' ) ";
                where += "		AND ContactPoint.Type = " + (int)enumContactPointType.ActualAddress;
                where += "		)";
                where += "	)";
            }

            // Keeps entities linked to the chosen person through EntityXPerson. This test is != 0,
            // where the other lookups test > 0.
            if (personLookup1.IntValue != 0)
            {
                where += @" AND E.Oid in ( ";
                where += $@"	SELECT Entity FROM EntityXPerson ";
                where += $@"	where Person=" + personLookup1.IntValue;
                where += @"	)";
                HasWherePhrase = true;
            }

			// Keeps entities that are the MainEntity of an Account that also has a
			// ReceivableAccount row with the same Oid.
			if (switchEdit_Receivables.Checked)
			{
				where += @" AND E.Oid in ( ";
				where += @"	select Account.MainEntity from Account ";
				where += @"		inner join ReceivableAccount on ReceivableAccount.Oid = Account.Oid ";
				where += @"		) ";
				HasWherePhrase = true;
			}

			if (switchEdit_NoTradingAgreement.Checked)
			{
				where += @" AND E.DateTradingAgreementSigned is null ";
				HasWherePhrase = true;
			}

			// The WHERE clause must come after the joins that GetBaseSelectSql ends with, and
			// ORDER BY must come last.
			string sql = GetBaseSelectSql();
			sql += where;
			sql += " ORDER BY E.Code ";

		    upperCaseEdit_Code.Focus();
            if (HasWherePhrase) // if search on something then do the search
			{
				// The code assumes the service returns at least one table. Only Tables[0] is used.
				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = svc.GetDataSetFromSql(sql);
				DataTable = ds.Tables[0];

				// The query does not return WarningMessage, so it is added on the client. The
				// grid's first column binds to it by DataPropertyName.
				this.DataTable.Columns.Add("WarningMessage", typeof(string));

				// The table must be bound before the loop below, because the loop reaches each
				// DataRow through the grid row's DataBoundItem.
				this.dataGridViewBase1.DataSource = DataTable;
				
				DataGridViewCellStyle yellowCellStyle = new DataGridViewCellStyle(this.dataGridViewBase1.DefaultCellStyle);
				DataGridViewCellStyle orangeCellStyle = new DataGridViewCellStyle(this.dataGridViewBase1.DefaultCellStyle);
				DataGridViewCellStyle redCellStyle = new DataGridViewCellStyle(this.dataGridViewBase1.DefaultCellStyle);

				yellowCellStyle.BackColor = Color.Orange;
				orangeCellStyle.BackColor = Color.OrangeRed;
				redCellStyle.BackColor = Color.Red;

				// Column 0 is the WarningMessage column, the first entry in Columns.AddRange.
				// Inactive takes priority: a row that is both inactive and gone-no-address shows
				// "Not Active". Only these two cases get a message or a coloured cell.
				foreach (DataGridViewRow row in this.dataGridViewBase1.Rows)
				{
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow browserRow = rowView.Row;

					bool isActive = HelperObject.ObjectToBool(browserRow["Active"]);
                    bool goneNoAddress = HelperObject.ObjectToBool(browserRow["GoneNoAddress"]);

					if (!isActive)
					{
						row.Cells[0].Style = orangeCellStyle;
						browserRow["WarningMessage"] = "Not Active";
                    }
                    else if (goneNoAddress)
					{
						row.Cells[0].Style = orangeCellStyle;
						browserRow["WarningMessage"] = "Gone No Address";
					}
				}
				// Reassign the datasource to get rid of the junk	
				this.dataGridViewBase1.DataSource = DataTable;

				
				// Shows the row count in the progress area and focuses the grid, but only when
				// there are results.
				if (this.dataGridViewBase1.Rows.Count > 0)
				{
					this.DisplayProgress("Count: " + this.dataGridViewBase1.Rows.Count.ToString());
					this.dataGridViewBase1.Focus();
				}
				else
				{
                    this.upperCaseEdit_Code.Focus();
                }
			}
		    else
		    {
		        // With no criteria the grid is emptied instead of being left with stale results.
		        this.dataGridViewBase1.DataSource = null;
                this.upperCaseEdit_Code.Focus();
			}
			// The wait cursor is set on the form, and the grid is reset separately as well.
			Cursor = Cursors.Default;
			this.dataGridViewBase1.Cursor = Cursors.Default;

		}

        /// <summary>
        /// In lookup mode, wraps the highlighted row in an EntityDR and passes it to AcceptHandler.
        /// It returns true, or false after putting any exception message in the status strip.
        /// Outside lookup mode it opens the editor and returns false.
        /// </summary>
        public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						// Get selected row ids
						DataRow drSelected = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        EntityDR entityDR = new EntityDR(drSelected);
                        AcceptHandler(entityDR);
                    }
				}
				catch (System.Exception exception)
				{
					this.StatusStripText = exception.Message;
					return false;
				}
				return true;
			}
			else
				this.HandleEdit();
			return false;

		}

		/// <summary>
		/// Resets most filters and then searches. Setting the top number to 100 makes the search
		/// run with no other criterion, listing the first 100 active entities by code. The person,
		/// email, receivables and trading agreement filters keep their values.
		/// </summary>
		public override void HandleClear()
		{
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			baseCombo_MinimumCreditRating.SelectedValue = enumCreditRatingSelection.NotSpecified;
			branchLookUp_Branch.IntValue = 0;
			entityGroupLookup_EntityGroup.IntValue = 0;
			integerEdit_TopNumber.IntValue = 100;
            nameEdit_Address.Text = "";
            nameEdit_Phone.Text = "";
            staffLookup_Staff.IntValue = 0;
            switchEdit_NoEntityGroup.Checked = false;

            HandleSearch();
		}
		public override void HandleSearch()
		{
			// Focus on the grid is set here after LoadDataSetAndAssignToGrid has already chosen a
			// focus.
			LoadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Refreshes one grid row from the database by running the base SELECT for a single Oid. It
		/// then makes that row current and scrolls to it. The grid is searched even when the query
		/// did not return exactly one row.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql();
			sql += $" WHERE E.Oid={oid} ";

			CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = svc.GetDataSetFromSql(sql);
			// Values are copied only when exactly one row comes back. Otherwise the row keeps its
			// old values.
			if (ds != null && ds.Tables[0].Rows.Count == 1)
			{
				DataRow selectRow = ds.Tables[0].Rows[0];

				EntityDR browseEntityDR = new EntityDR(browseRow);
				EntityDR selectEntityDR = new EntityDR(selectRow);

				// Active, Code, Description and InternalNotes are copied through EntityDR.
				// BranchCode, Phone and Address are copied by column name. Email and GoneNoAddress
				// are not copied, so the warning below uses the row's existing GoneNoAddress.
				browseEntityDR.Active = selectEntityDR.Active;
				browseEntityDR.Code = selectEntityDR.Code;
				browseEntityDR.Description = selectEntityDR.Description;
				browseEntityDR.InternalNotes = selectEntityDR.InternalNotes;

				browseRow["BranchCode"] = selectRow["BranchCode"];
				browseRow["Phone"] = selectRow["Phone"];
				browseRow["Address"] = selectRow["Address"];

				// Uses the same priority as the search loop. Unlike that loop it clears the
				// message when neither case applies, and it does not change cell colours.
				bool isActive = HelperObject.ObjectToBool(browseRow["Active"]);
				bool goneNoAddress = HelperObject.ObjectToBool(browseRow["GoneNoAddress"]);

				if (!isActive)
				{
					browseRow["WarningMessage"] = "Not Active";
				}
				else if (goneNoAddress)
				{
					browseRow["WarningMessage"] = "Gone No Address";
				}
				else
				{
					browseRow["WarningMessage"] = "";
				}

			}

			// find the row to scroll to it
			foreach (DataGridViewRow gridRow in dataGridViewBase1.Rows)
			{
				DataRowView rowView = (DataRowView)gridRow.DataBoundItem;
				DataView dv = rowView.DataView;
				// This is a reference comparison. It finds the grid row bound to this exact
				// DataRow object, not one with an equal Oid.
				if (rowView.Row == browseRow)
				{
					// Scrolls only when the row is off screen, so a visible row stays where it is.
					if (!gridRow.Displayed)
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = gridRow.Index;

					dataGridViewBase1.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					gridRow.Cells[0].Selected = true;
					break;
				}
			}
		}


		/// <summary>
		/// Receives the DataSet from the new-individual and new-organisation forms. The new entity
		/// is read from the first row of the first table. It appends a row that holds only the Oid
		/// and fills the rest through UpdateRowFromSelectQuery.
		/// </summary>
		private void AddCompleteCallback(Object callBackObject)
		{
			try
			{
				// Guards against the callback arriving after this form has been closed.
				if (IsDisposed)
					return;
				DataSet callbackDataSet = callBackObject as DataSet;
				if (callbackDataSet == null)
					return;

				// initialise a datatable if need be - usually this would be the opposite way around,
				// but in this case we'd only be doing it sometimes, so that causes bugs
				DataTable browserDataTable = dataGridViewBase1.DataSource as DataTable;
				// If no search has run yet, builds a table with the EntityDR columns plus the
				// computed columns that UpdateRowFromSelectQuery writes. It also assigns the
				// DataTable field so the edit and delete handlers see the same table.
				if (browserDataTable == null)
				{
					browserDataTable = new DataTable();
					VeldazoDR.AddColumnsToTable(browserDataTable, EntityDR.DBColumnDefinitions);
					browserDataTable.Columns.Add("BranchCode", typeof(string));
					browserDataTable.Columns.Add("Phone", typeof(string));
					browserDataTable.Columns.Add("Address", typeof(string));
					browserDataTable.Columns.Add("WarningMessage", typeof(string));
					dataGridViewBase1.DataSource = browserDataTable;
					DataTable = browserDataTable;
				}

				// The row is added to the table before it is filled, so the grid already shows it
				// when UpdateRowFromSelectQuery looks for it to select.
				DataRow newBrowseRow = browserDataTable.NewRow();
				browserDataTable.Rows.Add(newBrowseRow);
				EntityDR entityDR = new EntityDR(callbackDataSet.Tables[0].Rows[0]);
				newBrowseRow["Oid"] = entityDR.Oid;

				UpdateRowFromSelectQuery(entityDR.Oid, newBrowseRow);

			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Returns null when there is no current row or the row is not bound to a DataRow. Callers
		/// turn null into their own error message.
		/// </summary>
		private EntityDR GetFromCurrentRow()
		{
			DataGridViewRow highlightedRow = dataGridViewBase1.CurrentRow;
			if (highlightedRow == null)
				return null;
			DataRowView drv = highlightedRow.DataBoundItem as DataRowView;
			if (drv == null)
				return null;
			DataRow browseRow = drv.Row;
			if (browseRow == null)
				return null;
			return new EntityDR(browseRow);
		}

		/// <summary>
		/// Receives the saved DataSet from EntityEdit. It scans the DataTable field for the
		/// matching Oid and refreshes that one row. No match, or an empty result, changes nothing.
		/// </summary>
		private void EditCompleteCallback(Object callbackObject)
		{
			if (IsDisposed)
				return;
			try
			{
				DataSet resultSet = callbackObject as DataSet;

				if (resultSet != null && resultSet.Tables[0].Rows.Count > 0)
				{
					// The direct (int) cast requires the Oid column to hold an int. Any other type
					// throws, and the message goes to the status strip.
					int oid = (int)resultSet.Tables[0].Rows[0]["Oid"];

					foreach (DataRow browserRow in DataTable.Rows)
					{
						EntityDR entityDR = new EntityDR(browserRow);
						if (entityDR.Oid == oid)
						{
                            UpdateRowFromSelectQuery(oid, browserRow);
                            break;
						}
					}
				}

			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

        /// <summary>
        /// Loads the full entity DataSet, with every include flag set to true, into a non-modal
        /// editor. The editor is an MDI child of this form's parent, and saved changes come back
        /// through EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
		{
			try
			{
				EntityDR entityDR = GetFromCurrentRow();
                if (entityDR == null)
                    throw new System.Exception("Highlighted record not found to edit");
				int entityOid = entityDR.Oid;

				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = svc.GetEntityDataSet(true, entityOid, true, true, true, true, true, true, true, true);

				EntityEdit f = new EntityEdit();
				f.MdiParent = this.MdiParent;
				f.DataSet = ds;
				f.AcceptHandler = EditCompleteCallback;
				f.MaximiseHeight = true;
				f.Show();
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

        /// <summary>
        /// Fetches server-rendered HTML for the highlighted entity and shows it in a modal 800 by
        /// 600 window.
        /// </summary>
        public override void HandleViewSummary()
        {
            try
            {
                EntityDR entityDR = GetFromCurrentRow();
                if (entityDR == null)
                    throw new System.Exception("Highlighted record not found to edit");
                int entityOid = entityDR.Oid;

                CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
                String html = svc.GetEntitySummaryHtml(entityOid);

                BaseDisplayHtmlForm f = new BaseDisplayHtmlForm();
                f.Text = "Entity Summary";
                f.Initialise(html);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.Size = new System.Drawing.Size(800, 600);
                f.ShowDialog();

            }
            catch (System.Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Deletes on the server first and removes the grid row only afterwards. If the service
        /// throws, the row stays and the message appears in the status strip.
        /// </summary>
        public override void HandleDelete()
		{
			try
			{
				EntityDR entityDR = GetFromCurrentRow();
                if (entityDR == null)
                    throw new System.Exception("Highlighted record not found to delete");
				int entityOid = entityDR.Oid;

				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				svc.DeleteEntity(entityOid);
				DataTable.Rows.Remove(entityDR.Row);
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Replaces the base menu's AddMenu item with two items, because a new entity is created
		/// either as an individual or as an organisation.
		/// </summary>
		private void EntityBrowse_Load(object sender, EventArgs e)
		{
            this.SetDefaultControlDetails(this.dataGridViewBase1);
            ContextMenuStrip cms = this.ContextMenuStrip;
            cms.Items.Remove(cms.Items["AddMenu"]);
            AddMenuItem(cms, "Add New Individual", Veldazo.Image.Edit, HandleAddIndividualEvent, Keys.I | Keys.Alt);
            AddMenuItem(cms, "Add New Organisation", Veldazo.Image.Clear, HandleAddOrganisationEvent, Keys.F8);
		}

		private void HandleAddIndividualEvent(object sender, EventArgs e)
		{
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = cs.GetDatabaseManagerDR();
				// Check the user is a maintainer
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.EntityMaintenanceSecurityRole);
				EntityNewIndividualForm form = new EntityNewIndividualForm();
				form.AcceptHandler = AddCompleteCallback;
				form.ShowDialog();
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		private void HandleAddOrganisationEvent(object sender, EventArgs e)
		{
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = cs.GetDatabaseManagerDR();
				// Check the user is a maintainer
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.EntityMaintenanceSecurityRole);
				// Same flow as adding an individual. Both forms feed AddCompleteCallback.
				EntityNewOrganisationForm form = new EntityNewOrganisationForm();
				form.AcceptHandler = AddCompleteCallback;
				form.ShowDialog();
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Reloads only the entity's own record, with all include flags false, sets Active to false
		/// and saves it. The grid row's Active is updated only when the save returns a DataSet; its
		/// warning text and colour are not recomputed.
		/// </summary>
		private void button_SetHighlightedEntityInactive_Click(object sender, System.EventArgs e)
		{
			try
			{
				EntityDR entityDR = GetFromCurrentRow();
				if (entityDR == null)
					throw new System.Exception("An Entity must be selected");

				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = svc.GetEntityDataSet(true, entityDR.Oid, false, false, false, false, false, false, false, false);
				EntityDR loadedEntityDR = new EntityDR(ds.Tables["Entity"].Rows[0]);
				loadedEntityDR.Active = false;

				ds = svc.SetEntityDataSet(ds);
				if (ds != null)
					entityDR.Active = false;
			}
			catch (System.Exception exception)
			{
				BaseForm.DisplayException(exception);
			}

		}
		/// <summary>
		/// Prefers the label printer of the current staff member's branch and falls back to the
		/// DatabaseManager printer. Both subqueries output the constant 1 as DMOid, so the full
		/// outer join returns one row even when only one side exists. Returns null only when
		/// neither side returns a row.
		/// </summary>
		private string GetPrinterName()
		{
			DataTable dt = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql($@"select   Coalesce(SP.PrinterName, DP.PrinterName)as PrinterName from 
				(SELECT PrinterName, 1 as DMOid
				  FROM LLPrinter P inner join Branch B on B.AddressLabelPrinter = P.Oid
				  inner join Staff S on S.Branch = B.OID
				  where S.OID = {ClientApplicationManager.Instance.StaffOid} )SP
				full outer join
				(SELECT PrinterName, 1 as DMOid
				  FROM LLPrinter P
				  inner join DatabaseManager dm on dm.AddressLabelPrinter   = P.oid
				  where dm.oid =1 ) DP on   Sp.DMOid = DP.DMOid");

			if (dt.Rows.Count > 0)
			{
				return HelperObject.ObjectToString(dt.Rows[0][0]);
			}
			return null;

		}
		private void button_PrintActualAddressLabel_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty selection makes the Oid read throw, and the catch shows that exception.
				DataRow drSelected = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				String printerName = GetPrinterName();

				if (printerName == null)
					throw new System.Exception("No address label printer specified for this branch");

				DataSet entityDs = svc.GetEntityDataSet(false, (int)drSelected["Oid"], true, false, false, false, false, false, false, false);
				EntityDR entityDR = new EntityDR(entityDs);
				String line = "";
				String address = "";
				// For an organisation, the label is the primary contact's name, then the entity
				// description, then the entity's actual address. For an individual, it is the
				// primary person's name and that person's actual address.
				if (entityDR.Type == enumEntityType.Organisation)
				{
					
					address  = EntityDR.GetActualAddress(entityDs);
					EntityDR entity = new EntityDR(entityDs);

					DataTable dtPersnDR = svc.GetDataTableFromSql($@"select P.Title, P.GivenName, P.FamilyName 
						from Entity E inner join Person P on E.PrimaryContact = P.Oid
						where E.oid = {entityDR.Oid}");
					
					line = "";
					// With no primary contact the name line stays empty, so the label starts with
					// the description.
					if (dtPersnDR.Rows.Count > 0)
					{ 
						line = HelperObject.ObjectToString(dtPersnDR.Rows[0]["Title"]);
						line = HelperString.AddWithSpace(line, HelperObject.ObjectToString(dtPersnDR.Rows[0]["GivenName"]));
						line = HelperString.AddWithSpace(line, HelperObject.ObjectToString(dtPersnDR.Rows[0]["FamilyName"]));
					}
					
					line = HelperString.AddLine(line, entity.Description);
					address = EntityDR.GetActualAddress(entityDs);
					
				}
				else
				{
					int oid = entityDR.PrimaryContact;
					// An individual needs a primary person, because both the name and the address
					// come from that person.
					if (oid == 0)
						throw new System.Exception("No primary person set for this entity");

					DataSet personDs = svc.GetPersonDataSet(oid, true);
					PersonDR persondr = new PersonDR(personDs);
					line = persondr.Title;
					line = HelperString.AddWithSpace(line, persondr.GivenName);
					line = HelperString.AddWithSpace(line, persondr.FamilyName);
					address = PersonDR.GetActualAddress(personDs);
				}

				// Adds the address under the name lines before printing to the chosen printer.
				line = HelperString.AddLine(line, address);

				HelperPrint.PrintLabel(printerName, line);
			}
			catch (System.Exception ex)
			{
				BaseForm.DisplayException(ex);
			}

		}

		/// <summary>
		/// Same flow as the actual address label, but it prints postal addresses: the entity's for
		/// an organisation and the primary person's for an individual.
		/// </summary>
		private void button_PrintPostalAddressLabel_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow drSelected = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				CommonService svc = ClientApplicationManager.Instance.Factory.GetCommonService();
				String printerName = GetPrinterName();

				if (printerName == null)
					throw new System.Exception("No address label printer specified for this branch");

				DataSet entityDs = svc.GetEntityDataSet(false, (int)drSelected["Oid"], true, false, false, false, false, false, false, false);
				EntityDR entityDR = new EntityDR(entityDs);
				String line = "";
				String address = "";
				if (entityDR.Type == enumEntityType.Organisation)
				{
					address = EntityDR.GetActualAddress(entityDs);
					EntityDR entity = new EntityDR(entityDs);

					DataTable dtPersnDR = svc.GetDataTableFromSql($@"select P.Title, P.GivenName, P.FamilyName 
						from Entity E inner join Person P on E.PrimaryContact = P.Oid
						where E.oid = {entityDR.Oid}");

					line = "";
					if (dtPersnDR.Rows.Count > 0)
					{
						line = HelperObject.ObjectToString(dtPersnDR.Rows[0]["Title"]);
						line = HelperString.AddWithSpace(line, HelperObject.ObjectToString(dtPersnDR.Rows[0]["GivenName"]));
						line = HelperString.AddWithSpace(line, HelperObject.ObjectToString(dtPersnDR.Rows[0]["FamilyName"]));
					}

					line = HelperString.AddLine(line, entity.Description);
					// The organisation's address is read as actual earlier, but this overwrites it
					// with the postal address, which is what gets printed.
					address = EntityDR.GetPostalAddress(entityDs);
				}
				else
				{
					int oid = entityDR.PrimaryContact;
					if (oid == 0)
						throw new System.Exception("No primary person set for this entity");

					DataSet personDs = svc.GetPersonDataSet(oid, true);
					PersonDR persondr = new PersonDR(personDs);
					line = persondr.Title;
					line = HelperString.AddWithSpace(line, persondr.GivenName);
					line = HelperString.AddWithSpace(line, persondr.FamilyName);
					address = PersonDR.GetPostalAddress(personDs);
				}

				line = HelperString.AddLine(line, address);

				HelperPrint.PrintLabel(printerName, line);
			}
			catch (System.Exception ex)
			{
				BaseForm.DisplayException(ex);
			}

		}

		/// <summary>
		/// Moves any text from Code into Keywords and clears Code. This turns a prefix search on
		/// codes into a contains-every-word search across several fields. Focus then goes to the
		/// grid if rows came back, otherwise back to Keywords.
		/// </summary>
		private void button_TryKeywords_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
				{
					upperCaseEdit_Keywords.Text = upperCaseEdit_Code.Text;
					upperCaseEdit_Code.Text = "";
				}
				LoadDataSetAndAssignToGrid();
				if ((this.DataTable != null) && (this.DataTable.Rows.Count > 0))
				{
					dataGridViewBase1.Focus();
				}
				else
				{
					this.upperCaseEdit_Keywords.Focus();
				}
			}
			catch (System.Exception ex)
			{
				BaseForm.DisplayException(ex);
			}

		}
		#endregion Events

		#region Designer Code

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from a finaliser.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityBrowse));
			this.dataGridViewBase1 = new DataGridViewBase();
			this.WarningMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPhoneNumbers = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colActualAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBranch = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.labelPhone = new System.Windows.Forms.Label();
			this.labelStaff = new System.Windows.Forms.Label();
			this.labelBranch = new System.Windows.Forms.Label();
			this.labelGroup = new System.Windows.Forms.Label();
			this.labelAddress = new System.Windows.Forms.Label();
			this.labelCode = new System.Windows.Forms.Label();
			this.labelKeywords = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.nameEdit_Address = new NameEdit();
			this.nameEdit_Phone = new NameEdit();
			this.integerEdit_TopNumber = new IntegerEdit();
			this.branchLookUp_Branch = new BranchLookUp();
			this.staffLookup_Staff = new StaffLookup();
			this.baseCombo_MinimumCreditRating = new BaseCombo();
			this.switchEdit_Active = new SwitchEdit();
			this.switchEdit_NoEntityGroup = new SwitchEdit();
			this.entityGroupLookup_EntityGroup = new EntityGroupLookup();
			this.button_PrintActualAddressLabel = new Button();
			this.button_PrintPostalAddressLabel = new Button();
			this.button_SetHighlightedEntityInactive = new Button();
			this.button_TryKeywords = new Button();
			this.label2 = new System.Windows.Forms.Label();
			this.personLookup1 = new PersonLookup();
			this.switchEdit_Receivables = new SwitchEdit();
			this.switchEdit_NoTradingAgreement = new SwitchEdit();
			this.contactPointLookUp1 = new ContactPointLookUp();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(354, 542);
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(460, 542);
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 542);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(570, 542);
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																									   this.WarningMessage,
																									   this.colCode,
																									   this.colDescription,
																									   this.colPhoneNumbers,
																									   this.colActualAddress,
																									   this.Email,
																									   this.colInternalNotes,
																									   this.colBranch,
																									   this.colActive});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.RowHeadersVisible = false;
			this.dataGridViewBase1.Size = new System.Drawing.Size(792, 331);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// WarningMessage
			// 
			this.WarningMessage.DataPropertyName = "WarningMessage";
			this.WarningMessage.FillWeight = 30F;
			this.WarningMessage.HeaderText = "Warning Message";
			this.WarningMessage.Name = "WarningMessage";
			this.WarningMessage.ReadOnly = true;
			this.WarningMessage.Width = 30;
			// 
			// colCode
			// 
			this.colCode.DataPropertyName = "Code";
			this.colCode.FillWeight = 150F;
			this.colCode.HeaderText = "Code";
			this.colCode.Name = "colCode";
			this.colCode.Width = 50;
			// 
			// colDescription
			// 
			this.colDescription.DataPropertyName = "Description";
			this.colDescription.FillWeight = 300F;
			this.colDescription.HeaderText = "Description";
			this.colDescription.Name = "colDescription";
			// 
			// colPhoneNumbers
			// 
			this.colPhoneNumbers.DataPropertyName = "Phone";
			this.colPhoneNumbers.FillWeight = 300F;
			this.colPhoneNumbers.HeaderText = "Phone Numbers";
			this.colPhoneNumbers.Name = "colPhoneNumbers";
			this.colPhoneNumbers.ReadOnly = true;
			// 
			// colActualAddress
			// 
			this.colActualAddress.DataPropertyName = "Address";
			this.colActualAddress.FillWeight = 300F;
			this.colActualAddress.HeaderText = "Actual Address";
			this.colActualAddress.Name = "colActualAddress";
			this.colActualAddress.ReadOnly = true;
			// 
			// Email
			// 
			this.Email.DataPropertyName = "Email";
			this.Email.HeaderText = "Email";
			this.Email.Name = "Email";
			// 
			// colInternalNotes
			// 
			this.colInternalNotes.DataPropertyName = "InternalNotes";
			this.colInternalNotes.HeaderText = "Internal Notes";
			this.colInternalNotes.Name = "colInternalNotes";
			this.colInternalNotes.ReadOnly = true;
			// 
			// colBranch
			// 
			this.colBranch.DataPropertyName = "BranchCode";
			this.colBranch.FillWeight = 50F;
			this.colBranch.HeaderText = "Brn";
			this.colBranch.MinimumWidth = 25;
			this.colBranch.Name = "colBranch";
			// 
			// colActive
			// 
			this.colActive.DataPropertyName = "Active";
			this.colActive.FillWeight = 50F;
			this.colActive.HeaderText = "Active";
			this.colActive.MinimumWidth = 25;
			this.colActive.Name = "colActive";
			this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(586, 437);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(157, 20);
			this.label3.TabIndex = 25;
			this.label3.Text = "Top Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelPhone
			// 
			this.labelPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPhone.Location = new System.Drawing.Point(9, 454);
			this.labelPhone.Name = "labelPhone";
			this.labelPhone.Size = new System.Drawing.Size(254, 20);
			this.labelPhone.TabIndex = 7;
			this.labelPhone.Text = "Phone";
			this.labelPhone.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelStaff
			// 
			this.labelStaff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelStaff.Location = new System.Drawing.Point(306, 414);
			this.labelStaff.Name = "labelStaff";
			this.labelStaff.Size = new System.Drawing.Size(254, 20);
			this.labelStaff.TabIndex = 15;
			this.labelStaff.Text = "Staff";
			this.labelStaff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelBranch
			// 
			this.labelBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelBranch.Location = new System.Drawing.Point(306, 374);
			this.labelBranch.Name = "labelBranch";
			this.labelBranch.Size = new System.Drawing.Size(254, 20);
			this.labelBranch.TabIndex = 13;
			this.labelBranch.Text = "Branch and National Entities";
			this.labelBranch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelGroup
			// 
			this.labelGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelGroup.Location = new System.Drawing.Point(306, 334);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new System.Drawing.Size(254, 20);
			this.labelGroup.TabIndex = 11;
			this.labelGroup.Text = "Group";
			this.labelGroup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelAddress
			// 
			this.labelAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelAddress.Location = new System.Drawing.Point(9, 414);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(254, 20);
			this.labelAddress.TabIndex = 5;
			this.labelAddress.Text = "Address";
			this.labelAddress.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelCode
			// 
			this.labelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCode.Location = new System.Drawing.Point(9, 334);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(254, 20);
			this.labelCode.TabIndex = 0;
			this.labelCode.Text = "Code";
			this.labelCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelKeywords
			// 
			this.labelKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelKeywords.Location = new System.Drawing.Point(9, 374);
			this.labelKeywords.Name = "labelKeywords";
			this.labelKeywords.Size = new System.Drawing.Size(254, 20);
			this.labelKeywords.TabIndex = 3;
			this.labelKeywords.Text = "Keywords(Code, Description, Name, Internal Notes)";
			this.labelKeywords.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(306, 454);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(254, 20);
			this.label1.TabIndex = 17;
			this.label1.Text = "Minimum Credit Rating";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(9, 354);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(165, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(9, 394);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(254, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// nameEdit_Address
			// 
			this.nameEdit_Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nameEdit_Address.Location = new System.Drawing.Point(9, 434);
			this.nameEdit_Address.Name = "nameEdit_Address";
			this.nameEdit_Address.Size = new System.Drawing.Size(254, 20);
			this.nameEdit_Address.TabIndex = 6;
			// 
			// nameEdit_Phone
			// 
			this.nameEdit_Phone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nameEdit_Phone.Location = new System.Drawing.Point(9, 474);
			this.nameEdit_Phone.Name = "nameEdit_Phone";
			this.nameEdit_Phone.Size = new System.Drawing.Size(254, 20);
			this.nameEdit_Phone.TabIndex = 8;
			// 
			// integerEdit_TopNumber
			// 
			this.integerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.integerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit_TopNumber.Location = new System.Drawing.Point(586, 457);
			this.integerEdit_TopNumber.Name = "integerEdit_TopNumber";
			this.integerEdit_TopNumber.Size = new System.Drawing.Size(157, 20);
			this.integerEdit_TopNumber.TabIndex = 26;
			// 
			// branchLookUp_Branch
			// 
			this.branchLookUp_Branch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.branchLookUp_Branch.IntValue = 0;
			this.branchLookUp_Branch.Location = new System.Drawing.Point(306, 394);
			this.branchLookUp_Branch.Name = "branchLookUp_Branch";
			this.branchLookUp_Branch.ReadOnly = false;
			this.branchLookUp_Branch.Size = new System.Drawing.Size(254, 20);
			this.branchLookUp_Branch.TabIndex = 14;
			this.branchLookUp_Branch.Value = 0;
			// 
			// staffLookup_Staff
			// 
			this.staffLookup_Staff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staffLookup_Staff.IntValue = 0;
			this.staffLookup_Staff.Location = new System.Drawing.Point(306, 434);
			this.staffLookup_Staff.Name = "staffLookup_Staff";
			this.staffLookup_Staff.ReadOnly = false;
			this.staffLookup_Staff.Size = new System.Drawing.Size(254, 20);
			this.staffLookup_Staff.TabIndex = 16;
			this.staffLookup_Staff.Value = 0;
			// 
			// baseCombo_MinimumCreditRating
			// 
			this.baseCombo_MinimumCreditRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.baseCombo_MinimumCreditRating.DataSource = null;
			this.baseCombo_MinimumCreditRating.DisplayMember = "";
			this.baseCombo_MinimumCreditRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_MinimumCreditRating.Location = new System.Drawing.Point(306, 473);
			this.baseCombo_MinimumCreditRating.Name = "baseCombo_MinimumCreditRating";
			this.baseCombo_MinimumCreditRating.ReadOnly = false;
			this.baseCombo_MinimumCreditRating.Size = new System.Drawing.Size(211, 21);
			this.baseCombo_MinimumCreditRating.TabIndex = 18;
			this.baseCombo_MinimumCreditRating.ValueMember = "";
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(586, 411);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(157, 20);
			this.switchEdit_Active.TabIndex = 24;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoEntityGroup
			// 
			this.switchEdit_NoEntityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_NoEntityGroup.Location = new System.Drawing.Point(586, 477);
			this.switchEdit_NoEntityGroup.Name = "switchEdit_NoEntityGroup";
			this.switchEdit_NoEntityGroup.Size = new System.Drawing.Size(157, 20);
			this.switchEdit_NoEntityGroup.TabIndex = 27;
			this.switchEdit_NoEntityGroup.Text = "No Entity Group";
			this.switchEdit_NoEntityGroup.UseVisualStyleBackColor = true;
			// 
			// entityGroupLookup_EntityGroup
			// 
			this.entityGroupLookup_EntityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.entityGroupLookup_EntityGroup.IntValue = 0;
			this.entityGroupLookup_EntityGroup.Location = new System.Drawing.Point(306, 354);
			this.entityGroupLookup_EntityGroup.Name = "entityGroupLookup_EntityGroup";
			this.entityGroupLookup_EntityGroup.ReadOnly = false;
			this.entityGroupLookup_EntityGroup.Size = new System.Drawing.Size(254, 20);
			this.entityGroupLookup_EntityGroup.TabIndex = 12;
			this.entityGroupLookup_EntityGroup.Value = 0;
			// 
			// button_PrintActualAddressLabel
			// 
			this.button_PrintActualAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_PrintActualAddressLabel.Location = new System.Drawing.Point(586, 359);
			this.button_PrintActualAddressLabel.Name = "button_PrintActualAddressLabel";
			this.button_PrintActualAddressLabel.Size = new System.Drawing.Size(157, 23);
			this.button_PrintActualAddressLabel.TabIndex = 22;
			this.button_PrintActualAddressLabel.Text = "Print Actual Address Label";
			this.button_PrintActualAddressLabel.UseVisualStyleBackColor = true;
			this.button_PrintActualAddressLabel.Click += new System.EventHandler(this.button_PrintActualAddressLabel_Click);
			// 
			// button_PrintPostalAddressLabel
			// 
			this.button_PrintPostalAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_PrintPostalAddressLabel.Location = new System.Drawing.Point(586, 382);
			this.button_PrintPostalAddressLabel.Name = "button_PrintPostalAddressLabel";
			this.button_PrintPostalAddressLabel.Size = new System.Drawing.Size(157, 23);
			this.button_PrintPostalAddressLabel.TabIndex = 23;
			this.button_PrintPostalAddressLabel.Text = "Print Postal Address Label";
			this.button_PrintPostalAddressLabel.UseVisualStyleBackColor = true;
			this.button_PrintPostalAddressLabel.Click += new System.EventHandler(this.button_PrintPostalAddressLabel_Click);
			// 
			// button_SetHighlightedEntityInactive
			// 
			this.button_SetHighlightedEntityInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_SetHighlightedEntityInactive.Location = new System.Drawing.Point(586, 336);
			this.button_SetHighlightedEntityInactive.Name = "button_SetHighlightedEntityInactive";
			this.button_SetHighlightedEntityInactive.Size = new System.Drawing.Size(157, 23);
			this.button_SetHighlightedEntityInactive.TabIndex = 21;
			this.button_SetHighlightedEntityInactive.Text = "Set Highlighted Entity Inactive";
			this.button_SetHighlightedEntityInactive.UseVisualStyleBackColor = true;
			this.button_SetHighlightedEntityInactive.Click += new System.EventHandler(this.button_SetHighlightedEntityInactive_Click);
			// 
			// button_TryKeywords
			// 
			this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_TryKeywords.Location = new System.Drawing.Point(180, 351);
			this.button_TryKeywords.Name = "button_TryKeywords";
			this.button_TryKeywords.Size = new System.Drawing.Size(83, 23);
			this.button_TryKeywords.TabIndex = 2;
			this.button_TryKeywords.Text = "&Try Keywords";
			this.button_TryKeywords.UseVisualStyleBackColor = true;
			this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(9, 494);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(254, 20);
			this.label2.TabIndex = 9;
			this.label2.Text = "Person";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// personLookup1
			// 
			this.personLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.personLookup1.IntValue = 0;
			this.personLookup1.Location = new System.Drawing.Point(9, 514);
			this.personLookup1.Name = "personLookup1";
			this.personLookup1.ReadOnly = false;
			this.personLookup1.Size = new System.Drawing.Size(254, 20);
			this.personLookup1.TabIndex = 10;
			this.personLookup1.Value = 0;
			// 
			// switchEdit_Receivables
			// 
			this.switchEdit_Receivables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Receivables.Location = new System.Drawing.Point(586, 497);
			this.switchEdit_Receivables.Name = "switchEdit_Receivables";
			this.switchEdit_Receivables.Size = new System.Drawing.Size(157, 20);
			this.switchEdit_Receivables.TabIndex = 28;
			this.switchEdit_Receivables.Text = "Receivables Only";
			this.switchEdit_Receivables.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoTradingAgreement
			// 
			this.switchEdit_NoTradingAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_NoTradingAgreement.Location = new System.Drawing.Point(586, 517);
			this.switchEdit_NoTradingAgreement.Name = "switchEdit_NoTradingAgreement";
			this.switchEdit_NoTradingAgreement.Size = new System.Drawing.Size(157, 20);
			this.switchEdit_NoTradingAgreement.TabIndex = 29;
			this.switchEdit_NoTradingAgreement.Text = "No Trading Agreement";
			this.switchEdit_NoTradingAgreement.UseVisualStyleBackColor = true;
			// 
			// contactPointLookUp1
			// 
			this.contactPointLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.contactPointLookUp1.IntValue = 0;
			this.contactPointLookUp1.Location = new System.Drawing.Point(306, 514);
			this.contactPointLookUp1.Name = "contactPointLookUp1";
			this.contactPointLookUp1.ReadOnly = false;
			this.contactPointLookUp1.Size = new System.Drawing.Size(251, 20);
			this.contactPointLookUp1.TabIndex = 20;
			this.contactPointLookUp1.Value = 0;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(306, 494);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(251, 20);
			this.label4.TabIndex = 19;
			this.label4.Text = "Email";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// EntityBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 589);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.contactPointLookUp1);
			this.Controls.Add(this.switchEdit_NoTradingAgreement);
			this.Controls.Add(this.switchEdit_Receivables);
			this.Controls.Add(this.personLookup1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_TryKeywords);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.button_SetHighlightedEntityInactive);
			this.Controls.Add(this.button_PrintPostalAddressLabel);
			this.Controls.Add(this.button_PrintActualAddressLabel);
			this.Controls.Add(this.entityGroupLookup_EntityGroup);
			this.Controls.Add(this.switchEdit_NoEntityGroup);
			this.Controls.Add(this.baseCombo_MinimumCreditRating);
			this.Controls.Add(this.staffLookup_Staff);
			this.Controls.Add(this.branchLookUp_Branch);
			this.Controls.Add(this.integerEdit_TopNumber);
			this.Controls.Add(this.nameEdit_Phone);
			this.Controls.Add(this.nameEdit_Address);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelPhone);
			this.Controls.Add(this.labelStaff);
			this.Controls.Add(this.labelBranch);
			this.Controls.Add(this.labelGroup);
			this.Controls.Add(this.labelAddress);
			this.Controls.Add(this.labelCode);
			this.Controls.Add(this.labelKeywords);
			this.Controls.Add(this.label1);
			this.Name = "EntityBrowse";
			this.Text = "Entity Browse";
			this.Load += new System.EventHandler(this.EntityBrowse_Load);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.labelKeywords, 0);
			this.Controls.SetChildIndex(this.labelCode, 0);
			this.Controls.SetChildIndex(this.labelAddress, 0);
			this.Controls.SetChildIndex(this.labelGroup, 0);
			this.Controls.SetChildIndex(this.labelBranch, 0);
			this.Controls.SetChildIndex(this.labelStaff, 0);
			this.Controls.SetChildIndex(this.labelPhone, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.nameEdit_Address, 0);
			this.Controls.SetChildIndex(this.nameEdit_Phone, 0);
			this.Controls.SetChildIndex(this.integerEdit_TopNumber, 0);
			this.Controls.SetChildIndex(this.branchLookUp_Branch, 0);
			this.Controls.SetChildIndex(this.staffLookup_Staff, 0);
			this.Controls.SetChildIndex(this.baseCombo_MinimumCreditRating, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoEntityGroup, 0);
			this.Controls.SetChildIndex(this.entityGroupLookup_EntityGroup, 0);
			this.Controls.SetChildIndex(this.button_PrintActualAddressLabel, 0);
			this.Controls.SetChildIndex(this.button_PrintPostalAddressLabel, 0);
			this.Controls.SetChildIndex(this.button_SetHighlightedEntityInactive, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.button_TryKeywords, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.personLookup1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Receivables, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoTradingAgreement, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
