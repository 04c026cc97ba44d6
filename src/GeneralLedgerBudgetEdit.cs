/*
 * Lets a user load, edit, spread and save twelve months of general-ledger budget amounts for one
 * branch, department and year end. Loading validates the three selectors, fetches a DataTable from
 * the general ledger service, binds it to the grid, titles the month columns from the data and
 * locks the selectors. Saving passes the same bound table to the common service, unbinds the grid
 * and unlocks the selectors. The grid's DataSource is the shared state: Spread, Cancel and save
 * all read it, and a null DataSource means nothing is loaded. Accept only shows a hint, so the
 * form is left through Cancel, which offers to save unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for GeneralLedgerBudgetEdit.
    /// </summary>
    public class GeneralLedgerBudgetEdit : BaseEditForm
    {
        /// <summary>
        /// Branch record built from the first row returned for the chosen branch on load; it keeps
        /// its previous value if no row comes back.
        /// </summary>
        private BranchDR Branch;
        /// <summary>
        /// Year end read from the editor on load; DateTime.MinValue there is treated as not
        /// entered.
        /// </summary>
        private DateTime YearEndDate;

        #region Windows Form Code
        private System.ComponentModel.IContainer components;
        private DateMonthEndEdit edtYearEnd;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLoadBudget;
        private System.Windows.Forms.Button btnSaveBudget;
        private System.Windows.Forms.Button btnSpread;
        private DataGridViewBase grdBudgetLines;
        /// <summary>
        /// The designer adds these columns in this order, so the four text columns sit at indexes 0
        /// to 3 and Month13Amount to Month24Amount at 4 to 15; SpreadTotalAmountFromOffset maps a
        /// column index to a month number on that basis.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month13Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month14Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month15Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month16Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month17Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month18Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month19Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month20Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month21Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month22Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month23Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month24Amount;
        private System.Windows.Forms.Label label3;
        private DepartmentLookUp departmentLookUp1;

        #endregion

        /// <summary>
        /// Creates a new instance of GeneralLedgerBudgetEdit.
        /// </summary>
        public GeneralLedgerBudgetEdit()
        {
            InitializeComponent();

            // Outside the designer, the current user is checked against the maintenance security
            // role named by the general ledger manager record while the form is being constructed.
            if (!DesignMode)
            {
                GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR generalLedgerManagerDR = glService.GetGeneralLedgerManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR.MaintenanceSecurityRole);
            }
        }

        /// <summary>
        /// Validates the year end, branch and department in that order, then loads the budget and
        /// locks the three selectors so the grid stays tied to the keys it was loaded for. Any
        /// failure, whether a missing input or a service error, unlocks the selectors again and is
        /// shown through DisplayException.
        /// </summary>
        private void btnLoadBudget_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                int userOid = ClientApplicationManager.Instance.UserOid;

                //load the relevant data into the form
                grdBudgetLines.ScrollBars = ScrollBars.Both;

                // Only the twelve amount columns are editable; BindToGrid sets the same read-only
                // flags again after binding.
                grdBudgetLines.ReadOnly = false;
                Type.ReadOnly = true;
                TypeDescription.ReadOnly = true;
                Code.ReadOnly = true;
                Description.ReadOnly = true;
                Month13Amount.ReadOnly = false;
                Month14Amount.ReadOnly = false;
                Month15Amount.ReadOnly = false;
                Month16Amount.ReadOnly = false;
                Month17Amount.ReadOnly = false;
                Month18Amount.ReadOnly = false;
                Month19Amount.ReadOnly = false;
                Month20Amount.ReadOnly = false;
                Month21Amount.ReadOnly = false;
                Month22Amount.ReadOnly = false;
                Month23Amount.ReadOnly = false;
                Month24Amount.ReadOnly = false;


                CommonService commonService =
                    ClientApplicationManager.Instance.Factory.GetCommonService();

                GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

                YearEndDate = (DateTime)edtYearEnd.Value;
                if (YearEndDate == DateTime.MinValue)
                {
                    // Each missing input is reported by throwing, which the catch below turns into
                    // a message; branch and department also take focus first so the user lands on
                    // the empty field.
                    throw new Exception("Year end date must be entered");
                }

                if (lkupBranch.IntValue == 0)
                {
                    lkupBranch.Focus();
                    throw new Exception("Branch must be entered");
                }

                if (departmentLookUp1.IntValue == 0)
                {
                    departmentLookUp1.Focus();
                    throw new Exception("Department must be entered");
                }

                DataSet branchDataSet = commonService.GetBranchDataSet(
                    false, // LoadWithRelatedEntities
                    (int)lkupBranch.Value // branch oid
                    );

                if (branchDataSet.Tables[0].Rows.Count > 0)
                {
                    Branch = new BranchDR(branchDataSet.Tables[0].Rows[0]);
                }

                // Branch and department are passed as their integer oids. The returned table must
                // carry the account columns and the Month13 to Month24 Amount and Date columns,
                // because BindToGrid and SetGridCaptions look them up by name.
                DataTable budgetLines =
                       glService.GetGeneralLedgerBudgetForBranchAndDepartment(
                            lkupBranch.IntValue, departmentLookUp1.IntValue, YearEndDate

                       );

                BindToGrid(budgetLines);
                // Captions come after binding because they are read from the first row of the
                // bound table.
                SetGridCaptions();
                lkupBranch.ReadOnly = true;
                departmentLookUp1.ReadOnly = true;
                edtYearEnd.ReadOnly = true;

            }
            catch (System.Exception exc)
            {
                lkupBranch.ReadOnly = false;
                departmentLookUp1.ReadOnly = false;
                edtYearEnd.ReadOnly = false;
                DisplayException(exc);
            }

            // Runs after both the success and the failure path, so the wait cursor is cleared
            // either way.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends the whole bound table to the common service in one call; on success it unbinds the
        /// grid and unlocks the selectors so another budget can be loaded. Returns true only when
        /// the service call did not throw, and HandleCancel relies on that result to decide whether
        /// the form may close.
        /// </summary>
        private bool saveBudget()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                CommonService commonService =
                    ClientApplicationManager.Instance.Factory.GetCommonService();

                commonService.SetBranchSalesBudget_Given24MonthSummaryDataTable(
                    (DataTable)grdBudgetLines.DataSource); 

                // should clear the data out at this point

                grdBudgetLines.DataSource = null;

                
                
                // With DataSource now null, HandleCancel closes without prompting and Spread
                // reports that no budget is loaded.
                lkupBranch.Focus();
                lkupBranch.ReadOnly = false;
                departmentLookUp1.ReadOnly = false;
                edtYearEnd.ReadOnly = false;

                lkupBranch.Focus();

            }
            catch (System.Exception exc)
            {
                // Save errors are shown to the user, and the grid stays loaded so the edits are kept.
                DisplayException(exc);
                Cursor = Cursors.Default;
                return false;
            }

            Cursor = Cursors.Default;
            return true;

        }

        private void btnSaveBudget_Click(object sender, EventArgs eventArgs)
        {
            // The status text is set only when saving succeeded; failures have already been shown
            // by saveBudget.
            if (saveBudget())
            {
                StatusStripText = "Budget saved";
            }
          
        }



        /// <summary>
        /// Errors from the spread, such as no budget loaded or a zero amount, are shown as messages
        /// rather than passed to the caller.
        /// </summary>
        private void btnSpread_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                SpreadTotalAmountFromOffset();
            }
            catch (System.Exception exc)
            {
                DisplayException(exc);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Always returns false, so the accept action never closes the form; the hidden accept
        /// button and this hint steer the user to Save Budget and Cancel.
        /// </summary>
        public override bool HandleAccept()
        {

            StatusStripText = "Use the Save Budget button to save, then the Cancel button to leave the form";
            return false;
        }

        public override bool HandleCancel()
        {
            // completes the current edit if any
            grdBudgetLines.EndEdit();

            // With nothing loaded, or after a successful save has unbound the grid, there is
            // nothing to lose and the form closes.
            if (grdBudgetLines.DataSource == null) return true; ;

            // The form prompts only when the helper returns a non-empty description of the table's
            // changes; EndEdit above is needed so a value still being typed into a cell is part of
            // the table when it is checked.
            string changeDetails =
                HelperDataSet.GetMemberChangedDetails((DataTable)grdBudgetLines.DataSource, true);
            if (!String.IsNullOrEmpty(changeDetails))
            {
                string details = "\r\n\r\nSave Budget?";
                DialogResult result =
                    MessageBox.Show(details, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Yes closes only if the save succeeds, Cancel keeps the form open with its edits,
                // and No closes without saving.
                if (result == DialogResult.Yes)
                {
                    return saveBudget();
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the designer columns appear, each linked by
        /// DataPropertyName to a table column. Rows cannot be added or deleted, so the table keeps
        /// the row set it was loaded with. The column names used here must match the designer's
        /// Name values.
        /// </summary>
        private void BindToGrid(System.Data.DataTable budgetLines)
        {
            grdBudgetLines.AllowUserToAddRows = false;
            grdBudgetLines.AllowUserToDeleteRows = false;

            grdBudgetLines.AutoGenerateColumns = false;
            grdBudgetLines.DataSource = budgetLines;

            grdBudgetLines.Columns["Type"].DataPropertyName = "GeneralLedgerAccountTypeCode";
            grdBudgetLines.Columns["Type"].ReadOnly = true;
            grdBudgetLines.Columns["TypeDescription"].DataPropertyName = "GeneralLedgerAccountTypeDescription";
            grdBudgetLines.Columns["TypeDescription"].ReadOnly = true;
            grdBudgetLines.Columns["Code"].DataPropertyName = "GeneralLedgerAccountCode";
            grdBudgetLines.Columns["Code"].ReadOnly = true;
            grdBudgetLines.Columns["Description"].DataPropertyName = "GeneralLedgerAccountDescription";
            grdBudgetLines.Columns["Description"].ReadOnly = true;

            //for months 13-24
            for (int i = 13; i <= 24; i++)
            {
                // Grid columns and table columns share the names Month13Amount to Month24Amount,
                // so one generated string serves both sides.
                grdBudgetLines.Columns["Month" + i + "Amount"].DataPropertyName = "Month" + i + "Amount";
                grdBudgetLines.Columns["Month" + i + "Amount"].ReadOnly = false;
            }




        }

        /// <summary>
        /// Titles each amount column with the full month name of the matching Month13Date to
        /// Month24Date value in the first row; for example, a Month13Date in January gives the
        /// header January. An empty table leaves the designer's Month captions.
        /// </summary>
        private void SetGridCaptions()
        {
            DataTable data = (DataTable)grdBudgetLines.DataSource;

            if (data.Rows.Count == 0) return;


            //set the grid months

            for (int i = 13; i <= 24; i++)
            {
                grdBudgetLines.Columns["Month" + i + "Amount"].HeaderText = ((DateTime)data.Rows[0]["Month" + i + "Date"]).ToString("MMMM");
            }


        }



        /// <summary>
        /// For those amounts which are highlighted in the datagrid, spread the amounts to the end of the budget
        /// </summary>
        public void SpreadTotalAmountFromOffset()
        {
            if (grdBudgetLines.DataSource == null) throw new Exception("No budget has been loaded");

            // The target row is the grid's highlighted row, while the amount to spread is the
            // current cell's value.
            DataRow dataRow = grdBudgetLines.GetHighlightedDataRowFromDataGridView();
            decimal amount = HelperObject.ObjectToDecimal(grdBudgetLines.CurrentCell.Value);
            if (amount == 0) throw new Exception("Cannot spread a zero amount");
            // Converts the column index to a month number: index 4 (Month13Amount) gives 13 and
            // index 14 (Month23Amount) gives 23.
            int i = grdBudgetLines.CurrentCell.ColumnIndex - 4 + 13;
            

            // Month24Amount gives 24 and fails this test, so spreading from the last month changes
            // nothing.
            if (i >= 0 && i < 24)
            {
                // monthCount is 25 - i, the number of months from the selected one through month
                // 24. For example, 1000 in Month13 gives 12 months of 83.33 each, written over
                // every month from the selected one onward; after rounding, the months total
                // 999.96.
                int monthCount = 24 - (i - 1);
                amount = decimal.Round((amount / monthCount),2);
                
                while (i<= 24)
                {
                    dataRow["Month" + i++ + "Amount"] = amount;
                }
            }


        }



        /// <summary>
        /// Errors while applying the grid defaults go to the status bar, so the form still opens.
        /// </summary>
        private void GeneralLedgerBudgetEdit_Load(object sender, EventArgs eventArgs)
        {
            MoveCancelAndAcceptButton();

            
            try
            {


                DataGridViewBase.SetDefaultsForADataGridView(grdBudgetLines);
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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

       
        /// <summary>
        /// Designer layout: the twelve amount columns are right-aligned, use the n2 two-decimal
        /// format and are captioned Month until SetGridCaptions runs; the accept button is hidden
        /// and Cancel is relabelled Close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerBudgetEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.edtYearEnd = new Veldazo.DateMonthEndEdit();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLoadBudget = new System.Windows.Forms.Button();
            this.btnSaveBudget = new System.Windows.Forms.Button();
            this.btnSpread = new System.Windows.Forms.Button();
            this.grdBudgetLines = new Veldazo.DataGridViewBase();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month13Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month14Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month15Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month16Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month17Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month18Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month19Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month20Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month21Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month22Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month23Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month24Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.departmentLookUp1 = new Veldazo.DepartmentLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.grdBudgetLines)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(656, 549);
            this.button_Cancel.Text = "Close (ESC)";
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(536, 549);
            this.button_Accept.Visible = false;
            // 
            // edtYearEnd
            // 
            this.edtYearEnd.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.edtYearEnd.Location = new System.Drawing.Point(2, 25);
            this.edtYearEnd.Name = "edtYearEnd";
            this.edtYearEnd.Size = new System.Drawing.Size(87, 20);
            this.edtYearEnd.TabIndex = 1;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(97, 25);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(209, 20);
            this.lkupBranch.TabIndex = 3;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Year End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(97, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnLoadBudget
            // 
            this.btnLoadBudget.Location = new System.Drawing.Point(533, 17);
            this.btnLoadBudget.Name = "btnLoadBudget";
            this.btnLoadBudget.Size = new System.Drawing.Size(81, 28);
            this.btnLoadBudget.TabIndex = 6;
            this.btnLoadBudget.Text = "Load Budget";
            this.btnLoadBudget.UseVisualStyleBackColor = true;
            this.btnLoadBudget.Click += new System.EventHandler(this.btnLoadBudget_Click);
            // 
            // btnSaveBudget
            // 
            this.btnSaveBudget.Location = new System.Drawing.Point(622, 17);
            this.btnSaveBudget.Name = "btnSaveBudget";
            this.btnSaveBudget.Size = new System.Drawing.Size(81, 28);
            this.btnSaveBudget.TabIndex = 7;
            this.btnSaveBudget.Text = "Save Budget";
            this.btnSaveBudget.UseVisualStyleBackColor = true;
            this.btnSaveBudget.Click += new System.EventHandler(this.btnSaveBudget_Click);
            // 
            // btnSpread
            // 
            this.btnSpread.Location = new System.Drawing.Point(711, 17);
            this.btnSpread.Name = "btnSpread";
            this.btnSpread.Size = new System.Drawing.Size(81, 28);
            this.btnSpread.TabIndex = 8;
            this.btnSpread.Text = "Spread";
            this.btnSpread.UseVisualStyleBackColor = true;
            this.btnSpread.Click += new System.EventHandler(this.btnSpread_Click);
            // 
            // grdBudgetLines
            // 
            this.grdBudgetLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBudgetLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBudgetLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.TypeDescription,
            this.Code,
            this.Description,
            this.Month13Amount,
            this.Month14Amount,
            this.Month15Amount,
            this.Month16Amount,
            this.Month17Amount,
            this.Month18Amount,
            this.Month19Amount,
            this.Month20Amount,
            this.Month21Amount,
            this.Month22Amount,
            this.Month23Amount,
            this.Month24Amount});
            this.grdBudgetLines.Location = new System.Drawing.Point(0, 51);
            this.grdBudgetLines.Name = "grdBudgetLines";
            this.grdBudgetLines.Size = new System.Drawing.Size(792, 495);
            this.grdBudgetLines.TabIndex = 7;
            // 
            // Type
            // 
            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.MinimumWidth = 60;
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 60;
            // 
            // TypeDescription
            // 
            this.TypeDescription.FillWeight = 150F;
            this.TypeDescription.HeaderText = "Type Description";
            this.TypeDescription.MinimumWidth = 90;
            this.TypeDescription.Name = "TypeDescription";
            this.TypeDescription.ReadOnly = true;
            this.TypeDescription.Width = 90;
            // 
            // Code
            // 
            this.Code.FillWeight = 200F;
            this.Code.HeaderText = "Code";
            this.Code.MinimumWidth = 90;
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.FillWeight = 400F;
            this.Description.HeaderText = "Description";
            this.Description.MinimumWidth = 200;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 200;
            // 
            // Month13Amount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Month13Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Month13Amount.HeaderText = "Month";
            this.Month13Amount.MinimumWidth = 60;
            this.Month13Amount.Name = "Month13Amount";
            // 
            // Month14Amount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Month14Amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Month14Amount.HeaderText = "Month";
            this.Month14Amount.MinimumWidth = 60;
            this.Month14Amount.Name = "Month14Amount";
            // 
            // Month15Amount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Month15Amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Month15Amount.HeaderText = "Month";
            this.Month15Amount.MinimumWidth = 60;
            this.Month15Amount.Name = "Month15Amount";
            // 
            // Month16Amount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.Month16Amount.DefaultCellStyle = dataGridViewCellStyle4;
            this.Month16Amount.HeaderText = "Month";
            this.Month16Amount.MinimumWidth = 60;
            this.Month16Amount.Name = "Month16Amount";
            // 
            // Month17Amount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Month17Amount.DefaultCellStyle = dataGridViewCellStyle5;
            this.Month17Amount.HeaderText = "Month";
            this.Month17Amount.MinimumWidth = 60;
            this.Month17Amount.Name = "Month17Amount";
            // 
            // Month18Amount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Month18Amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.Month18Amount.HeaderText = "Month";
            this.Month18Amount.MinimumWidth = 60;
            this.Month18Amount.Name = "Month18Amount";
            // 
            // Month19Amount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Month19Amount.DefaultCellStyle = dataGridViewCellStyle7;
            this.Month19Amount.HeaderText = "Month";
            this.Month19Amount.MinimumWidth = 60;
            this.Month19Amount.Name = "Month19Amount";
            // 
            // Month20Amount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.Month20Amount.DefaultCellStyle = dataGridViewCellStyle8;
            this.Month20Amount.HeaderText = "Month";
            this.Month20Amount.MinimumWidth = 60;
            this.Month20Amount.Name = "Month20Amount";
            // 
            // Month21Amount
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.Month21Amount.DefaultCellStyle = dataGridViewCellStyle9;
            this.Month21Amount.HeaderText = "Month";
            this.Month21Amount.MinimumWidth = 60;
            this.Month21Amount.Name = "Month21Amount";
            // 
            // Month22Amount
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Month22Amount.DefaultCellStyle = dataGridViewCellStyle10;
            this.Month22Amount.HeaderText = "Month";
            this.Month22Amount.MinimumWidth = 60;
            this.Month22Amount.Name = "Month22Amount";
            // 
            // Month23Amount
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "n2";
            this.Month23Amount.DefaultCellStyle = dataGridViewCellStyle11;
            this.Month23Amount.HeaderText = "Month";
            this.Month23Amount.MinimumWidth = 60;
            this.Month23Amount.Name = "Month23Amount";
            // 
            // Month24Amount
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "n2";
            this.Month24Amount.DefaultCellStyle = dataGridViewCellStyle12;
            this.Month24Amount.HeaderText = "Month";
            this.Month24Amount.MinimumWidth = 60;
            this.Month24Amount.Name = "Month24Amount";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(314, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Department";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(314, 25);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(209, 20);
            this.departmentLookUp1.TabIndex = 5;
            this.departmentLookUp1.Value = 0;
            // 
            // GeneralLedgerBudgetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.departmentLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grdBudgetLines);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.btnSpread);
            this.Controls.Add(this.edtYearEnd);
            this.Controls.Add(this.btnSaveBudget);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnLoadBudget);
            this.Name = "GeneralLedgerBudgetEdit";
            this.Text = "General Ledger Budget Edit";
            this.Load += new System.EventHandler(this.GeneralLedgerBudgetEdit_Load);
            this.Controls.SetChildIndex(this.btnLoadBudget, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnSaveBudget, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.edtYearEnd, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.btnSpread, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.grdBudgetLines, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.departmentLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdBudgetLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
