/*
 * Copies a sales quote and its lines from another database, chosen from a list, into a new sales
 * quote DataSet for a chosen receivable account, then opens that DataSet in the sales quote
 * editor. Load caches five services and fills the database combo from the database manager's
 * semicolon-separated OtherDatabaseNames; if this fails, the form becomes read-only. HandleAccept
 * validates the inputs and fetches exactly one quote header by code, plus its lines joined to
 * account, tax and stock codes. MakeSalesQuoteAndDisplay then rebuilds the header and lines,
 * mapping those codes back to local records.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
  public class ReceivableImportOtherDatabaseSalesQuoteForm : BaseEditForm
  {
    /// <summary>
    /// Service fields are assigned in Load and used by HandleAccept and MakeSalesQuoteAndDisplay;
    /// they stay null if Load fails before reaching them.
    /// </summary>
    private CommonService cService;
    private ReceivableService rService;
    private StockService sService;
    private PayableService pService;
    private AccountService aService;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label12;
    private BaseCombo baseCombo1;
    private UpperCaseEdit upperCaseEdit1;
    private ReceivableAccountLookUp receivableAccountLookUp1;
    private System.ComponentModel.IContainer components = null;

    public ReceivableImportOtherDatabaseSalesQuoteForm()
    {
      InitializeComponent();
    }

    private void ReceivableImportOtherDatabaseSalesQuoteForm_Load(object sender, EventArgs e)
    {
      try
      {
        cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        sService = ClientApplicationManager.Instance.Factory.GetStockService();
        pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        aService = ClientApplicationManager.Instance.Factory.GetAccountService();

        DatabaseManagerDR drDatabaseManager = cService.GetDatabaseManagerDR();
        string connectionString = drDatabaseManager.OtherDatabaseNames;
        if (string.IsNullOrEmpty(connectionString))
          throw new Exception("Other database connection string not set up in database manager");

        // Each ';'-separated field becomes one combo entry, so "A;B" gives the entries A and B.
        for (int i = 0; i < HelperString.FieldCount(connectionString, ';'); i++)
          baseCombo1.Items.Add(HelperString.Field(connectionString, i, ';'));
      }
      catch (Exception ex)
      {
        // A missing setting leaves the combo empty and the form read-only, with the reason shown
        // in the status strip.
        SetFormReadOnly();
        StatusStripText = ex.Message;
      }
    }

    public override bool HandleCancel()
    {
      return true;
    }

    public override bool HandleAccept()
    {
      try
      {
        // validate data
        string databaseName = HelperObject.ObjectToString(baseCombo1.SelectedItem);
        // Checks run in the order database, quote code, account, so the first missing input is the
        // one reported.
        if (string.IsNullOrEmpty(databaseName))
          throw new Exception("Database not selected");

        string salesQuoteCode = upperCaseEdit1.Text;
        if (string.IsNullOrEmpty(salesQuoteCode))
          throw new Exception("Sales Quote No not entered");

        int receivableAccountOid = receivableAccountLookUp1.IntValue;
        if (receivableAccountOid == 0)
          throw new Exception("Receivable Account not entered");

        string sql = "SELECT * FROM SalesQuote where Code='" + HelperString.SqlSafe(salesQuoteCode) + "'";
        DataTable salesQuoteTable = cService.GetDataTableFromSqlInOtherDatabase(sql, databaseName);
        // Exactly one header row is required; none or duplicates stop the import before any lines
        // are read.
        if (salesQuoteTable.Rows.Count < 1)
          throw new Exception("Sales Quote not found.");
        if (salesQuoteTable.Rows.Count > 1)
          throw new Exception("Sales Quote found but more than one with the same code.  Import not permitted");
        // The code box is cleared only once a unique header is found, so earlier errors leave the
        // typed code in place for correction.
        upperCaseEdit1.Text = "";
        upperCaseEdit1.Focus();

        // Lines are joined to Account, V7Tax and Stock to bring back codes rather than the other
        // database's Oids; the left joins keep lines that have no supplier account, tax or stock.
        sql = "SELECT SalesQuoteLine.*, ";
        sql += " Account.Code As PayableAccountCode, ";
        sql += " V7Tax.Code As TaxCode, ";
        sql += " Stock.Code as StockCode ";
        sql += " FROM SalesQuoteLine ";
        sql += " Left Outer Join Account On SalesQuoteLine.SupplierPayableAccount = Account.Oid ";
        sql += " Left Outer Join V7Tax On SalesQuoteLine.Tax = V7Tax.Oid ";
        sql += " LEFT Outer Join Stock ON Stock.Oid = SalesQuoteLine.Stock ";
        // The header's Oid from the row found above selects the lines, which come back in
        // SortOrder.
        sql += " WHERE SalesQuote=" + salesQuoteTable.Rows[0]["Oid"] + " ORDER BY SortOrder ";
        DataTable salesQuoteLineTable = cService.GetDataTableFromSqlInOtherDatabase(sql, databaseName);

        MakeSalesQuoteAndDisplay(receivableAccountOid, salesQuoteTable, salesQuoteLineTable);
      }
      catch (Exception ex)
      {
        // Errors from validation, the queries or quote building are all shown through
        // DisplayException, and focus returns to the code box.
        BaseForm.DisplayException(ex);
        upperCaseEdit1.Focus();
      }
      return false;
    }

    /// <summary>
    /// Builds the new header from the current staff and branch plus the source header's notes and
    /// option descriptions, adds one local line per source line, then opens a SalesQuoteEdit on the
    /// resulting DataSet.
    /// </summary>
    private void MakeSalesQuoteAndDisplay(int accountOid, DataTable salesQuoteTable, DataTable salesQuoteLineTable)
    {
      // create quote
      DataSet salesQuoteDS = SalesQuoteDR.ConstructDataSet();
      SalesQuoteDR salesQuoteDR = new SalesQuoteDR(salesQuoteDS);
      salesQuoteDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
      salesQuoteDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
      // Staff with no branch (Oid 0) fall back to the database manager's default branch.
      if (salesQuoteDR.Branch == 0)
      {
        DatabaseManagerDR dmDR = cService.GetDatabaseManagerDR();
        salesQuoteDR.Branch = dmDR.DefaultBranch;
      }
      // The quote gets a new local code from the receivable service; the source quote's code is
      // not carried over.
      salesQuoteDR.Code = rService.SalesQuoteGetNewCode();
      salesQuoteDR.EnteredDateTime = DateTime.Now;
      // Dates are counted from today: a quote made on 1 June expires on 1 July and is due for
      // follow-up on 8 June.
      salesQuoteDR.ExpiryDate = DateTime.Today.AddDays(30);
      salesQuoteDR.FollowUpDate = DateTime.Today.AddDays(7);
      // The type is always IDFJob, whatever the source quote's type was.
      salesQuoteDR.Type = enumSalesQuoteType.IDFJob;
      salesQuoteDR.ReceivableAccount = accountOid;
      salesQuoteDR.ClientNotes = HelperObject.ObjectToString(salesQuoteTable.Rows[0]["ClientNotes"]);
      salesQuoteDR.InternalNotes = HelperObject.ObjectToString(salesQuoteTable.Rows[0]["InternalNotes"]);
      salesQuoteDR.OverrideOptionADescription = HelperObject.ObjectToString(salesQuoteTable.Rows[0]["OverrideOptionADescription"]);
      salesQuoteDR.OverrideOptionBDescription = HelperObject.ObjectToString(salesQuoteTable.Rows[0]["OverrideOptionBDescription"]);
      salesQuoteDR.OverrideOptionCDescription = HelperObject.ObjectToString(salesQuoteTable.Rows[0]["OverrideOptionCDescription"]);

      // get tax code for lines
      DataSet raDS = rService.GetReceivableAccountDataSet(false, accountOid, false, false);
      DataTable taxTable = raDS.Tables["V7Tax"];
      // Every line gets the tax from the first row of the account's V7Tax table; if that table is
      // empty, the indexer throws and HandleAccept shows the error.
      TaxDR taxDR = new TaxDR(taxTable.Rows[0]);

      DataTable tableSQL = salesQuoteDS.Tables["salesQuoteLine"];
      foreach (DataRow dr in salesQuoteLineTable.Rows)
      {
        // NewRow gives a row with the table's columns, but the row joins the table only at
        // Rows.Add below, after all fields and the stock are set.
        DataRow rowNew = tableSQL.NewRow();
        SalesQuoteLineDR lineDR = new SalesQuoteLineDR(rowNew);

        lineDR.ClientNotes = HelperObject.ObjectToString(dr["ClientNotes"]);
        lineDR.CostPriceMarginReport = HelperObject.ObjectToDecimal(dr["CostPriceMarginReport"]);
        lineDR.DiscountPercent = HelperObject.ObjectToDecimal(dr["DiscountPercent"]);
        lineDR.InternalNotes = HelperObject.ObjectToString(dr["InternalNotes"]);
        // LineType is cast from the stored int, so the enum values must mean the same thing in
        // both databases.
        lineDR.LineType = (enumSalesQuoteLineType) HelperObject.ObjectToInt(dr["LineType"]);
        lineDR.Price = HelperObject.ObjectToDecimal(dr["Price"]);
        lineDR.PricingReference = HelperObject.ObjectToString(dr["PricingReference"]);
        lineDR.Quantity = HelperObject.ObjectToDecimal(dr["Quantity"]);
        lineDR.SortOrder = HelperObject.ObjectToInt(dr["SortOrder"]);
        lineDR.SectionHeaderForQuote = HelperObject.ObjectToString(dr["SectionHeaderForQuote"]);
        lineDR.AdditionalNotes = HelperObject.ObjectToString(dr["AdditionalNotes"]);
        lineDR.SupplierContractRef = HelperObject.ObjectToString(dr["SupplierContractRef"]);
        lineDR.SupplierOverridePrice = HelperObject.ObjectToDecimal(dr["SupplierOverridePrice"]);
        lineDR.SupplierOverrideDiscountPercent = HelperObject.ObjectToDecimal(dr["SupplierOverrideDiscountPercent"]);
        lineDR.Tax = taxDR.Oid;

        // get stock and set it on the line
        DataSet stockDS = sService.GetStockDataSet(HelperObject.ObjectToString(dr["StockCode"]));
        if (stockDS != null)
        {
          StockDR stockDR = new StockDR(stockDS);
          DataSet receivableAccountDS = rService.GetReceivableAccountDataSet(false, salesQuoteDR.ReceivableAccount, false, false);
          ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(receivableAccountDS);
          lineDR.SetStock(stockDS, receivableAccountDR, (GarleRixDR)null, false);
        }

        // The supplier account is matched by code in the same way; with no local match,
        // SupplierPayableAccount stays unset.
        DataSet acctDS = aService.GetAccountDataSet(HelperObject.ObjectToString(dr["PayableAccountCode"]));
        if (acctDS != null)
        {
          AccountDR accountDR = new AccountDR(acctDS);
          lineDR.SupplierPayableAccount = accountDR.Oid;
        }
        tableSQL.Rows.Add(rowNew);
      }

      {
        // The built DataSet is handed straight to a new editor under the same MDI parent; nothing
        // in this method saves it.
        SalesQuoteEdit edtChild = new SalesQuoteEdit();
        edtChild.MdiParent = MdiParent;
        edtChild.DataSet = salesQuoteDS;
        edtChild.Show();
      }

    }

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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.baseCombo1 = new Veldazo.BaseCombo();
      this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
      this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
      this.SuspendLayout();
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(235, 126);
      this.button_Accept.Size = new System.Drawing.Size(155, 22);
      this.button_Accept.Text = "Import Sales Quote (F10)";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(12, 48);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(302, 18);
      this.label2.TabIndex = 2;
      this.label2.Text = "Receivable Account";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(349, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(100, 18);
      this.label1.TabIndex = 4;
      this.label1.Text = "Sales Quote No";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(12, 9);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(302, 18);
      this.label12.TabIndex = 0;
      this.label12.Text = "Other Database";
      this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // baseCombo1
      // 
      this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo1.Location = new System.Drawing.Point(12, 27);
      this.baseCombo1.Name = "baseCombo1";
      this.baseCombo1.Size = new System.Drawing.Size(302, 21);
      this.baseCombo1.TabIndex = 0;
      // 
      // upperCaseEdit1
      // 
      this.upperCaseEdit1.CharacterCasing = CharacterCasing.Upper;
      this.upperCaseEdit1.Location = new System.Drawing.Point(349, 27);
      this.upperCaseEdit1.Name = "upperCaseEdit1";
      this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
      this.upperCaseEdit1.TabIndex = 5;
      // 
      // receivableAccountLookUp1
      // 
      this.receivableAccountLookUp1.IntValue = 0;
      this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 66);
      this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
      this.receivableAccountLookUp1.ReadOnly = false;
      this.receivableAccountLookUp1.Size = new System.Drawing.Size(302, 20);
      this.receivableAccountLookUp1.TabIndex = 3;
      this.receivableAccountLookUp1.Value = 0;
      // 
      // ReceivableImportOtherDatabaseSalesQuoteForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(492, 173);
      this.Controls.Add(this.receivableAccountLookUp1);
      this.Controls.Add(this.upperCaseEdit1);
      this.Controls.Add(this.baseCombo1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label12);
      this.MinimumSize = new System.Drawing.Size(0, 0);
      this.Name = "ReceivableImportOtherDatabaseSalesQuoteForm";
      this.Text = "Import Other Database Sales Quote";
      this.Load += new System.EventHandler(this.ReceivableImportOtherDatabaseSalesQuoteForm_Load);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.label12, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.baseCombo1, 0);
      this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
      this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
