/*
 * Collects a month-end date, company, branch and sort order and turns them into a branch profit
 * and loss report preview. The constructor fills the sort combo and, outside design mode, runs the
 * general ledger report security-role check. The Load handler then fetches the common service that
 * HandleAccept uses for its branch and company lookups, so HandleAccept depends on Load having run
 * first. Any failure while building the report ends up as status-strip text rather than a thrown
 * exception.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Data;

namespace Veldazo
{
    public class BranchProfitAndLossReportEdit : BaseReportForm
    {
        private DateMonthEndEdit edtMonthEnd;
        private Label label1;
        private BaseCombo baseCombo_SortOrder;
        private Label label7;
        private Label label3;
        private BranchLookUp lkupBranch;
        private Label label2;
        private CompanyLookUp companyLookUp1;
        private CommonService cService;

        #region Dispose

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

        #endregion

        #region constructors

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (BranchProfitAndLossReportEdit));
            this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.baseCombo_SortOrder = new Veldazo.BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.companyLookUp1 = new Veldazo.CompanyLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image) (resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(524, 131);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image) (resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(418, 131);
            this.button_Accept.TabIndex = 101;
            // 
            // edtMonthEnd
            // 
            this.edtMonthEnd.Location = new System.Drawing.Point(9, 28);
            this.edtMonthEnd.Name = "edtMonthEnd";
            this.edtMonthEnd.Size = new System.Drawing.Size(100, 20);
            this.edtMonthEnd.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month Ending";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_SortOrder
            // 
            this.baseCombo_SortOrder.DataSource = null;
            this.baseCombo_SortOrder.DisplayMember = "";
            this.baseCombo_SortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_SortOrder.Location = new System.Drawing.Point(357, 29);
            this.baseCombo_SortOrder.Name = "baseCombo_SortOrder";
            this.baseCombo_SortOrder.ReadOnly = false;
            this.baseCombo_SortOrder.Size = new System.Drawing.Size(258, 21);
            this.baseCombo_SortOrder.TabIndex = 7;
            this.baseCombo_SortOrder.ValueMember = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(357, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "Sort Order";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(307, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Company";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(9, 108);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(307, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(307, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // companyLookUp1
            // 
            this.companyLookUp1.IntValue = 0;
            this.companyLookUp1.Location = new System.Drawing.Point(9, 68);
            this.companyLookUp1.Name = "companyLookUp1";
            this.companyLookUp1.ReadOnly = false;
            this.companyLookUp1.Size = new System.Drawing.Size(307, 20);
            this.companyLookUp1.TabIndex = 3;
            this.companyLookUp1.Value = 0;
            // 
            // BranchProfitAndLossReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 180);
            this.Controls.Add(this.companyLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_SortOrder);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label1);
            this.Name = "BranchProfitAndLossReportEdit";
            this.Text = "Branch Profit and Loss Report";
            this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.companyLookUp1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public BranchProfitAndLossReportEdit()
        {
            InitializeComponent();
            // The sort combo is filled from the trial balance report's sort enum, defaulting to
            // AccountCodeDescending; HandleAccept later casts the selected value to the profit and
            // loss report's own sort enum.
            this.baseCombo_SortOrder.InitialiseComboUsingEnum(
                typeof (Report.GeneralLedgerTrialBalanceReport.enumSortOrder),
                Report.GeneralLedgerTrialBalanceReport.enumSortOrder.AccountCodeDescending);

            if (!this.DesignMode)
            {
                GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR glmgrDR = service.GetGeneralLedgerManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(glmgrDR.ReportSecurityRole);
            }
        }

        private void GeneralLedgerTrialBalanceEdit_Load(object sender, EventArgs e)
        {
            this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        }


        #endregion

        #region method overides

        public override bool HandleAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Report.BranchProfitAndLossReport rpt = new Report.BranchProfitAndLossReport();
                cService.GetDatabaseManagerDR();
                DataSet dsLoader = null;
                // The branch row is read by the lookup's integer Oid; when no row matches, for
                // example Oid 0 with nothing chosen, rpt.Branch is simply left unset.
                dsLoader = cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + this.lkupBranch.IntValue);
                if (dsLoader.Tables[0].Rows.Count > 0)
                {
                    rpt.Branch = new BranchDR(dsLoader.Tables[0].Rows[0]);
                }
                DataTable dtCompany =
                    cService.GetDataTableFromSql("SELECT * FROM Company WHERE Oid=" + this.companyLookUp1.IntValue);
                if (dtCompany.Rows.Count > 0)
                {
                    // Unlike the branch, the company record is built from the whole result table,
                    // not from its first row.
                    rpt.Company = new CompanyDR(dtCompany);
                }
                // This cast throws if the month-end control holds no date, and the catch below
                // turns that into status-strip text.
                rpt.MonthEndDate = (DateTime) this.edtMonthEnd.Value;
                rpt.SortOrder = (Report.BranchProfitAndLossReport.enumSortOrder) this.baseCombo_SortOrder.SelectedValue;
                rpt.Init();
                rpt.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message ;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Returns false on every path, whether the preview opened or an error was reported.
            return false;
        }

        #endregion
    }
}
