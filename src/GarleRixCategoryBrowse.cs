/*
 * Browses GarleRixCategory rows, filtered by a code prefix and by keywords that must all appear in
 * the code or description. Loading the form and Search both run the same query and bind the
 * resulting table to the grid. Clear empties both criteria and searches again. In lookup mode,
 * Accept passes the highlighted row, wrapped as a GarleRixCategoryDR, to AcceptHandler; otherwise
 * it opens the edit form through HandleEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Veldazo
{
	/// <summary>
	/// browse for GarleRixCategory table
	/// </summary>
	public class GarleRixCategoryBrowse : BaseBrowseForm
	{
		#region "Class variables"

		/// <summary>
		/// Holds the table from the most recent search; each search replaces it.
		/// </summary>
		private System.Data.DataTable DataTable;
		private System.ComponentModel.IContainer components;
		private DataGridViewBase dataGridView1;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Browse over the GarleRixCategory table, searched by code prefix and by keywords
		/// that must all appear in the code or description.
		/// </summary>
		public GarleRixCategoryBrowse() : base()
		{
			InitializeComponent();
		}

		private void loadDataSetAndAssignToGrid()
		{
			this.Cursor = Cursors.WaitCursor;

			// Excludes rows whose Oid is 0 and gives the later AND clauses a WHERE to append to.
			string whereClause = " WHERE Oid <> 0 ";

			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string key = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				// Prefix match: a code of "AB" becomes Code like 'AB%', which matches ABC.
				whereClause += " AND Code like '" + key + "%'";
			}

			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				string key = this.upperCaseEdit_Keywords.Text;

				// Build up a number of 'AND' statements to locate items containing all the words in the string
				for (int n = 0; n < HelperString.FieldCount(key, ' '); n++)
				{
					// Each space-separated word adds its own AND clause, so every word must match.
					// For example, "RED CAR" adds '%RED%' and '%CAR%' against code + ' ' +
					// description, where coalesce keeps a null column from nulling the joined
					// text.
					string directoryCriterion = HelperString.SqlSafe(HelperString.Field(key, n, ' '));

					whereClause += " AND coalesce(Code,'') +' '+ coalesce(Description,'') like '%" + directoryCriterion + "%' ";
				}
			}

			string sqlstr = "SELECT * FROM GarleRixCategory ";
			sqlstr += whereClause;
			sqlstr += " ORDER BY Code ";

			CommonService cService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();

			System.Data.DataSet dataSet = cService.GetDataSetFromSql(sqlstr);

			DataTable = dataSet.Tables[0];
			this.dataGridView1.DataSource = DataTable;

			this.Cursor = Cursors.Default;
			this.dataGridView1.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Launch the edit page for this browse
		/// </summary>
		//
		// Accept
		//
		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow row = this.dataGridView1.GetHighlightedDataRowFromDataGridView();
						GarleRixCategoryDR dr = new GarleRixCategoryDR(row);
						AcceptHandler(dr);
					}
				}
				catch
				{
					//
					// On cancel, do nothing
					//
				}
				// Returns true even when the handler threw, because the catch above swallows the
				// error.
				return (true);
			}

			// Outside lookup, Accept behaves as Edit and returns false.
			HandleEdit();

			return (false);
		}

		public override void HandleClear()
		{
			//
			// Erase any search criteria
			//
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			
			// With both criteria empty, the reload lists every row except Oid 0.
			HandleSearch();
		}

		public override void HandleSearch()
		{
			//
			// Load the dataset that stores the list of 
			// records currently shown in the grid
			//
			loadDataSetAndAssignToGrid();
			dataGridView1.Focus();
		}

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager NameResources = new System.ComponentModel.ComponentResourceManager(typeof(GarleRixCategoryBrowse));
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Search.Image")));
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Clear.Image")));
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Cancel.Image")));
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Accept.Image")));
			// 
			// dataGridView1
			// 
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description});
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(592, 268);
			this.dataGridView1.TabIndex = 0;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(112, 298);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(210, 20);
			this.upperCaseEdit_Keywords.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(112, 278);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(210, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(2, 298);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(2, 278);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// GarleRixCategoryBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dataGridView1);
			this.Icon = ((System.Drawing.Icon)(NameResources.GetObject("$this.Icon")));
			this.Name = "GarleRixCategoryBrowse";
			this.Text = "GarleRix Category Browse";
			this.Load += new System.EventHandler(this.GarleRixCategoryBrowse_Load_1);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.dataGridView1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Wired to Load in InitializeComponent; grid defaults are set before the first query.
		/// </summary>
		private void GarleRixCategoryBrowse_Load_1(object sender, EventArgs e)
		{
			SetDefaultControlDetails(this.dataGridView1);

			loadDataSetAndAssignToGrid();
			dataGridView1.Focus();
		}
	}
}
