#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Veldazo;
using VeldazoV7Services;

#endregion // using

namespace Veldazo
{
	/// <summary>
	/// Browse for GeneralLedgerReport</summary>
	public class GeneralLedgerReportBrowse : BaseBrowseForm
	{
		#region private declarations
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		#endregion // private declarations

		#region private data
		private System.Data.DataTable DataTable;

		private System.ComponentModel.IContainer components;

		#region Designer variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public UpperCaseEdit upperCaseEdit_Code;
		#endregion Designer variables

		#endregion // private data

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public GeneralLedgerReportBrowse()
		{
			// Required designer variable.
			InitializeComponent();

		}
		#endregion // Constructors

		/// <summary>
		/// Gets called whenever the search button is clicked and
		/// when we first load the data
		/// </summary>
		void loadDataSetAndAssignToGrid()
		{
			string where = "";
			// The filter starts empty so each condition can be appended with AND; with no
			// conditions at all no WHERE clause is emitted and every report is listed.
			if (switchEdit_Active.Checked) where = HelperString.AddWithAnd(where," Active = 1");
			
			 if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text) )
			{
				// Single quotes are doubled because the text is spliced straight into the SQL
				// string; a code such as O'NEIL becomes O''NEIL and stays inside the literal.
				string code = upperCaseEdit_Code.Text.Replace("'", "''");
				where = HelperString.AddWithAnd(where, " Code like '" + code + "%'");
			}

