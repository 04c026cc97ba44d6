/*
 * Lists discount groups in a grid and opens edit windows for them. A search builds one SQL string
 * from the Code prefix, Keywords, Active switch and Top Number boxes, runs it through the common
 * service, binds the first returned table to the grid and keeps that table in the DataTable field.
 * Add and Edit open a DiscountGroupEdit window with a callback. When that window accepts, the
 * callback re-reads the one record by Oid and either refreshes the matching grid row or adds a new
 * one. Delete goes through the receivable service and then drops the row locally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
	public class DiscountGroupBrowse : BaseBrowseForm
	{
		#region Member data
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DataGridViewBase dataGridViewBase1;
        public SwitchEdit      switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private IntegerEdit integerEdit_Top;
        private Button button_TryKeywords;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column_RebateCode;
        private DataGridViewCheckBoxColumn Column3;
        /// <summary>
        /// Table from the latest search. EditCompleteCallback looks up rows in it and HandleDelete
        /// removes rows from it, so both rely on a search having run first.
        /// </summary>
        private System.Data.DataTable DataTable = null;

		#endregion

		#region Constructor
		public DiscountGroupBrowse()
		{
			InitializeComponent();
		}
		#endregion

        #region Misc functions
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountGroupBrowse));
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RebateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.integerEdit_Top = new Veldazo.IntegerEdit();
            this.button_TryKeywords = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 524);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 524);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(689, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(579, 524);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column2,
            this.Column_RebateCode,
            this.Column3});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 473);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "TaldazaRalbedorCode";
            this.Column4.FillWeight = 25F;
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column_RebateCode
            // 
            this.Column_RebateCode.DataPropertyName = "RebateCode";
            this.Column_RebateCode.HeaderText = "Rebate Code";
            this.Column_RebateCode.Name = "Column_RebateCode";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Active";
            this.Column3.HeaderText = "Active";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.DiscountGroupDR);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(446, 496);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 7;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(116, 496);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(116, 476);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(10, 496);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(10, 476);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(336, 476);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Top Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit_Top
            // 
            this.integerEdit_Top.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerEdit_Top.Location = new System.Drawing.Point(336, 496);
            this.integerEdit_Top.Name = "integerEdit_Top";
            this.integerEdit_Top.Size = new System.Drawing.Size(100, 20);
            this.integerEdit_Top.TabIndex = 6;
            // 
            // button_TryKeywords
            // 
            this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TryKeywords.BackColor = System.Drawing.Color.White;
            this.button_TryKeywords.Location = new System.Drawing.Point(10, 522);
            this.button_TryKeywords.Name = "button_TryKeywords";
            this.button_TryKeywords.Size = new System.Drawing.Size(129, 23);
            this.button_TryKeywords.TabIndex = 103;
            this.button_TryKeywords.Text = "&Try Keywords Instead";
            this.button_TryKeywords.UseVisualStyleBackColor = true;
            this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
            // 
            // DiscountGroupBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 572);
            this.Controls.Add(this.button_TryKeywords);
            this.Controls.Add(this.integerEdit_Top);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "DiscountGroupBrowse";
            this.Text = "Discount Group";
            this.Load += new System.EventHandler(this.DiscountGroupBrowse_Load_1);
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
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.integerEdit_Top, 0);
            this.Controls.SetChildIndex(this.button_TryKeywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        #region Data loading and page methods
        /// <summary>
        /// Builds the shared SELECT and join with no WHERE clause, so each caller appends its own
        /// filter. A topNumber of 0 leaves out TOP, while 50 gives SELECT TOP 50.
        /// CONCAT_NULL_YIELDS_NULL OFF makes SQL Server treat null as empty text when strings are
        /// concatenated. The left join keeps groups that have no rebate, with a null RebateCode.
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            string s = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            if (topNumber != 0)
                s += " TOP " + topNumber;
            s += " DiscountGroup.*, ";
            s += " Rebate.Code as RebateCode ";
            s += " FROM DiscountGroup ";
            
            s += "	LEFT OUTER JOIN Rebate on Rebate.oid = DiscountGroup.Rebate ";

            return s;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This always-true starting condition lets every later filter begin with AND.
            string whereClause = " WHERE DiscountGroup.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                whereClause += " AND DiscountGroup.Active = 1";
            }

			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// Prefix match: a Code of AB adds Code like 'AB%'.
				whereClause += " AND DiscountGroup.Code like '" + code  + "%'";
			}

			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each keyword field adds its own AND, so every keyword must appear somewhere in
				// the code or description. For RED BOX, a row needs both RED and BOX. The coalesce
				// calls keep a null code or description from dropping the row.
				for (int index = 0; index < HelperString.FieldCount (keywords, ' '); index++)
				{
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords, index, ' '));
					whereClause += " AND coalesce(DiscountGroup.Code,'') +' '+ coalesce(DiscountGroup.Description,'') like '%" + keyword  + "%' ";
				}
			}

            // A Top Number of 0 returns every matching row.
            string selectClause = GetBaseSelectSql(integerEdit_Top.IntValue);
            selectClause += whereClause;
            selectClause += " ORDER BY DiscountGroup.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
    		DataSet ds = commonService.GetDataSetFromSql(selectClause);
		
			// A null result empties the grid but leaves the DataTable field as it was.
			if (ds != null)
			{
                setNonDBFieldsInDataSet(ds);
				DataTable = ds.Tables[0];
				dataGridViewBase1.DataSource = DataTable;
			}
			else
				dataGridViewBase1.DataSource = null;		
        }

		/// <summary>
		/// In lookup mode, wraps the highlighted row in a DiscountGroupDR, passes it to
		/// AcceptHandler and returns true. On an error it returns false and shows the message in
		/// the status strip. Outside lookup mode it opens the editor for the highlighted row and
		/// returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        DiscountGroupDR DiscountGroupDR = new DiscountGroupDR(dataRow);
                        AcceptHandler(DiscountGroupDR);
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			
			HandleEdit();
			return false;
		}

		/// <summary>
		/// Resets Active to on and empties Code and Keywords, then searches again. Top Number keeps
		/// its value.
		/// </summary>
		public override void HandleClear()
		{
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";

			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Re-reads one record by Oid with the same select the grid uses. It copies the result into
		/// browseRow only when exactly one row comes back, and scrolls the row into view either
		/// way.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, System.Data.DataRow browseRow)
		{
            string selectClause = GetBaseSelectSql(0);
            selectClause += " WHERE DiscountGroup.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(selectClause);

            if (ds != null)
            {
                setNonDBFieldsInDataSet(ds);
                if (ds.Tables[0].Rows.Count == 1)
                {
                    DataRow dataRow = ds.Tables[0].Rows[0];
                    VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
                }
            }

            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
		}

		private System.Data.DataTable setNonDBFieldsInDataSet(System.Data.DataSet ds)
		{
			return ds.Tables[0];
		}

		/// <summary>
		/// Runs when the add window accepts, with a DataSet whose first row carries the saved Oid.
		/// The IsDisposed check stops it from touching a closed browse, since the add window is
		/// shown without blocking.
		/// </summary>
		private void AddCompleteCallback(Object callBackObject)
		{
			try
			{
				if (this.IsDisposed)
					return;
				
				System.Data.DataSet ds = callBackObject as System.Data.DataSet;
				if (ds == null)
					return;
				
				DiscountGroupDR theDataRow = new DiscountGroupDR(ds.Tables[0].Rows[0]);
					
				// If no grid details
				DataTable dt = dataGridViewBase1.DataSource as System.Data.DataTable;	
				// If no search has bound a table yet, the grid is bound to a query for the new
				// record alone. Otherwise a blank row holding the Oid is added and then filled
				// from the database.
				if (dt == null)
				{
                    string selectClause = GetBaseSelectSql(0);
                    selectClause += " WHERE DiscountGroup.Oid = " + theDataRow.Oid;

                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet ds2 = commonService.GetDataSetFromSql(selectClause);
                    setNonDBFieldsInDataSet(ds2);
					dataGridViewBase1.DataSource = ds2.Tables[0];
				}
				else
				{	
					System.Data.DataRow browseRow = dt.NewRow(); 
					dt.Rows.Add(browseRow);
					browseRow["Oid"] = theDataRow.Oid;

					UpdateRowFromSelectQuery(theDataRow.Oid, browseRow);
            	}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Builds a one-row DiscountGroup table from the DR column definitions, with defaults
		/// Active, code NEW and description New. It then opens the edit window on that table
		/// without blocking, and AddCompleteCallback adds the saved record to the grid.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
                System.Data.DataTable dataTable = new System.Data.DataTable("DiscountGroup");
                VeldazoDR.AddColumnsToTable(dataTable, Veldazo.DiscountGroupDR.DBColumnDefinitions);

                System.Data.DataRow dataRow = dataTable.NewRow();
                DiscountGroupDR DiscountGroupDR = new DiscountGroupDR(dataRow);
                DiscountGroupDR.Active = true;
                DiscountGroupDR.Code = "NEW";
                DiscountGroupDR.Description = "New";

                dataTable.Rows.Add(dataRow);

                DiscountGroupEdit DiscountGroupEdit = new DiscountGroupEdit();
                DiscountGroupEdit.MdiParent = this.MdiParent;
                DiscountGroupEdit.DataSet = new DataSet();
                DiscountGroupEdit.DataSet.Tables.Add(dataTable);
                DiscountGroupEdit.AcceptHandler = new Callback(AddCompleteCallback);
                DiscountGroupEdit.Show();
	
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private DiscountGroupDR GetFromCurrentRow()
		{
            DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            return new DiscountGroupDR(dataRow);
		}

		/// <summary>
		/// Runs when the edit window accepts. It finds the grid row whose Oid matches the first
		/// returned row and refreshes it from the database; if no row matches, the grid is left as
		/// it is.
		/// </summary>
		private void EditCompleteCallback(Object callbackObject)
		{
			if (this.IsDisposed)
				return;
				
			try
			{
                System.Data.DataSet ds = callbackObject as System.Data.DataSet;

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (System.Data.DataRow browseRow in DataTable.Rows)
                    {
                        DiscountGroupDR DiscountGroupDR = new DiscountGroupDR(browseRow);
                        if (DiscountGroupDR.Oid == oid)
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
		/// Loads the full record for the highlighted row's Oid from the receivable service rather
		/// than using the grid row. It then opens the edit window on it without blocking.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
                DiscountGroupDR DiscountGroupDR = GetFromCurrentRow();
                if (DiscountGroupDR == null)
                    throw new Exception("Highlighted record not found to edit");
                int oid = DiscountGroupDR.Oid;

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet dataSet = receivableService.GetDiscountGroupDataSet(oid);

                DiscountGroupEdit DiscountGroupEdit = new DiscountGroupEdit();
                DiscountGroupEdit.MdiParent = this.MdiParent;
                DiscountGroupEdit.DataSet = dataSet;
                DiscountGroupEdit.AcceptHandler = new Callback(EditCompleteCallback);
                DiscountGroupEdit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

        /// <summary>
        /// The grid row is removed only after the service call returns. If the call throws, the row
        /// stays and the message goes to the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                DiscountGroupDR DiscountGroupDR = GetFromCurrentRow();
                if (DiscountGroupDR == null)
                    throw new Exception("Highlighted record not found to delete");

                int oid = DiscountGroupDR.Oid;
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                receivableService.DeleteDiscountGroup(oid, false);

                // Remove from browse
                DataTable.Rows.Remove(DiscountGroupDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// Hides the Rebate Code column unless the user holds the security role named on the
        /// payables manager record, then runs the first search.
        /// </summary>
        private void DiscountGroupBrowse_Load_1(object sender, EventArgs e)
        {

            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.RebateViewSecurityRole))
                Column_RebateCode.Visible = false;
			
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

		/// <summary>
		/// Moves any Code text onto the end of Keywords and searches again, turning a prefix match
		/// into a contains match. For example, Code AB with Keywords RED becomes Keywords RED AB
		/// with an empty Code.
		/// </summary>
		private void button_TryKeywords_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
				{
					upperCaseEdit_Keywords.Text = upperCaseEdit_Keywords.Text + " " + upperCaseEdit_Code.Text;
					upperCaseEdit_Code.Text = "";
				}
				
				HandleSearch();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}
	}
}
