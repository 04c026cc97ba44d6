/*
 * A browse form that lists LLPaperType records by description and lets the user add, edit and
 * delete them. In lookup mode it hands the highlighted record to AcceptHandler instead. Load,
 * Search and Clear all reload the whole table, ordered by description, into the DataTable field
 * and bind it to the grid. Add and Edit open an LLPaperTypeEdit whose accept callback re-queries
 * the one affected record by oid, refreshes its grid row and selects it. Delete removes the record
 * through the service first and then drops the local row.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

#endregion

namespace Veldazo
{
	public class LLPaperTypeBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Disposed in Dispose together with the form.
		/// </summary>
		private IContainer components;//Required by designer
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn Description;
		/// <summary>
		/// The table the grid is bound to. It is set only by loadDataSetAndAssignToGrid and is read
		/// by EditCompleteCallback and HandleDelete.
		/// </summary>
		private DataTable DataTable;

		protected override void Dispose( bool disposing )
		{
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
		}

		#region InitializeComponent
        /// <summary>
        /// The grid is anchored on all sides and has one column bound to Description. Each
        /// SetChildIndex moves a control to the front, so the buttons end up drawn above the grid.
        /// </summary>
        private void InitializeComponent()
		{
            ComponentResourceManager rm = new ComponentResourceManager( typeof( LLPaperTypeBrowse ) );
			this.dataGridViewBase1 = new DataGridViewBase();
            this.Description = new DataGridViewTextBoxColumn();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewBase1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = Color.White;
			this.button_Search.ForeColor = Color.Black;
			this.button_Search.Image = ( (System.Drawing.Image)( rm.GetObject( "button_Search.Image" ) ) );
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = Color.White;
			this.button_Clear.ForeColor = Color.Black;
			this.button_Clear.Image = ( (System.Drawing.Image)( rm.GetObject( "button_Clear.Image" ) ) );
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.BackColor = Color.White;
			this.button_Cancel.ForeColor = Color.Black;
			this.button_Cancel.Image = ( (System.Drawing.Image)( rm.GetObject( "button_Cancel.Image" ) ) );
			this.button_Cancel.UseVisualStyleBackColor = false;
			// 
			// button_Accept
			// 
			this.button_Accept.BackColor = Color.White;
			this.button_Accept.ForeColor = Color.Black;
			this.button_Accept.Image = ( (System.Drawing.Image)( rm.GetObject( "button_Accept.Image" ) ) );
			this.button_Accept.UseVisualStyleBackColor = false;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) 
							| AnchorStyles.Left )
							| AnchorStyles.Right ) ) );
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange( new DataGridViewColumn[] {
            this.Description} );
			this.dataGridViewBase1.Location = new Point( 0, 1 );
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new Size( 592, 318 );
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// LLPaperTypeBrowse
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 592, 373 );
			this.Controls.Add( this.dataGridViewBase1 );
			this.Location = new Point( 0, 0 );
			this.Name = "LLPaperTypeBrowse";
			this.Text = "Paper Type Browse";
			this.Load += new EventHandler( this.LLPaperTypeBrowse_Load );
            this.Controls.SetChildIndex( this.dataGridViewBase1, 0 );
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.button_Search, 0 );
            this.Controls.SetChildIndex( this.button_Clear, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewBase1 ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion

		#region Class Construction and Destruction
		public LLPaperTypeBrowse()
		{
			// Required for Windows Form Designer support
			InitializeComponent();			
		}
		#endregion

		#region Browse-Creation Methods
		/// <summary>
		/// It selects every column, so the same base query serves both the full load and the
		/// single-row refresh.
		/// </summary>
		private string GetBaseSelectSql()
		{
            string sql = "SELECT ";
            sql += " LLPaperType.* ";
            sql += " FROM LLPaperType ";
            return sql;
        }
        private void loadDataSetAndAssignToGrid()
        {
            string sql = GetBaseSelectSql();
            sql += " ORDER BY LLPaperType.Description ";
            
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);

            if(ds != null)
            {
                DataTable = ds.Tables[0];

                // A wrapper is built for each row and then discarded; any effect comes from the
                // LLPaperTypeDR constructor.
                foreach (DataRow dr in DataTable.Rows)
                {                    
                    new LLPaperTypeDR(dr);
                }

                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                // A null dataset clears the grid, but the DataTable field keeps whatever table it
                // held before.
                dataGridViewBase1.DataSource = null;
            }
        }
        #endregion

        #region Button Event Handlers
		/// <summary>
		/// In lookup mode it returns true on success, including when no handler is set, and false
		/// with a status message on error. Outside lookup mode it opens the editor and returns
		/// false, which keeps the browse open.
		/// </summary>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
                    if(AcceptHandler != null)
					{
						DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						LLPaperTypeDR LLPaperTypeDR = new LLPaperTypeDR(dr);
						AcceptHandler(LLPaperTypeDR);
					}
				}
				catch(Exception ex)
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
		/// There is no filter here, so clearing just reloads all rows.
		/// </summary>
		public override void HandleClear()
		{
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();

			dataGridViewBase1.Focus();
		}
        /// <summary>
        /// Re-reads one record by oid and copies only its Description into browseRow. If the query
        /// does not return exactly one row, nothing is copied, but the row is still located and
        /// selected.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE LLPaperType.Oid=" + oid + " ";
            
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);

            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow selectDR = ds.Tables[0].Rows[0];

                LLPaperTypeDR dr = new LLPaperTypeDR(browseRow);

                LLPaperTypeDR selectLLPaperTypeDR = new LLPaperTypeDR(selectDR);
                dr.Description = selectLLPaperTypeDR.Description;
            }

            //Find the row displaying the orginal req record and select it
            foreach(DataGridViewRow dgvr in dataGridViewBase1.Rows)
            {
                DataRowView dv = (DataRowView)dgvr.DataBoundItem;
                // Rows are matched by reference to the DataRow, not by oid.
                if (dv.Row == browseRow)
                {
                    // The grid scrolls only when the row is off screen, then makes it the current
                    // cell so the highlight follows the record.
                    if (!dgvr.Displayed)
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = dgvr.Index;

                    dataGridViewBase1.CurrentCell = dgvr.Cells[0];
                    dgvr.Selected = true;
                    dgvr.Cells[0].Selected = true;

                    //select the row and stop the loop
                    break;
                }
            }
        }

        /// <summary>
        /// Receives the saved dataset from the editor and takes the oid from its first row. If the
        /// grid has no table, for example because the load returned null, one is built from the
        /// column definitions. A blank row holding only the Oid is added and then filled by the
        /// re-query.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if(this.IsDisposed)
                {
                    //Cannot do anything to browse form as it is no longer required
                    return;
                }

                DataSet ds = callBackObject as DataSet;                

                if (ds == null)
                    return;
			
                DataTable dt = dataGridViewBase1.DataSource as DataTable;

                if(dt == null)
                {
                    dt = new DataTable();                    
                    VeldazoDR.AddColumnsToTable(dt, Veldazo.LLPaperTypeDR.DBColumnDefinitions);

                    this.dataGridViewBase1.DataSource = dt;
                }

                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);

                LLPaperTypeDR LLPaperTypeDR = new LLPaperTypeDR( ds.Tables[0].Rows[0] );
                dr["Oid"] = LLPaperTypeDR.Oid;

                UpdateRowFromSelectQuery(LLPaperTypeDR.Oid, dr);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

		/// <summary>
		/// Builds a one-table dataset named LLPaperType with one row whose Description defaults to
		/// "NEW". The editor works on this dataset, and accepting it triggers AddCompleteCallback.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				DataTable dt = new DataTable("LLPaperType");
				VeldazoDR.AddColumnsToTable(dt, Veldazo.LLPaperTypeDR.DBColumnDefinitions);

				DataRow dr = dt.NewRow();
				LLPaperTypeDR LLPaperTypeDR = new LLPaperTypeDR(dr);
				LLPaperTypeDR.Description = "NEW";
				dt.Rows.Add(dr);

				LLPaperTypeEdit f = new LLPaperTypeEdit(); 
		
				f.MdiParent = this.MdiParent; 
		
				f.DataSet = new DataSet();
				f.DataSet.Tables.Add(dt);

                f.AcceptHandler = new Callback(AddCompleteCallback);

                f.Show(); 
			
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

        /// <summary>
        /// Returns null when there is no current row, when it is not bound to a DataRowView, or
        /// when the view has no row.
        /// </summary>
        private LLPaperTypeDR GetFromCurrentRow()
        {
            DataGridViewRow dgvr = dataGridViewBase1.CurrentRow;

            if (dgvr == null)
                return null;

            DataRowView dv = dgvr.DataBoundItem as DataRowView;

            if (dv == null)
                return null;

            DataRow dr = dv.Row;

            if (dr == null)
                return null;

            return new LLPaperTypeDR(dr);
        }

        /// <summary>
        /// Does nothing for a null or empty dataset. Otherwise it refreshes the first DataTable row
        /// whose Oid matches the edited record.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                //not required;
                return;
            }

            try
            {
                DataSet ds = callbackObject as DataSet;
            
                if (ds == null)
                    return;

                if (ds.Tables[0].Rows.Count > 0)
                {
                    int editedOid = (int)ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow row in DataTable.Rows)
                    {
                        LLPaperTypeDR dr = new LLPaperTypeDR(row);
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

		/// <summary>
		/// The editor gets a fresh dataset from the service by oid rather than the grid row, so it
		/// sees the stored record, not the browse's copy.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
                LLPaperTypeDR LLPaperTypeDR = GetFromCurrentRow();

                if(LLPaperTypeDR == null)
                    throw new Exception("Highlighted record not found to edit");
					
                int paperTypeOid = LLPaperTypeDR.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet ds = commonService.GetLLPaperTypeDataSet(paperTypeOid);

                LLPaperTypeEdit LLPaperTypeEdit = new LLPaperTypeEdit();

                // Set the MdiParent to the MDI form.
                LLPaperTypeEdit.MdiParent = this.MdiParent;

                LLPaperTypeEdit.DataSet = ds;

                LLPaperTypeEdit.AcceptHandler = new Callback(EditCompleteCallback);

                LLPaperTypeEdit.Show();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

        /// <summary>
        /// The service delete runs first, so if it throws, the row stays in the grid and the
        /// message goes to the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                LLPaperTypeDR paperTypeDR = GetFromCurrentRow();

                if(paperTypeDR == null)
                    throw new Exception("Highlighted record not found to delete");

                int paperTypeOid = paperTypeDR.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                commonService.DeleteLLPaperType(paperTypeOid);

                DataTable.Rows.Remove(paperTypeDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
		#endregion

		#region Event Handlers
		/// <summary>
		/// SetDefaultControlDetails is applied to the grid before the first load.
		/// </summary>
		private void LLPaperTypeBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);

			loadDataSetAndAssignToGrid();

			dataGridViewBase1.Focus();

		}
		#endregion
	}
}
