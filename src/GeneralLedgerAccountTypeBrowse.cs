/*
 * Two WinForms classes work over general ledger data. The first is a browse form that lists
 * account types. It filters them by active flag, code prefix and keywords, using SQL built by
 * string concatenation and run through the common service. Its Add and Edit open an edit form
 * whose accept callback refreshes a single grid row. The second is a lookup control that turns
 * typed text into a general ledger account Oid by trying an exact match and then a prefix match,
 * and otherwise opens a browse window. The services are fetched in the Load handler, so the
 * searches and callbacks rely on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class GeneralLedgerAccountTypeBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Only bindingSource1 is registered with this container, so it is what Dispose releases
		/// here.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn generalLedgerAccountGroupDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
		/// <summary>
		/// Holds the table bound to the grid by the last search. EditCompleteCallback scans it and
		/// HandleDelete removes rows from it.
		/// </summary>
		private DataTable DataTable;
		/// <summary>
		/// Both services stay null until GeneralLedgerAccountTypeBrowse_Load assigns them.
		/// </summary>
		CommonService cService;
		GeneralLedgerService gService;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerAccountTypeBrowse));
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.UseVisualStyleBackColor = false;
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.UseVisualStyleBackColor = false;
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 5;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(113, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(7, 279);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.generalLedgerAccountGroupDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
			this.dataGridViewBase1.DataSource = this.bindingSource1;
			this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// codeDataGridViewTextBoxColumn
			// 
			this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
			this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
			this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.FillWeight = 300F;
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			// 
			// generalLedgerAccountGroupDataGridViewTextBoxColumn
			// 
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn.DataPropertyName = "GeneralLedgerAccountGroupString";
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn.HeaderText = "Account Group";
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn.Name = "generalLedgerAccountGroupDataGridViewTextBoxColumn";
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn.ReadOnly = true;
			this.generalLedgerAccountGroupDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// activeDataGridViewCheckBoxColumn
			// 
			this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
			this.activeDataGridViewCheckBoxColumn.FillWeight = 50F;
			this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
			this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
			this.activeDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.GeneralLedgerAccountTypeDR);
			// 
			// GeneralLedgerAccountTypeBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "GeneralLedgerAccountTypeBrowse";
			this.Text = "General Ledger Account Type Browse";
			this.Load += new System.EventHandler(this.GeneralLedgerAccountTypeBrowse_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public GeneralLedgerAccountTypeBrowse()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Returns a SELECT with no WHERE clause, so each caller appends its own. The empty
        /// GeneralLedgerAccountGroupString column exists so that setNonDBFieldsInDataSet has a
        /// column to fill and the grid's Account Group column has something to bind to. The LEFT
        /// OUTER JOIN keeps types that have no year-ending account, leaving that description null.
        /// </summary>
        private string GetBaseSelectSql()
        {
            String sql = "SELECT ";
            sql += " GeneralLedgerAccountType.*, ";
            sql += " GeneralLedgerAccount.Description as GeneralLedgerYearEndingAccountString, ";
            sql += " '' as GeneralLedgerAccountGroupString ";
            sql += " FROM GeneralLedgerAccountType ";
			sql += "\tLEFT OUTER JOIN GeneralLedgerAccount on GeneralLedgerAccount.Oid = GeneralLedgerAccountType.GeneralLedgerYearEndingAccount ";
			return sql;
        }

		/// <summary>
		/// Loads the dataset, setting the datatable into the dataGridView
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			// Starting with an always-true condition lets every filter below append " AND ..."
			// without checking whether it is the first one.
			string whereSql = " WHERE GeneralLedgerAccountType.OID is not null ";

			if (switchEdit_Active.Checked)
			{
				whereSql += " AND GeneralLedgerAccountType.Active = 1";
			}

			if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// Matches on prefix: typing AB gives Code like 'AB%'.
				whereSql += " AND GeneralLedgerAccountType.Code like '" + code + "%'";
			}
			if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own AND, so every word must appear in
				// "Code Description". For example, CASH BANK produces two LIKE tests, '%CASH%' and
				// '%BANK%'.
				for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
				{
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
					whereSql += " AND coalesce(GeneralLedgerAccountType.Code,'') +' '+ coalesce(GeneralLedgerAccountType.Description,'') like '%" + keyword + "%' ";
				}
			}

			string sql = GetBaseSelectSql();
			sql += whereSql;
			sql += " ORDER BY GeneralLedgerAccountType.Code ";

			// The group text is filled in before binding, so the grid never shows the empty
			// placeholder.
			DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
			DataTable = ds.Tables[0];
			// Binding directly to the table replaces the designer's bindingSource1 as the grid's
			// source.
			dataGridViewBase1.DataSource = DataTable;
			
			StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

			// With no results, focus goes back to the code box so the user can change the filter.
			if (DataTable.Rows.Count > 0)
			{
				dataGridViewBase1.Focus();
			}
			else
			{
				upperCaseEdit_Code.Focus();
			}
        }

		/// <summary>
		/// When we accept, if we started off with nulls for the tabledefinition, 
		/// its cos we're in a lookup or its an edit.
		/// </summary>
		public override bool HandleAccept()
		{
			// In lookup mode, wraps the highlighted row and passes it to AcceptHandler, returning
			// true. An exception returns false and shows its message in the status strip. Outside
			// lookup mode, Accept opens the edit form for the highlighted row and returns false.
			if (this.InLookup)
			{
				try
				{
					#region Get selected item and add/remove from control

					if (AcceptHandler != null)
					{
						DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						GeneralLedgerAccountTypeDR generalLedgerAccount = new GeneralLedgerAccountTypeDR(dataRow);

						AcceptHandler(generalLedgerAccount);
					}
					#endregion

				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			else
			{
				HandleEdit();
				return false;
			}
		}

		public override void HandleClear()
		{
			// Puts the filters back to their designer defaults (active only, no code, no keywords)
			// before searching again.
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();

		}

		/// <summary>
		/// Re-reads one type through the same base SELECT, so the row gets the same columns,
		/// including the computed group string. It copies the result into the grid row only when
		/// exactly one row comes back; otherwise the row keeps its current values. Either way the
		/// row is then scrolled into view.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql();
			sql += " WHERE GeneralLedgerAccountType.Oid=" + oid + " ";
			DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
			if (ds.Tables[0].Rows.Count == 1)
			{
				DataRow dataRow = ds.Tables[0].Rows[0];
				VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
			}
			dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
		}

		/// <summary>
		/// Writes the ToString text of each row's GeneralLedgerAccountGroup into the placeholder
		/// column. Only the first table of the DataSet is touched.
		/// </summary>
		private DataTable setNonDBFieldsInDataSet(DataSet ds)
		{
			DataTable t = ds.Tables[0];

			foreach (DataRow r in t.Rows)
			{
				GeneralLedgerAccountTypeDR dr0 = new GeneralLedgerAccountTypeDR(r);
				r["GeneralLedgerAccountGroupString"] = dr0.GeneralLedgerAccountGroup.ToString();
			}

			return t;
		}

		/// <summary>
		/// The from the edit test box opened by the Add command.  This method will be passed into it
		/// as the callback handler for when the edit form accepts. In here, we need to either
		/// reload that row and set focus to it, for an add, or for an amended row update the column.
		/// </summary>
		/// <param name="callBackObject"></param>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The edit form may accept after this browse has closed, so a disposed form
				// ignores the callback.
				if (this.IsDisposed)
				{
                    return;
				}

				DataSet callBackDataSet = callBackObject as DataSet;
                if (callBackDataSet == null)
                {
                    return;
                }
				// The first row of the returned DataSet identifies the saved type by its Oid.
				GeneralLedgerAccountTypeDR callBackDR = new GeneralLedgerAccountTypeDR(callBackDataSet.Tables[0].Rows[0]);
				DataTable dt = dataGridViewBase1.DataSource as DataTable;

				// No DataTable is bound yet, so the grid is bound to a table that holds only the
				// new row.
				if (dt == null)
				{
					string sql = GetBaseSelectSql();
					sql += " WHERE GeneralLedgerAccountType.Oid = " + callBackDR.Oid;

					DataSet ds = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(ds);
					dataGridViewBase1.DataSource = ds.Tables[0];
				}
				else
				{
					DataRow newRow = dt.NewRow();
					// The row is added to the table before it is filled, so it is already in the
					// grid when UpdateRowFromSelectQuery scrolls to it.
					dt.Rows.Add(newRow);
					newRow["Oid"] = callBackDR.Oid;
					UpdateRowFromSelectQuery(callBackDR.Oid, newRow);
				}

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				// If the create check throws, the catch shows the message and no edit form opens.
				DataTable t = gService.GetGeneralLedgerAccountTypeNewCrudTable();
				SecurityCrudDR.CheckCreatePermitted(t);

				// Builds an in-memory DataSet with defaults (active, code NEW, group 0) for the
				// edit form to show. AddCompleteCallback handles the result.
				DataSet callBackDS = GeneralLedgerAccountTypeDR.ConstructDataSet();
				GeneralLedgerAccountTypeDR callBackDR = new GeneralLedgerAccountTypeDR(callBackDS);
				callBackDR.Active = true;
				callBackDR.Code = "NEW";
				callBackDR.Description = "New";
				callBackDR.GeneralLedgerAccountGroup = 0;


				GeneralLedgerAccountTypeEdit edit = new GeneralLedgerAccountTypeEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = callBackDS;
				edit.AcceptHandler = AddCompleteCallback;
				edit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// we edit form calls back to here.
		/// On this callback, we reread the database and copy thr relevant
		/// fields back into the source datarow.  This is done so that callers of this screen don't need a continuous connection open.
		/// </summary>
		/// <param name="callbackObject"></param>
		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				DataSet returnedDataSet = callbackObject as DataSet;
				if (returnedDataSet != null && returnedDataSet.Tables[0].Rows.Count > 0)
				{
					// The cast requires Oid to be boxed as an int. A returned DataSet with no rows
					// leaves the grid unchanged.
					int oid = (int)returnedDataSet.Tables[0].Rows[0]["Oid"];
					// Linear scan for the row with the edited Oid; only that row is refreshed, and
					// if none matches nothing changes.
					foreach (DataRow browseRow in DataTable.Rows)
					{
						GeneralLedgerAccountTypeDR tempDR = new GeneralLedgerAccountTypeDR(browseRow);
						if (tempDR.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, browseRow);
							break;
						}
					}
				}

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Handles edit
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				DataRow r = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				GeneralLedgerAccountTypeDR dr = new GeneralLedgerAccountTypeDR(r);
				int oid = dr.Oid;

				// The edit form gets a fresh DataSet from the service rather than the grid row,
				// and is shown non-modally. Its accept comes back through EditCompleteCallback.
				DataSet dataSet = gService.GetGeneralLedgerAccountTypeDataSet(oid);
				GeneralLedgerAccountTypeEdit edit = new GeneralLedgerAccountTypeEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = EditCompleteCallback;
				edit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				DataRow r = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				GeneralLedgerAccountTypeDR dr = new GeneralLedgerAccountTypeDR(r);
				int oid = dr.Oid;
				// The database delete runs first; the grid row is removed only if that call does
				// not throw.
				gService.DeleteGeneralLedgerAccountType(oid);
				DataTable.Rows.Remove(dr.Row);

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
        }

        private void GeneralLedgerAccountTypeBrowse_Load(object sender, EventArgs e)
        {
			// The services must exist before the first load, because loadDataSetAndAssignToGrid
			// uses cService.
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
        }
    }

	public class GeneralLedgerAccountLookUp : LookUp
	{
		/// <summary>
		/// When true, both typed-text queries also require InputIndicator to be Allowed, and the
		/// browse window locks its input type combo to Allowed.
		/// </summary>
		public bool RestrictToAllowedOnly = false;

		public GeneralLedgerAccountLookUp() : base()
		{
			// The {0} placeholder takes an account Oid. The query returns code and description
			// joined by a space as Description.
			this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM GeneralLedgerAccount WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check, so a later HandleBrowse is not
			// blocked. A null or non-account callback object only refocuses the control.
			InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				GeneralLedgerAccountDR dataRow = callbackObject as GeneralLedgerAccountDR;
				if (dataRow != null)
				{
					this.IntValue = dataRow.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			// Single-word text is matched exactly against Code or AccountantCode among active
			// accounts. If that fails, it is matched as a prefix, and exactly one hit sets
			// IntValue. Empty text, several words, or zero or several matches open the browse
			// instead. For example, 110 with accounts 1100 and 1105 gives two prefix hits, so the
			// browse opens.
			string text = textEditCode.Text;
			if (!String.IsNullOrEmpty(text))
			{
				if (HelperString.FieldCount(text, ' ') == 1)
				{
					text = HelperString.SqlSafe(text);
					CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet ds;
					string sql;
					sql = "SELECT Oid FROM [GeneralLedgerAccount] WHERE Active=1 AND ( Code = '" + text + "' OR AccountantCode = '" + text + "' ) ";
					if (RestrictToAllowedOnly)
                    {
						sql += " AND InputIndicator=" + (int)enumGeneralLedgerInputIndicator.Allowed;
					}
					ds = cs.GetDataSetFromSql(sql);
					if (ds.Tables[0].Rows.Count == 1)
					{
						IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
						return;
					}
					sql = "SELECT Oid FROM [GeneralLedgerAccount] WHERE Active=1 AND ( Code Like '" + text + "%' OR AccountantCode like '" + text + "%' ) ";
					if (RestrictToAllowedOnly)
					{
						sql += " AND InputIndicator=" + (int)enumGeneralLedgerInputIndicator.Allowed;
					}
					ds = cs.GetDataSetFromSql(sql);
					if (ds.Tables[0].Rows.Count == 1)
					{
						IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
						return;
					}
				}
			}
			HandleBrowse();
        }

		public override void HandleBrowse()
		{
			// Guards against opening a second browse window while one is already pending for this
			// control.
			if (InHandleBrowse)
			{
				return;
			}
			InHandleBrowse = true;
			this.Focus();
			GeneralLedgerAccountBrowse b = new GeneralLedgerAccountBrowse();
			b.InLookup = true;
			b.switchEdit_Active.Checked = true;
			if (RestrictToAllowedOnly)
            {
				b.baseCombo_InputType.ReadOnly = true;
				b.baseCombo_InputType.SelectedValue = enumGeneralLedgerInputIndicator.Allowed;
			}
			string text = textEditCode.Text;
			if (!String.IsNullOrEmpty(text))
			{
				// Multi-word text goes to the keyword filter and a single word to the code prefix
				// filter.
				if (HelperString.FieldCount(text, ' ') > 1)
				{
					b.upperCaseEdit_Code.Text = "";
					b.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					b.upperCaseEdit_Code.Text = textEditCode.Text;
					b.upperCaseEdit_Keywords.Text = "";
				}
			}
			b.AcceptHandler = BrowseAcceptCallback;
			b.CancelHandler = BrowseCancelCallback;
			// This needs the control to sit on a form, because ParentForm is dereferenced here.
			b.MdiParent = this.ParentForm.MdiParent;
			b.MaximiseHeight = true;
			b.StartPosition = FormStartPosition.CenterScreen; ;
			b.Show();
			b.LoadDataSetAndAssignToGrid();
		}

		/// <summary>
		/// The callback object is ignored; the control only refreshes what it displays.
		/// </summary>
		public void EditCompleteCallback(object callBackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
            // Clearing and reassigning the value makes the control reload its display text after
            // the account was edited.
            ReloadValue();
		}

		public override void HandleEdit()
		{
			try
			{
				// Edits the account currently held in IntValue. A service failure only shows its
				// message in the status strip.
				int oid = this.IntValue;

				GeneralLedgerService gs = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				DataSet ds = gs.GetGeneralLedgerAccountDataSet(true, oid);

				GeneralLedgerAccountEdit generalLedgerAccount = new GeneralLedgerAccountEdit();
				generalLedgerAccount.MdiParent = this.ParentForm.MdiParent;
				generalLedgerAccount.DataSet = ds;
				generalLedgerAccount.AcceptHandler = EditCompleteCallback;
				generalLedgerAccount.CancelHandler = BrowseCancelCallback;
				generalLedgerAccount.Show();

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

	}
}