			if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text) )
			{
				// keywords are split up by spaces and they all have to match
				string phrase = upperCaseEdit_Keywords.Text;
				// Every space-separated word adds its own AND condition, so "CASH BANK" matches
				// only rows whose code plus description contain both words, in any order.
				for(int i=0; i < HelperString.FieldCount(phrase, ' '); i++)
				{
					// Code and description are joined with coalesce so a null in either column
					// still lets a keyword match the other.
					string keyword = HelperString.Field(phrase, i, ' ').Replace("'", "''");
					where = HelperString.AddWithAnd(where, " coalesce(Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' ");
				}
			}
			string sqlstatement = "SELECT ";
			sqlstatement += " * FROM GeneralLedgerReport ";
			// The WHERE keyword is added only when at least one filter was built, so an empty
			// filter yields a plain select of the whole table.
			if (where.Length >0) sqlstatement +=  " WHERE " + where;
			sqlstatement += " ORDER BY Code ";

			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			System.Data.DataSet dataSet = service.GetDataSetFromSql(sqlstatement);
			// A null data set clears the grid, so the old rows are not left showing after a failed
			// load.
			if (dataSet != null)
			{
				// This table is the one later edits, adds and deletes change in place, so the grid
				// updates without a fresh query.
				DataTable = dataSet.Tables[ 0 ];
				dataGridView1.DataSource = DataTable;
			}
			else
			{
				dataGridView1.DataSource = null;
			}
		}

		#region overrides

		///<summary>
		/// Accept event
		///</summary>
		///<history>
		///</history>
		public override bool HandleAccept()
		{
			// In lookup mode the chosen row is handed to the caller instead of being opened for
			// edit; returning true lets the base form close.
			if (this.InLookup)
			{
				// Any failure while reading the current row is swallowed, so a lookup with no row
				// selected still closes without a selection.
				try
				{
					// if AcceptHandler != null then call it
					if (AcceptHandler != null)
					{
						DataGridViewRow acceptRow = this.dataGridView1.CurrentRow;
          
						System.Data.DataRowView dataRowView = acceptRow.DataBoundItem as System.Data.DataRowView;
						System.Data.DataRow dataRow = dataRowView.Row;
						GeneralLedgerReportDR dr = new GeneralLedgerReportDR(dataRow);
						AcceptHandler(dr);
					}
				}
				catch{}
				return true;			
			}
			
			// edit it
			HandleEdit();
			return false;	
		}

		///<summary>
		/// Clear the search criteria event
		///</summary>
		///<history>
		///</history>
		public override void HandleClear()
		{
			// Clearing restores the defaults, with the active filter on, and then runs the search
			// again so the grid matches the empty criteria.
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		///<summary>
		/// Search Event
		///</summary>
		///<history>
		///</history>
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			this.dataGridView1.Focus();
		}

		///<summary>
		/// Add a new record
		///</summary>
		///<history>
		///</history>
		public override void HandleAdd()
		{
			try
			{
				System.Data.DataSet dataSet = null;
				// get a new child gl report from this parent
				try
				{
					// When a row is highlighted, its data set is loaded to seed the new report; a
					// missing row or a failed load leaves the data set null.
					System.Data.DataRow dataRow = this.dataGridView1.GetHighlightedDataRowFromDataGridView();
					if (dataRow != null)
					{
						GeneralLedgerReportDR parentDR = new GeneralLedgerReportDR(dataRow);
					
						// create our data set
						GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
						dataSet = service.GetGeneralLedgerReportDataSet( parentDR.Oid);
					}
				}
				catch{}

				GeneralLedgerReportEdit dialog = new GeneralLedgerReportEdit();
				dialog.MdiParent = this.MdiParent;
				// ConstructDataSet receives either the highlighted report's data set or null, so
				// add works with or without a selected row.
				dialog.DataSet = GeneralLedgerReportDR.ConstructDataSet(dataSet);

				// connect up our AddCompleteCallback method
				dialog.AcceptHandler = new Callback(AddCompleteCallback);
				dialog.Show();
			}
			catch(Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		///<summary>
		/// Delete a record
		///</summary>
		///<history>
		///</history>
		public override void HandleDelete()
		{
			try
			{
				// which dr do we want to delete
				GeneralLedgerReportDR deleteDR = GetFromCurrentRow();
				
				// Without a current row there is nothing to delete, and the exception text goes to
				// the status strip.
				if (deleteDR == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}

				// find the oid of the record to delete
				int Oid = deleteDR.Oid;
			 
				// lets do the delete
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				service.DeleteGeneralLedgerReport(Oid);
			 					
				// we dont need to requery, just remove the row from the table as it has been deleted
				this.DataTable.Rows.Remove( deleteDR.Row );
			} 
			catch(Exception e) 
			{
				StatusStripText = e.Message;
			}
		}


		/// <summary>
		/// Edit a record
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				// which dr do we want to edit
				GeneralLedgerReportDR drToEdit = GetFromCurrentRow();
				
				if (drToEdit == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				int Oid = drToEdit.Oid;

				// create our data set
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				System.Data.DataSet dataSet = service.GetGeneralLedgerReportDataSet(drToEdit.Oid);

				GeneralLedgerReportEdit dialog = new GeneralLedgerReportEdit();
				dialog.MdiParent = this.MdiParent;
				dialog.DataSet = dataSet;
				
				// connect up our EditCompleteCallback method
				dialog.AcceptHandler = new Callback(EditCompleteCallback);
				dialog.Show();
			}
			catch(Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		/// <summary>
		/// Get an dr from the current highlighted row
		/// </summary>
		/// <returns>the dr from the datatable</returns>
		/// <history>
		/// </history>
		GeneralLedgerReportDR GetFromCurrentRow()
		{
			DataGridViewRow row = dataGridView1.CurrentRow;
			if (row == null) return null;
			// Each step can be null, such as no current row or the new-row placeholder, and any of
			// them means no record to act on.
			System.Data.DataRowView dataRowView = row.DataBoundItem as System.Data.DataRowView;
			if (dataRowView == null) return null;
			System.Data.DataRow dataRow = dataRowView.Row;
			if (dataRow == null) return null;
			return new GeneralLedgerReportDR(dataRow);
		}

		/// <summary>
		/// convert the datatable within a dataset to a GeneralLedgerReportDR
		/// </summary>
		/// <param name="dataSet">the dataset to get the datatable from</param>
		/// <returns>a new dr or null if out of bounds</returns>
		/// <history>
		/// </history>
		GeneralLedgerReportDR GetFromDataSet(System.Data.DataSet dataSet)
		{
			try
			{
				// Any missing table or row returns null instead of throwing, so callers must allow
				// for null.
				System.Data.DataTable dataTable = dataSet.Tables[0];
				return new GeneralLedgerReportDR(dataTable.Rows[0]);
			}
			catch
			{
				return null;
			}		
		}

		/// <summary>
		/// Callback for the edit accept
		/// </summary>
		/// <param name="callbackObject">the dataset that has been edited</param>
		public void EditCompleteCallback(object callbackObject)
		{
			// If the form has closed then just discard the event
			if (this.IsDisposed) return;
			
			// lets update our current record in the datagrid
			try
			{
				#region Update row in grid
				// convert to a dr
				GeneralLedgerReportDR drForm = GetFromDataSet( callbackObject as System.Data.DataSet );
				// Only the grid columns Code, Description and Active are copied back; other edited
				// fields are not shown here and need no refresh.
				GeneralLedgerReportDR drGrid = null;
				// loop through the rows in the datatable, when we find the row in our grid
				// initialise it, and exit the loop
				foreach (System.Data.DataRow row in DataTable.Rows)
				{
					drGrid = new GeneralLedgerReportDR(row);
					// if this is the row we created/edited, then assign it, exit loop
					if (drGrid.Oid == drForm.Oid)
					{
						drGrid.Code = (drForm.Code);
						drGrid.Description = (drForm.Description);
						drGrid.Active = (drForm.Active);
						break;
					}
				}
				#endregion
			}
			catch(Exception e) 
			{
				StatusStripText = e.Message;
			}
		}


		/// <summary>
		/// Callback for the add accept
		/// </summary>
		/// <param name="callbackObject">the dataset that has been added</param>
		public void AddCompleteCallback(object callbackObject)
		{
			// If the form has closed then just discard the event
			if (this.IsDisposed) return;
			
			// add a row to the grid
			try
			{
				System.Data.DataSet dataSet = callbackObject as System.Data.DataSet;
				// convert to a dr
				System.Data.DataTable dataTable = dataSet.Tables[0];
				System.Data.DataRow row = dataTable.Rows[0];
			
				GeneralLedgerReportDR drForm = new GeneralLedgerReportDR(row);
			
				// lets update our inmemory datatable which updates the datagrid
				System.Data.DataTable DataTable = dataGridView1.DataSource as System.Data.DataTable;
				
				// add this row to the datatable, with its data
				GeneralLedgerReportDR tempdr = new GeneralLedgerReportDR(DataTable.NewRow());

				// add a new row to the datatable, with its data
				// always add the oid first
				tempdr.Row["Oid"] = drForm.Oid;
				tempdr.Description = drForm.Description;
				tempdr.Code = drForm.Code;
				tempdr.Active = drForm.Active;

				// Adding to the bound table shows the new row in the grid without querying again.
				DataTable.Rows.Add(tempdr.Row);
			}
			catch(Exception e) 
			{
				StatusStripText = e.Message;
			}
		}
		#endregion


		#region Event Handlers

		/// <summary>
		/// Handle the form Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GeneralLedgerReportBrowse_Load(object sender, System.EventArgs e)
		{
			SetDefaultControlDetails(dataGridView1);
			loadDataSetAndAssignToGrid();
			this.dataGridView1.Focus();
		}

		string getWordFilePathAndFilename(string filename)
		{
			// put it in the startup path
			string StartUpPath = Application.StartupPath;
			// A trailing backslash is added only when missing, so "C:\App" and "C:\App\" both give
			// "C:\App\LLManual411.doc".
			if (!StartUpPath.EndsWith(@"\"))
			{
				StartUpPath = StartUpPath + @"\";
			}
			StartUpPath = StartUpPath + filename;
			return StartUpPath;
		}

		void button_PreviewGuide_Click(object sender, System.EventArgs e)
		{
			try
			{
				// DEV ONLY
				// is there an environment variable that represents the drive mapping
				if (Environment.GetEnvironmentVariable("VeldazoDevelopment") != null)
				{
					HelperProcess.RunProcess(@"\\devserver.example\DATA\MSR\Cmm\LLManual411.doc");
				}
				else
				{
					HelperProcess.RunProcess(getWordFilePathAndFilename("LLManual411.doc"));
				}
			}
			catch( System.Exception Ex )
			{
				StatusStripText = Ex.Message;
			}
		}

		#endregion Event Handlers

		#region Windows Forms Designer generated code

		/// <summary>
		/// Dispose of components.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private Veldazo.DataGridViewBase dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		private Button button_PreviewGuide;
		

		
		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support.</summary>
		/// <history>
		/// </history>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerReportBrowse));
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.button_PreviewGuide = new Veldazo.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.TabIndex = 7;
			// 
			// button_Clear
			// 
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.TabIndex = 8;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.TabIndex = 10;
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.TabIndex = 9;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.switchEdit_Active.Location = new System.Drawing.Point(489, 299);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 6;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(121, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(183, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label2.Location = new System.Drawing.Point(121, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.label1.Location = new System.Drawing.Point(6, 279);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridView1
			// 
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(592, 276);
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
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.FillWeight = 50F;
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			// 
			// button_PreviewGuide
			// 
			this.button_PreviewGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button_PreviewGuide.Location = new System.Drawing.Point(310, 297);
			this.button_PreviewGuide.Name = "button_PreviewGuide";
			this.button_PreviewGuide.Size = new System.Drawing.Size(149, 23);
			this.button_PreviewGuide.TabIndex = 5;
			this.button_PreviewGuide.Text = "GL Report Writer Guide";
			this.button_PreviewGuide.UseVisualStyleBackColor = true;
			this.button_PreviewGuide.Click += new System.EventHandler(this.button_PreviewGuide_Click);
			// 
			// GeneralLedgerReportBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.button_PreviewGuide);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GeneralLedgerReportBrowse";
			this.Text = "General Ledger Report Browse";
			this.Load += new System.EventHandler(this.GeneralLedgerReportBrowse_Load);
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.button_Search, 0 );
			this.Controls.SetChildIndex( this.button_Clear, 0 );
			this.Controls.SetChildIndex(this.dataGridView1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.button_PreviewGuide, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion InitializeComponent
		#endregion
	}
}
