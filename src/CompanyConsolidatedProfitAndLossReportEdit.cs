/*
 * Collects a month-end date, a company and a sort order, then builds and previews a consolidated
 * profit and loss report. The constructor fills the sort combo from an enum and, outside the
 * designer, checks the user against the general ledger report security role. The Load handler
 * stores the common service in cService, and HandleAccept uses it to read the chosen company row,
 * so Load must run before Accept. HandleAccept copies the inputs onto the report, calls Init and
 * then ShowPreview, and sends any error message to the status strip.
 */
using System;
using System.ComponentModel;
using System.Data;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
  public class CompanyConsolidatedProfitAndLossReportEdit : BaseReportForm
  {
    #region Windows Form Designer generated code

    private System.Windows.Forms.Label label1;
    private Veldazo.DateMonthEndEdit edtMonthEnd;
    private Veldazo.BaseCombo baseCombo_SortOrder;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label3;
    private Veldazo.CompanyLookUp companyLookUp1;

    private IContainer components;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyConsolidatedProfitAndLossReportEdit));
        this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
        this.label1 = new System.Windows.Forms.Label();
        this.baseCombo_SortOrder = new Veldazo.BaseCombo();
        this.label7 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.companyLookUp1 = new Veldazo.CompanyLookUp();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
        this.button_Cancel.Location = new System.Drawing.Point(524, 95);
        this.button_Cancel.TabIndex = 102;
        // 
        // button_Accept
        // 
        this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
        this.button_Accept.Location = new System.Drawing.Point(418, 95);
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
        // CompanyConsolidatedProfitAndLossReportEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(636, 144);
        this.Controls.Add(this.companyLookUp1);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.baseCombo_SortOrder);
        this.Controls.Add(this.edtMonthEnd);
        this.Controls.Add(this.label1);
        this.Name = "CompanyConsolidatedProfitAndLossReportEdit";
        this.Text = "Company Consolidated Profit and Loss Report";
        this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.edtMonthEnd, 0);
        this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
        this.Controls.SetChildIndex(this.label7, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.companyLookUp1, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    public CompanyConsolidatedProfitAndLossReportEdit()
    {
      InitializeComponent();
   
      baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(GeneralLedgerTrialBalanceReport.enumSortOrder), 
                                                    GeneralLedgerTrialBalanceReport.enumSortOrder.AccountCode);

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
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        CompanyConsolidatedProfitAndLossReport r = new CompanyConsolidatedProfitAndLossReport();

        //Set the report data here

        DataManagerDR theDataManager = cService.GetDatabaseManagerDR();
        System.Data.DataTable theDataTable = null;

        // The lookup's integer Oid is appended to the query text, so IntValue 42 gives a query
        // ending in Oid=42. If no row comes back, r.Company is left as the report created it.
        theDataTable = cService.GetDataTableFromSql("SELECT * FROM Company WHERE Oid=" + this.companyLookUp1.IntValue);
        if (theDataTable.Rows.Count > 0)
        {
            r.Company = new CompanyDR(theDataTable);
        }

      

        r.MonthEndDate = (DateTime)edtMonthEnd.Value;

        r.SortOrder = (CompanyConsolidatedProfitAndLossReport.enumSortOrder)baseCombo_SortOrder.SelectedValue;


        // Init runs only after the company, date and sort order are set, and ShowPreview runs
        // after Init.
        r.Init();


        r.ShowPreview();
      }
      catch (Exception ex)
      {
        // Any failure while building or previewing, including a failed cast of the date or sort
        // value, ends here. The finally still restores the cursor, and the method returns false on
        // every path.
        StatusStripText = ex.Message;
      }
      finally
      {
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
      return false;
    }
  }
}
