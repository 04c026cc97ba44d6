/*
 * A search screen over report lists. It builds a SELECT from the keyword, report name and staff
 * filters and shows the rows in a grid, adding text columns for the report name and frequency. Add
 * and Edit open a ReportListEdit; its callback then reloads that single row through the same base
 * SELECT. Delete removes the record on the server, then takes its row out of the grid. The
 * DataTable field holds the last search result; the edit and delete paths work on it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace Veldazo
{
	/// <summary>
	/// Browse form for the report list.
	/// </summary>
	public class ReportListBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components;

		private DataGridViewBase dataGridViewBase1;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private BaseCombo baseCombo1;
		private System.Windows.Forms.Label label3;
		private StaffLookup staffLookup1;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewTextBoxColumn Frequency;
		private DataGridViewTextBoxColumn NextDate;
		/// <summary>
		/// The table from the last successful search, replaced on each search. AddCompleteCallback
		/// may bind the grid to a table it creates itself, and that table is not stored here.
		/// </summary>
		private DataTable DataTable;
		
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportListBrowse));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NextDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.baseCombo1 = new Veldazo.BaseCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.staffLookup1 = new Veldazo.StaffLookup();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Frequency,
            this.NextDate});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 206);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Frequency
			// 
			this.Frequency.DataPropertyName = "FrequencyString";
			this.Frequency.HeaderText = "Frequency";
			this.Frequency.Name = "Frequency";
			// 
			// NextDate
			// 
			this.NextDate.DataPropertyName = "NextDate";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "dd-MMM-yy";
			this.NextDate.DefaultCellStyle = dataGridViewCellStyle9;
			this.NextDate.HeaderText = "Next Date";
			this.NextDate.Name = "NextDate";
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(12, 231);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(283, 20);
			this.upperCaseEdit_Keywords.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(12, 210);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(162, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(303, 209);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(190, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Report Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo1
			// 
			this.baseCombo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.baseCombo1.DataSource = null;
			this.baseCombo1.DisplayMember = "";
			this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo1.Location = new System.Drawing.Point(306, 230);
			this.baseCombo1.Name = "baseCombo1";
			this.baseCombo1.ReadOnly = false;
			this.baseCombo1.Size = new System.Drawing.Size(283, 21);
			this.baseCombo1.TabIndex = 3;
			this.baseCombo1.ValueMember = "";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(12, 256);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(190, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Staff";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup1
			// 
			this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staffLookup1.IntValue = 0;
			this.staffLookup1.Location = new System.Drawing.Point(12, 278);
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.ReadOnly = false;
			this.staffLookup1.Size = new System.Drawing.Size(288, 20);
			this.staffLookup1.TabIndex = 5;
			this.staffLookup1.Value = 0;
			// 
			// ReportListBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.staffLookup1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.baseCombo1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "ReportListBrowse";
			this.Text = "Report List Browse";
			this.Load += new System.EventHandler(this.ReportListBrowse_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.baseCombo1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.staffLookup1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ReportListBrowse()
		{
			InitializeComponent();
			
			// for all combo boxes with EnumClass / cEnum derived items ;
			baseCombo1.InitialiseComboUsingEnum(typeof(enumReportNameSelection),enumReportNameSelection.All);
		}

		/// <summary>
		/// Both the full search and the one-row refresh use this SELECT, so refreshed rows get the
		/// same columns as searched ones.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";
			sql += " ReportList.*  ";
			sql += " FROM ReportList ";
			return sql;
		}

		private void loadDataSetAndAssignToGrid()
		{
			string extraSql = "";
			// This starts the WHERE clause, so every filter after it can be added with AND.
			string whereSql = " WHERE ReportList.OID is not null ";
			// keywords
			if(!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywordText = upperCaseEdit_Keywords.Text;
                // Each word that HelperString reports adds its own AND LIKE clause, so a
                // description must contain every word. For example, RED BLUE gives two clauses,
                // one for %RED% and one for %BLUE%.
                for (int fieldNo=0; fieldNo < HelperString.FieldCount(keywordText,' '); fieldNo++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywordText,fieldNo,' '));
                    whereSql += " and ReportList.Description like '%" + keyword + "%' ";
                }
			}
			
			// report name selection
			if((enumReportNameSelection)baseCombo1.SelectedValue != enumReportNameSelection.All)
			{
				// The enum's int value is compared with the ReportName column.
				whereSql += " AND ReportList.ReportName = " + (int)baseCombo1.SelectedValue;
			}

			if (staffLookup1.IntValue != 0)
			{
				// A staff filter joins recipients, so only lists that name that staff member as a
				// recipient are returned.
				extraSql += " INNER JOIN ReportListRecipient on ReportListRecipient.ReportList = ReportList.Oid ";
				whereSql += " AND ReportListRecipient.Staff = " + staffLookup1.IntValue;
			}

			string completeSelectSql = GetBaseSelectSql();
			completeSelectSql += extraSql;
			completeSelectSql += whereSql;
			completeSelectSql += " ORDER BY ReportList.Description ";

			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = commonService.GetDataSetFromSql(completeSelectSql);
			if(ds != null)
			{
				DataTable = ds.Tables[0];
				// The grid's Frequency column binds to FrequencyString, which is filled in from
				// each row's ReportListDR frequency.
				DataTable.Columns.Add("ReportNameString",typeof(string));
                DataTable.Columns.Add("FrequencyString", typeof(string));

				foreach(DataRow dr in DataTable.Rows)
				{
					ReportListDR reportlistDR = new ReportListDR(dr);
					dr["ReportNameString"] = reportlistDR.ReportName.ToString();
					dr["FrequencyString"] = reportlistDR.Frequency.ToString();
				}
				dataGridViewBase1.DataSource = DataTable;
			}
			else
			{
				// When the service returns no DataSet, the grid is emptied, but DataTable keeps
				// its earlier value.
				dataGridViewBase1.DataSource = null;
			}
		}

		public override bool HandleAccept()
		{
			// In lookup mode the highlighted row goes to AcceptHandler. Otherwise accept opens the
			// editor and returns false.
			if(InLookup)
			{
				// use callback to pass back to lookup (observer pattern)			
				try
				{
					if(AcceptHandler != null)
					{
						DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						ReportListDR reportListDR = new ReportListDR(dr);
						AcceptHandler(reportListDR);
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			// else
			HandleEdit();
			return false;
			
		}

		public override void HandleClear()
		{
			// blank the search panel
			upperCaseEdit_Keywords.Text = "";
			// The filters go back to the same defaults the form starts with, then the search runs
			// again.
			baseCombo1.SelectedValue = enumReportNameSelection.All;
			staffLookup1.IntValue = 0;
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string completeSelectSql = GetBaseSelectSql();
			completeSelectSql += " WHERE ReportList.Oid=" + oid + " ";
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = service.GetDataSetFromSql(completeSelectSql);
			// Only when exactly one row comes back is the browse row updated: Description and
			// NextDate are copied, and both text columns are rebuilt. The row is scrolled into
			// view either way.
			if (ds != null && ds.Tables[0].Rows.Count == 1)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				ReportListDR browseDR = new ReportListDR(browseRow);
				ReportListDR reportlistDR = new ReportListDR(dr); // the one from the listing search
				browseDR.Description = reportlistDR.Description;
				browseDR.NextDate = reportlistDR.NextDate;
				browseRow["ReportNameString"] = reportlistDR.ReportName.ToString();
				browseRow["FrequencyString"] = reportlistDR.Frequency.ToString();
			}
			DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
		}

		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The editor can call back after this browse has been closed; a disposed form, or
				// a result that is not a DataSet, is ignored.
				if (IsDisposed)
				{
					return;
				}
				if (!(callBackObject is DataSet))
				{
					return;
				}
				DataSet ds = callBackObject as DataSet;
				DataTable dt = dataGridViewBase1.DataSource as DataTable;
				// When the grid has no table yet, one is built with the same columns a search
				// would give.
				if (dt == null)
				{
					// doesn't exist create one
					dt = new DataTable();
					VeldazoDR.AddColumnsToTable(dt, ReportListDR.DBColumnDefinitions);
					dt.Columns.Add("ReportNameString", typeof(string));
                    dt.Columns.Add("FrequencyString", typeof(string));
					dataGridViewBase1.DataSource = dt;

				}
				DataRow row = dt.NewRow();
				// The row goes into the table before the refresh, so the refresh can find it and
				// scroll to it; at first only its Oid is set.
				dt.Rows.Add(row);
				ReportListDR dr = new ReportListDR(ds.Tables[0].Rows[0]);
				row["Oid"]	= dr.Oid;
				// don't get any other fields as the selectquery used to update the browse is ment for the browse to see the updates
				UpdateRowFromSelectQuery(dr.Oid, row);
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
				// set up ds
				DataSet ds = new DataSet();
				// The new record's dataset holds one ReportList row, with the description "New",
				// and an empty ReportListRecipient table.
				DataTable dt = new DataTable("ReportList");
				VeldazoDR.AddColumnsToTable(dt, ReportListDR.DBColumnDefinitions);
				DataRow row = dt.NewRow();
				ReportListDR dr = new ReportListDR(row);
				dr.Description = "New";
				dt.Rows.Add(row);
				ds.Tables.Add(dt);

				DataTable dt2 = new DataTable("ReportListRecipient");
				VeldazoDR.AddColumnsToTable(dt2, ReportListRecipientDR.DBColumnDefinitions);
				ReportListRecipientDR.AddNonDBColumnsToTable(dt2);
				ds.Tables.Add(dt2);

				ReportListEdit edit  = new ReportListEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = ds;
				// A new record's callback adds a row to the grid. For an edited record,
				// EditCompleteCallback refreshes the existing row.
				edit.AcceptHandler = new Callback(AddCompleteCallback);
				edit.Show();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		ReportListDR GetFromCurrentRow()
		{
			DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new ReportListDR(dr);
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (IsDisposed)
			{
				return;
			}

			try
			{
				DataSet ds = callbackObject as DataSet;
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					// The cast needs Oid to be an int, or the exception ends up in the status
					// strip. The scan stops at the first row with a matching Oid.
					int editedOid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow row in DataTable.Rows)
                    {
                        ReportListDR dr = new ReportListDR(row);
                        if(dr.Oid == editedOid)
                        {
                            UpdateRowFromSelectQuery(editedOid, row);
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

		public override void HandleEdit()
		{
			try
			{
				ReportListDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					throw(new Exception("Highlighted record not found to edit"));
				}
				int oid = dr.Oid;
				// Request dataset from server
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor gets the full record that the service returns for this Oid, not the
                // browse row.
                DataSet ds = service.GetReportListDataSet(oid);
				ReportListEdit edit  = new ReportListEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = ds;
				edit.AcceptHandler = new Callback(EditCompleteCallback);
				edit.Show();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				ReportListDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					throw(new Exception("Highlighted record not found to delete"));
				}
				int oid = dr.Oid;
                
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The local row is removed only after the server delete returns without an
                // exception.
                service.DeleteReportList(oid);
				DataTable.Rows.Remove(dr.Row);
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void ReportListBrowse_Load(object sender, System.EventArgs e)
		{
			// code common to all browses
			SetDefaultControlDetails(dataGridViewBase1);

			// The grid gets the shared browse defaults, then the first search runs with the
			// filters at their defaults.
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

	}
}
