/*
 * Edits one general ledger report header and its ordered report lines, which are held in a DataSet
 * with a GeneralLedgerReport table and a GeneralLedgerReportLine table, and saves or previews them
 * through the general ledger service. The caller assigns DataSet before the form loads. Load then
 * binds the header controls and the lines grid to those tables and sorts the grid by SortOrder.
 * Adding or editing a line opens a child line editor on a DataRow of the same table, and its
 * accept callback renumbers every line in tens by grid order. Accept and "Save and Preview" both
 * validate the undeleted lines, save the whole DataSet and replace the form's DataSet with the one
 * returned; preview then picks a report class by the header's Layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// Edit form for a general ledger report and its report lines.
    /// </summary>
    public class GeneralLedgerReportEdit : BaseEditForm
    {
     
        /// <summary>
        /// Must be assigned by the caller before the form is shown, because Load reads row 0 of the
        /// GeneralLedgerReport table and binds both tables. A successful save replaces it with the
        /// DataSet the service returns.
        /// </summary>
        public DataSet DataSet;

        private IContainer components;

        private BindingSource bindingSource_GeneralLedgerReport;

	    private DataGridViewBase grdReportLines;

		private GroupBox groupBox1;
		private Button button_PreviewReport;
		private DateMonthEndEdit dateMonthEndEdit_PreviewDate;
		private Label label18;
        private BaseCombo baseCombo_Layout;
        private Label label15;
        private SwitchEdit switchEdit_UseLocalCurrency;
        private SwitchEdit switchEdit_Actve;
        private NameEdit nameEdit1;
        private Label label2;
		private Label label1;
		private UpperCaseEdit upperCaseEdit1;
        private DataGridViewTextBoxColumn Column_Sort;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private Label label3;
        private BranchLookUp branchLookUp1;
        private Button button_ViewHelp;
    
		/// <summary>
		/// Builds the controls and loads the Layout combo from the enum, with _Monthly123 as the
		/// initial choice. Outside design mode it then checks the maintenance security role, so
		/// this check runs when the form is constructed, before Load.
		/// </summary>
		public GeneralLedgerReportEdit()
		{
			InitializeComponent();

            baseCombo_Layout.InitialiseComboUsingEnum(typeof(enumGeneralLedgerReportLayout), enumGeneralLedgerReportLayout._Monthly123);

			//Don't run in design mode
			if(!this.DesignMode)
            {
                GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

                GeneralLedgerManagerDR generalLedgerManagerDR = service.GetGeneralLedgerManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR.MaintenanceSecurityRole);
            }
		}

        /// <summary>
        /// Checks rules on this item and saves dataset if saveable
        /// </summary>
        /// <returns>the returned dataset</returns>
        private DataSet CheckAndSaveThisReport()
        {
            // Validation stops at the first line that throws, so only one failure is needed to
            // block the save. Deleted rows are skipped because reading fields of a row in the
            // Deleted state throws in ADO.NET.
            bool anyErrors = false;
            foreach (DataRow row in DataSet.Tables["GeneralLedgerReportLine"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    GeneralLedgerReportLineDR grld = new GeneralLedgerReportLineDR(row);

                    try
                    {
                        // CheckValidAndSetLastError signals an invalid line by throwing; the
                        // exception itself is dropped and replaced by the single message below.
                        grld.CheckValidAndSetLastError();
                    }
                    catch (Exception)
                    {
                        anyErrors = true;
                        break;
                    }
                }
            }

            if(anyErrors)
            {
                throw new Exception("There validation errors on the report lines please correct before saving");
            }
            
            GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
               
            
            // The returned DataSet is what callers adopt as the form's DataSet, so later edits
            // work on the server's saved copy rather than on the one just sent.
            return generalLedgerService.SetGeneralLedgerReportDataSet(DataSet);
        }
        
        /// <summary>
        /// Set up all the bindings in this formn
        /// </summary>
        private void SetDataBindings()
        {
            // The header binding source gets the whole table, and Load builds the title from row
            // 0, so one header row is assumed.
            bindingSource_GeneralLedgerReport.DataSource	= DataSet.Tables["GeneralLedgerReport"];
            grdReportLines.DataSource                       = DataSet.Tables["GeneralLedgerReportLine"];

            // Sorting the grid by the SortOrder column orders the lines table's view, and that is
            // the order SetSortOrderOnExistingReport walks when it renumbers.
            grdReportLines.Sort(Column_Sort, ListSortDirection.Ascending);
        }
    
        /// <summary>
        /// Overriden accept command
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept()
        {
            // EndEdit pushes any value still pending in a bound header control into the row;
            // without it the last typed change would be missing from the save.
            bindingSource_GeneralLedgerReport.EndEdit();

            try
            {
               DataSet savedDataSet = CheckAndSaveThisReport();
                
                //Invoke the callback
                if(AcceptHandler != null)
                {
                    // The saved DataSet goes to the callback before this form adopts it, and
                    // AcceptChanges then marks all rows unchanged so the next save starts from a
                    // clean state.
                    AcceptHandler(savedDataSet);
                }

                this.DataSet = savedDataSet;
                this.DataSet.AcceptChanges();
                return true;

            }
            catch (Exception ex)
            {
                // Any validation or save failure is only shown in the status strip, and false is
                // returned so the caller knows the accept failed.
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Overriden cancel command
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
            //Invoke the callback
            if(CancelHandler != null)
            {
                // The callback gets the current DataSet with any unsaved edits still in it;
                // nothing is rolled back here.
                CancelHandler(DataSet);
            }


            return true;
        }

		/// <summary>
		/// Adds the three line commands to the grid's context menu with shortcut keys F8 (add), F12
		/// (edit) and Shift+F9 (delete), binds the data and sets the window title.
		/// </summary>
		private void GeneralLedgerReportEdit_Load(object sender, EventArgs e)
		{
            // set the report lines grid with an updated right click menu
            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(grdReportLines);
  
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add General Ledger Report Line",Image.Add, HandleAddEvent, Keys.F8));
  
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit General Ledger Report Line",Image.Edit, HandleEditEvent, Keys.F12));
            
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete General Ledger Report Line",Image.Clear, HandleDeleteEvent, Keys.F9 | Keys.Shift));

			grdReportLines.SetDefaultsForADataGridView();
            
            SetDataBindings();

            // Oid above zero marks a report that already exists, so its description goes in the
            // title; otherwise " - NEW" is appended. For example, a report with Oid 7 and
            // description "Sales" gets the title "General Ledger Report Edit - Sales".
            GeneralLedgerReportDR g = new GeneralLedgerReportDR(DataSet.Tables["GeneralLedgerReport"].Rows[0]);

			//Set title of form
            if (g.Oid > 0)
            {
                this.Text = this.Text + " - " + g.Description;
            }
			else
            {
                this.Text = this.Text + " - NEW";
            }
		}

        #region Code and events for updating report lines grid

        /// <summary>
        /// Event driven from the report lines grid context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        /// <summary>
        /// Event driven from the report lines grid context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }
       
        /// <summary>
        /// Event driven from the report lines grid context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }

        private void HandleAdd()
        {
            try
            {
                //Get highlighted record in grid...
                DataRow d = null;

                // A failed lookup of the highlighted row is swallowed on purpose; d stays null and
                // sortOrder stays 0, so the new line gets SortOrder 1 and sorts first.
                try
                {
                    d = grdReportLines.GetHighlightedDataRowFromDataGridView();
                }
                catch {}

                int sortOrder = 0;

                if (d != null)
                {
                    GeneralLedgerReportLineDR	gld = new GeneralLedgerReportLineDR(d);
                    sortOrder = gld.SortOrder;
                }
                

                DataTable baseTable = (DataTable)DataSet.Tables["GeneralLedgerReportLine"];

                DataRow r = baseTable.NewRow();

                // The row is added to the table before the child editor opens, so it shows in the
                // grid at once. If the editor is cancelled, ReportAddCancelCallback removes it
                // again.
                baseTable.Rows.Add(r);

                r["SortOrder"] = ++sortOrder;

                GeneralLedgerReportLineEdit generalLedgerReportLineEdit = new GeneralLedgerReportLineEdit();

                generalLedgerReportLineEdit.DataRow = r;
                generalLedgerReportLineEdit.MdiParent = MdiParent;
                // Add and edit use different cancel callbacks: a cancelled add must remove the new
                // row, while a cancelled edit leaves the existing row alone.
                generalLedgerReportLineEdit.CancelHandler = new Veldazo.Callback(ReportAddCancelCallback);
                
                generalLedgerReportLineEdit.AcceptHandler = ReportEditAcceptCallback;
                
                generalLedgerReportLineEdit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Tidy up the current sort order
        /// </summary>
        private void SetSortOrderOnExistingReport()
        {
            // Rows are copied into a list first because writing SortOrder on a sorted view moves
            // rows inside that view while it is being enumerated. Lines are then numbered 10, 20,
            // 30 in view order, which leaves gaps that HandleAdd can insert into.
            List<DataRow> updatedDataRowsList = new List<DataRow>();

            foreach (DataRowView drv in DataSet.Tables["GeneralLedgerReportLine"].DefaultView)
            {
                updatedDataRowsList.Add(drv.Row);
            }


            int sortOrder = 1;

            foreach (DataRow r in updatedDataRowsList)
            {
                r["SortOrder"] = sortOrder * 10;
                sortOrder ++;
            }



        }



        private void HandleEdit()
        {
            try
            {
                // If no row is highlighted, the lookup on the next line may throw, and the catch
                // shows the message instead of opening the editor.
                GeneralLedgerReportLineEdit generalLedgerReportLineEdit = new GeneralLedgerReportLineEdit();

                //Get highlighted record in grid...
                generalLedgerReportLineEdit.DataRow = grdReportLines.GetHighlightedDataRowFromDataGridView();
                generalLedgerReportLineEdit.MdiParent = MdiParent;
                generalLedgerReportLineEdit.AcceptHandler = ReportEditAcceptCallback;
                generalLedgerReportLineEdit.CancelHandler = ReportEditCancelCallback;
                generalLedgerReportLineEdit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Only the grid's current row is deleted. Both a null current row and a negative index are
        /// reported as the same message.
        /// </summary>
        private void HandleDelete()
        {
            try
            {
                //If no current row in data grid, no highlighted record then throw exception
                if(grdReportLines.CurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                  //If negative current row in data grid, no highlighted record then throw exception
                if (grdReportLines.CurrentRow.Index < 0)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                //Get the current row index and convert it into a datarow
                DataGridViewRow dataGridViewRow = grdReportLines.Rows[grdReportLines.CurrentRow.Index];
                DataRow currentDataRow = ((DataRowView)dataGridViewRow.DataBoundItem).Row;

                // The grid row is removed before the DataRow is marked Deleted, and the DataRow is
                // captured first because the grid row no longer maps to it once it is removed.
                grdReportLines.Rows.Remove(dataGridViewRow);

                grdReportLines.Refresh();
            
                //This will actually remove the row from the datagrid
                //We are doing this so that we can keep track of deleted rows and report them to the 
                //server but we don't want to display them all the same
                currentDataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Runs when a child line editor accepts. The IsDisposed guard covers a child that is
        /// accepted after this form has closed, when its grid no longer exists.
        /// </summary>
        private void ReportEditAcceptCallback(object dataRowObject)
        {
            if (IsDisposed)
            {
                return;
            }

            DataRow dataRow = dataRowObject as DataRow;

            if (dataRow != null)
            {
                // Brings the accepted row into view in the grid before the renumbering changes the
                // sort values.
                grdReportLines.SetRowVisibleInDataGridView(dataRow);
            }

            // need to sort all the report lines since after this edit we don't know what sort we are dealing with
            this.SetSortOrderOnExistingReport();

            return;
        }

        /// <summary>
        /// Nothing needs undoing for a cancelled edit, so apart from the disposed guard this
        /// callback does no work.
        /// </summary>
        private void ReportEditCancelCallback(object unaltered)
        {
            if (IsDisposed)
            {
                return;
            }

            return;
        }
        
        /// <summary>
        /// Undoes the row that HandleAdd added before opening the editor. Any failure here, for
        /// example a null argument, is only shown in the status strip.
        /// </summary>
        private void ReportAddCancelCallback(object objDataRow)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                DataRow dataRow = objDataRow as DataRow;
                
                dataRow.Table.Rows.Remove(dataRow);

                dataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
    
        }


        #endregion

	
		/// <summary>
		/// Needs the report security role, and saves the report before previewing it. The report
		/// classes are given only the month-end date and the report's Oid, not the in-memory
		/// DataSet.
		/// </summary>
		private void button_PreviewReport_Click(object sender, EventArgs e)
		{
			
		    try
			{
                GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

                GeneralLedgerManagerDR generalLedgerManagerDR = service.GetGeneralLedgerManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR.ReportSecurityRole);

                //Put updated row field and other changes back into the datatable
			    bindingSource_GeneralLedgerReport.EndEdit();

               DataSet savedDataSet = CheckAndSaveThisReport();
                
                // AcceptChanges runs before the saved DataSet is adopted and rebound, so the grid
                // and header show the saved rows with no pending changes.
                savedDataSet.AcceptChanges();
                this.DataSet = savedDataSet;

                //Refresh the report lines
                this.SetDataBindings();

                GeneralLedgerReportDR gldr = new GeneralLedgerReportDR(DataSet);


                // Exactly one report class is chosen by Layout. A layout that matches none of the
                // five checks saves the report but shows no preview.
                if(gldr.Layout == enumGeneralLedgerReportLayout._Monthly1YTD2)
                {
                    GeneralLedgerReportMonthYTDBudgetComparison r = new GeneralLedgerReportMonthYTDBudgetComparison();
                    r.Init(dateMonthEndEdit_PreviewDate.DateTimeValue, gldr.Oid);
                    r.ShowPreview();
                }

			    if(gldr.Layout == enumGeneralLedgerReportLayout._Monthly123)
                {
                    GeneralLedgerReportMonthlyComparison r = new GeneralLedgerReportMonthlyComparison();
                    r.Init(dateMonthEndEdit_PreviewDate.DateTimeValue, gldr.Oid);
                    r.ShowPreview();
                }

			    if(gldr.Layout == enumGeneralLedgerReportLayout._MtdYtd)
                {
                    GeneralLedgerReportMonthYTDComparison r = new GeneralLedgerReportMonthYTDComparison();
                    r.Init(dateMonthEndEdit_PreviewDate.DateTimeValue, gldr.Oid);
                    r.ShowPreview();
                }

			    if(gldr.Layout == enumGeneralLedgerReportLayout._MtdYtdPcnt)
                {
                    GeneralLedgerReportMonthYTDPcntComparison r = new GeneralLedgerReportMonthYTDPcntComparison();
                    r.Init(dateMonthEndEdit_PreviewDate.DateTimeValue, gldr.Oid);
                    r.ShowPreview();
                }

			    if(gldr.Layout == enumGeneralLedgerReportLayout._MonthlyYtd)
                {
                    GeneralLedgerReportYTDComparison r = new GeneralLedgerReportYTDComparison();
                    r.Init(dateMonthEndEdit_PreviewDate.DateTimeValue, gldr.Oid);
                    r.ShowPreview();
                }

			}
		    catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

			return;
        }




        /// <summary>
        /// Disposes the designer's component container, which owns the binding source, then lets
        /// the base form dispose the controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerReportEdit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.bindingSource_GeneralLedgerReport = new System.Windows.Forms.BindingSource(this.components);
			this.baseCombo_Layout = new Veldazo.BaseCombo();
			this.label15 = new System.Windows.Forms.Label();
			this.switchEdit_UseLocalCurrency = new Veldazo.SwitchEdit();
			this.switchEdit_Actve = new Veldazo.SwitchEdit();
			this.nameEdit1 = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_PreviewReport = new Veldazo.Button();
			this.dateMonthEndEdit_PreviewDate = new Veldazo.DateMonthEndEdit();
			this.label18 = new System.Windows.Forms.Label();
			this.grdReportLines = new Veldazo.DataGridViewBase();
			this.Column_Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.button_ViewHelp = new Veldazo.Button();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_GeneralLedgerReport)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdReportLines)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(583, 426);
			// 
			// button_Accept
			// 
			this.button_Accept.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(483, 426);
			// 
			// bindingSource_GeneralLedgerReport
			// 
			this.bindingSource_GeneralLedgerReport.DataSource = typeof(Veldazo.GeneralLedgerReportDR);
			// 
			// baseCombo_Layout
			// 
			this.baseCombo_Layout.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_GeneralLedgerReport, "Layout", true));
			this.baseCombo_Layout.DataSource = null;
			this.baseCombo_Layout.DisplayMember = "";
			this.baseCombo_Layout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Layout.Location = new System.Drawing.Point(12, 105);
			this.baseCombo_Layout.Name = "baseCombo_Layout";
			this.baseCombo_Layout.ReadOnly = false;
			this.baseCombo_Layout.Size = new System.Drawing.Size(194, 21);
			this.baseCombo_Layout.TabIndex = 6;
			this.baseCombo_Layout.ValueMember = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(12, 85);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(121, 20);
			this.label15.TabIndex = 5;
			this.label15.Text = "Layout";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_UseLocalCurrency
			// 
			this.switchEdit_UseLocalCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_GeneralLedgerReport, "UseLocalCurrency", true));
			this.switchEdit_UseLocalCurrency.Location = new System.Drawing.Point(212, 105);
			this.switchEdit_UseLocalCurrency.Name = "switchEdit_UseLocalCurrency";
			this.switchEdit_UseLocalCurrency.Size = new System.Drawing.Size(158, 20);
			this.switchEdit_UseLocalCurrency.TabIndex = 7;
			this.switchEdit_UseLocalCurrency.Text = "Use Local Currency Amount";
			this.switchEdit_UseLocalCurrency.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Actve
			// 
			this.switchEdit_Actve.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_GeneralLedgerReport, "Active", true));
			this.switchEdit_Actve.Location = new System.Drawing.Point(312, 27);
			this.switchEdit_Actve.Name = "switchEdit_Actve";
			this.switchEdit_Actve.Size = new System.Drawing.Size(58, 20);
			this.switchEdit_Actve.TabIndex = 2;
			this.switchEdit_Actve.Text = "Active";
			this.switchEdit_Actve.UseVisualStyleBackColor = true;
			// 
			// nameEdit1
			// 
			this.nameEdit1.BackColor = System.Drawing.Color.White;
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_GeneralLedgerReport, "Description", true));
			this.nameEdit1.ForeColor = System.Drawing.Color.Black;
			this.nameEdit1.Location = new System.Drawing.Point(12, 65);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(358, 20);
			this.nameEdit1.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(355, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Report Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(121, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_GeneralLedgerReport, "Code", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(12, 25);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(194, 20);
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_PreviewReport);
			this.groupBox1.Controls.Add(this.dateMonthEndEdit_PreviewDate);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Location = new System.Drawing.Point(454, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(229, 113);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Preview report output";
			// 
			// button_PreviewReport
			// 
			this.button_PreviewReport.Location = new System.Drawing.Point(6, 70);
			this.button_PreviewReport.Name = "button_PreviewReport";
			this.button_PreviewReport.Size = new System.Drawing.Size(212, 23);
			this.button_PreviewReport.TabIndex = 5;
			this.button_PreviewReport.Text = "Save and Preview Report";
			this.button_PreviewReport.UseVisualStyleBackColor = true;
			this.button_PreviewReport.Click += new System.EventHandler(this.button_PreviewReport_Click);
			// 
			// dateMonthEndEdit_PreviewDate
			// 
			this.dateMonthEndEdit_PreviewDate.Location = new System.Drawing.Point(6, 39);
			this.dateMonthEndEdit_PreviewDate.Name = "dateMonthEndEdit_PreviewDate";
			this.dateMonthEndEdit_PreviewDate.Size = new System.Drawing.Size(212, 20);
			this.dateMonthEndEdit_PreviewDate.TabIndex = 4;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(6, 19);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 20);
			this.label18.TabIndex = 3;
			this.label18.Text = "Month End Date";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// grdReportLines
			// 
			this.grdReportLines.AllowUserToAddRows = false;
			this.grdReportLines.AllowUserToDeleteRows = false;
			this.grdReportLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdReportLines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grdReportLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdReportLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Sort,
            this.Column2,
            this.Column4,
            this.Column1,
            this.Column3});
			this.grdReportLines.Location = new System.Drawing.Point(12, 172);
			this.grdReportLines.MultiSelect = false;
			this.grdReportLines.Name = "grdReportLines";
			this.grdReportLines.ReadOnly = true;
			this.grdReportLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdReportLines.Size = new System.Drawing.Size(671, 248);
			this.grdReportLines.TabIndex = 10;
			this.grdReportLines.DoubleClick += new System.EventHandler(this.HandleEditEvent);
			// 
			// Column_Sort
			// 
			this.Column_Sort.DataPropertyName = "SortOrder";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "n0";
			this.Column_Sort.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column_Sort.HeaderText = "Sort Order";
			this.Column_Sort.Name = "Column_Sort";
			this.Column_Sort.ReadOnly = true;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "Notes";
			this.Column2.FillWeight = 300F;
			this.Column2.HeaderText = "Notes";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "Description";
			this.Column4.FillWeight = 300F;
			this.Column4.HeaderText = "Description";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "AddToTotal";
			this.Column1.HeaderText = "Add To";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "GetFromTotal";
			this.Column3.HeaderText = "Get from";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(358, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "If Consolidated Report required enter branch to consolidate to";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_GeneralLedgerReport, "ConsolidateBranch", true));
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(12, 146);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(358, 20);
			this.branchLookUp1.TabIndex = 9;
			this.branchLookUp1.Value = ((object)(0));
			// 
			// button_ViewHelp
			// 
			this.button_ViewHelp.Location = new System.Drawing.Point(463, 143);
			this.button_ViewHelp.Name = "button_ViewHelp";
			this.button_ViewHelp.Size = new System.Drawing.Size(212, 23);
			this.button_ViewHelp.TabIndex = 12;
			this.button_ViewHelp.Text = "View Help Document";
			this.button_ViewHelp.UseVisualStyleBackColor = true;
			this.button_ViewHelp.Click += new System.EventHandler(this.button_ViewHelp_Click);
			// 
			// GeneralLedgerReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 473);
			this.Controls.Add(this.button_ViewHelp);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.grdReportLines);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.baseCombo_Layout);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.switchEdit_UseLocalCurrency);
			this.Controls.Add(this.switchEdit_Actve);
			this.Controls.Add(this.nameEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GeneralLedgerReportEdit";
			this.Text = "General Ledger Report Edit";
			this.Load += new System.EventHandler(this.GeneralLedgerReportEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.nameEdit1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Actve, 0);
			this.Controls.SetChildIndex(this.switchEdit_UseLocalCurrency, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.baseCombo_Layout, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.grdReportLines, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.button_ViewHelp, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_GeneralLedgerReport)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdReportLines)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


        /// <summary>
        /// Opens the help document in an external process. A failure to start it, such as a missing
        /// file, is shown in the status strip rather than thrown.
        /// </summary>
        private void button_ViewHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // When the VeldazoDevelopment variable is set, the manual is opened from the
                // shared path. Otherwise it is opened from the application's startup folder.
                if (Environment.GetEnvironmentVariable("VeldazoDevelopment") != null)
                {
                    HelperProcess.RunProcess(@"\\fileserver.example\DATA\MSR\Cmm\LLManual411.doc");
                }
                else
                {
                    string path = System.Windows.Forms.Application.StartupPath;

                    // Makes sure the folder ends with a backslash before the file name is added,
                    // since StartupPath may or may not end with one.
                    if (!path.EndsWith(@"\"))
                    {
                        path += @"\";
                    }

                    path += @"LLManual411.doc";

                    HelperProcess.RunProcess(path);
                }

            }
            catch(Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
