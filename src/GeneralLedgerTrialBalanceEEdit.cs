/*
 * Gathers a month-end date, a company, branch and department, a branch-grouping switch, a sort
 * order and an optional general ledger account range, then builds and previews a budget versus
 * actual trial balance report. The constructor fills the sort combo from the report's enum and,
 * outside the designer, checks the general ledger report security role. Load stores the common
 * service in cService. HandleAccept uses it to read the company, branch and department rows, while
 * the general ledger service turns the account range into codes. Errors appear in the status
 * strip, and HandleAccept returns false on every path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
  public class GeneralLedgerTrialBalanceEEdit : BaseReportForm
  {
    #region Windows Form Designer generated code

    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private Veldazo.DateMonthEndEdit edtMonthEnd;
    private System.Windows.Forms.Label label1;
    private Veldazo.DepartmentLookUp lkupDepartment;
    private Veldazo.BranchLookUp lkupBranch;
    private Veldazo.CompanyLookUp lkupCompany;

    private IContainer components;
    private Veldazo.SwitchEdit swedtGroupSubBranches;
    private Veldazo.BaseCombo baseCombo_SortOrder;
    private System.Windows.Forms.Label label7;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_End;
    private System.Windows.Forms.Label label10;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Start;
    private System.Windows.Forms.Label label9;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerTrialBalanceEEdit));
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
        this.label1 = new System.Windows.Forms.Label();
        this.lkupDepartment = new Veldazo.DepartmentLookUp();
        this.lkupBranch = new Veldazo.BranchLookUp();
        this.lkupCompany = new Veldazo.CompanyLookUp();
        this.swedtGroupSubBranches = new Veldazo.SwitchEdit();
        this.baseCombo_SortOrder = new Veldazo.BaseCombo();
        this.label7 = new System.Windows.Forms.Label();
        this.generalLedgerAccountLookUp_End = new Veldazo.GeneralLedgerAccountLookUp();
        this.label10 = new System.Windows.Forms.Label();
        this.generalLedgerAccountLookUp_Start = new Veldazo.GeneralLedgerAccountLookUp();
        this.label9 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
        this.button_Cancel.Location = new System.Drawing.Point(508, 313);
        this.button_Cancel.TabIndex = 102;
        // 
        // button_Accept
        // 
        this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
        this.button_Accept.Location = new System.Drawing.Point(402, 313);
        this.button_Accept.TabIndex = 101;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(9, 128);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(307, 20);
        this.label4.TabIndex = 6;
        this.label4.Text = "Department";
        this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(9, 88);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(307, 20);
        this.label3.TabIndex = 4;
        this.label3.Text = "Branch";
        this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(9, 48);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(307, 20);
        this.label2.TabIndex = 2;
        this.label2.Text = "Company";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
        // lkupDepartment
        // 
        this.lkupDepartment.IntValue = 0;
        this.lkupDepartment.Location = new System.Drawing.Point(9, 148);
        this.lkupDepartment.Name = "lkupDepartment";
        this.lkupDepartment.ReadOnly = false;
        this.lkupDepartment.Size = new System.Drawing.Size(307, 20);
        this.lkupDepartment.TabIndex = 7;
        this.lkupDepartment.Value = 0;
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
        // lkupCompany
        // 
        this.lkupCompany.IntValue = 0;
        this.lkupCompany.Location = new System.Drawing.Point(9, 68);
        this.lkupCompany.Name = "lkupCompany";
        this.lkupCompany.ReadOnly = false;
        this.lkupCompany.Size = new System.Drawing.Size(307, 20);
        this.lkupCompany.TabIndex = 3;
        this.lkupCompany.Value = 0;
        // 
        // swedtGroupSubBranches
        // 
        this.swedtGroupSubBranches.Location = new System.Drawing.Point(344, 68);
        this.swedtGroupSubBranches.Name = "swedtGroupSubBranches";
        this.swedtGroupSubBranches.Size = new System.Drawing.Size(258, 20);
        this.swedtGroupSubBranches.TabIndex = 17;
        this.swedtGroupSubBranches.Text = "Group and Sub Total Branches";
        this.swedtGroupSubBranches.UseVisualStyleBackColor = true;
        // 
        // baseCombo_SortOrder
        // 
        this.baseCombo_SortOrder.DataSource = null;
        this.baseCombo_SortOrder.DisplayMember = "";
        this.baseCombo_SortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baseCombo_SortOrder.Location = new System.Drawing.Point(341, 228);
        this.baseCombo_SortOrder.Name = "baseCombo_SortOrder";
        this.baseCombo_SortOrder.ReadOnly = false;
        this.baseCombo_SortOrder.Size = new System.Drawing.Size(258, 21);
        this.baseCombo_SortOrder.TabIndex = 22;
        this.baseCombo_SortOrder.ValueMember = "";
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(341, 208);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(258, 20);
        this.label7.TabIndex = 21;
        this.label7.Text = "Sort Order";
        this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // generalLedgerAccountLookUp_End
        // 
        this.generalLedgerAccountLookUp_End.IntValue = 0;
        this.generalLedgerAccountLookUp_End.Location = new System.Drawing.Point(9, 268);
        this.generalLedgerAccountLookUp_End.Name = "generalLedgerAccountLookUp_End";
        this.generalLedgerAccountLookUp_End.ReadOnly = false;
        this.generalLedgerAccountLookUp_End.Size = new System.Drawing.Size(307, 20);
        this.generalLedgerAccountLookUp_End.TabIndex = 13;
        this.generalLedgerAccountLookUp_End.Value = 0;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(9, 248);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(307, 20);
        this.label10.TabIndex = 12;
        this.label10.Text = "GL Account End";
        this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // generalLedgerAccountLookUp_Start
        // 
        this.generalLedgerAccountLookUp_Start.IntValue = 0;
        this.generalLedgerAccountLookUp_Start.Location = new System.Drawing.Point(9, 228);
        this.generalLedgerAccountLookUp_Start.Name = "generalLedgerAccountLookUp_Start";
        this.generalLedgerAccountLookUp_Start.ReadOnly = false;
        this.generalLedgerAccountLookUp_Start.Size = new System.Drawing.Size(307, 20);
        this.generalLedgerAccountLookUp_Start.TabIndex = 11;
        this.generalLedgerAccountLookUp_Start.Value = 0;
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(9, 208);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(307, 20);
        this.label9.TabIndex = 10;
        this.label9.Text = "GL Account Start";
        this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // GeneralLedgerTrialBalanceEEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(620, 362);
        this.Controls.Add(this.generalLedgerAccountLookUp_End);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.generalLedgerAccountLookUp_Start);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.baseCombo_SortOrder);
        this.Controls.Add(this.swedtGroupSubBranches);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.edtMonthEnd);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.lkupDepartment);
        this.Controls.Add(this.lkupBranch);
        this.Controls.Add(this.lkupCompany);
        this.Name = "GeneralLedgerTrialBalanceEEdit";
        this.Text = "General Ledger Budget V Actual Comparison";
        this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.lkupCompany, 0);
        this.Controls.SetChildIndex(this.lkupBranch, 0);
        this.Controls.SetChildIndex(this.lkupDepartment, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.edtMonthEnd, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.label4, 0);
        this.Controls.SetChildIndex(this.swedtGroupSubBranches, 0);
        this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
        this.Controls.SetChildIndex(this.label7, 0);
        this.Controls.SetChildIndex(this.label9, 0);
        this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_Start, 0);
        this.Controls.SetChildIndex(this.label10, 0);
        this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_End, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    public GeneralLedgerTrialBalanceEEdit()
    {
        InitializeComponent();

        baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(GeneralLedgerTrialBalanceEReport.enumSortOrder), GeneralLedgerTrialBalanceEReport.enumSortOrder.AccountCode);

        if (!this.DesignMode)
        {
            GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
            GeneralLedgerManagerDR generalLedgerManagerDR = generalLedgerService.GetGeneralLedgerManagerDR();

            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR.ReportSecurityRole);
        }
    }
    
    /// <summary>
    /// Null until the Load handler runs, so HandleAccept depends on Load having fired first.
    /// </summary>
    CommonService cService = null;
    private void GeneralLedgerTrialBalanceEdit_Load(object sender, EventArgs e)
    {
      cService = ClientApplicationManager.Instance.Factory.GetCommonService();
    }
    public override bool HandleAccept()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        GeneralLedgerTrialBalanceEReport r = new GeneralLedgerTrialBalanceEReport();

        //Set the report data here

        DataManagerDR theDataManager = cService.GetDatabaseManagerDR();
        DataSet theDataSet = null;

        // Each of the three lookups is read by its Oid, and only the first row of the first table
        // is wrapped. When a query returns no rows, the matching report property stays as the
        // report created it. For example, a department lookup left at 0 sets no Department unless
        // a row with Oid 0 exists.
        theDataSet = cService.GetDataSetFromSql("SELECT * FROM Company WHERE Oid=" + this.lkupCompany.IntValue);
        if (theDataSet.Tables[0].Rows.Count > 0)
        {
          r.Company = new CompanyDR(theDataSet.Tables[0].Rows[0]);
        }

        theDataSet = cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + this.lkupBranch.IntValue);
        if (theDataSet.Tables[0].Rows.Count > 0)
        {
          r.Branch = new BranchDR(theDataSet.Tables[0].Rows[0]);
        }

        theDataSet = cService.GetDataSetFromSql("SELECT * FROM Department WHERE Oid=" + this.lkupDepartment.IntValue);
        if (theDataSet.Tables[0].Rows.Count > 0)
        {
          r.Department = new DepartmentDR(theDataSet.Tables[0].Rows[0]);
        }

        r.MonthEndDate = (DateTime)edtMonthEnd.Value;

        r.GroupAndSubTotalBranches = swedtGroupSubBranches.Checked;

        r.SortOrder = (GeneralLedgerTrialBalanceEReport.enumSortOrder)baseCombo_SortOrder.SelectedValue;

        GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

        // An IntValue of 0 means no account was picked, so that end of the range is left unset.
        // Otherwise the account is fetched by Oid and only its Code is passed on. For example,
        // picking the account with Oid 15 sets StartAccountCode to that account's code.
        if (generalLedgerAccountLookUp_Start.IntValue != 0)
        {
            DataSet glAccountsStart = gService.GetGeneralLedgerAccountDataSet(false, generalLedgerAccountLookUp_Start.IntValue);
            r.StartAccountCode = new GeneralLedgerAccountDR(glAccountsStart).Code;
        }
        if (generalLedgerAccountLookUp_End.IntValue != 0)
        {
            DataSet glAccountsEnd = gService.GetGeneralLedgerAccountDataSet(false, generalLedgerAccountLookUp_End.IntValue);
            r.EndAccountCode = new GeneralLedgerAccountDR(glAccountsEnd).Code;
        }

        // Init runs only after every filter, date, switch and sort value is set, and ShowPreview
        // runs after Init.
        r.Init();


        r.ShowPreview();
      }
      catch (Exception ex)
      {
        // Any failure, such as a lookup query error or a failed cast of the date or sort value,
        // stops the run before the preview. The finally still restores the cursor.
        StatusStripText = ex.Message;
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
      return false;
    }
  }
}
