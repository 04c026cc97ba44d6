/*
 * Exports low-margin stock to a CSV file chosen on this form. When Export is pressed, the form
 * checks the export path and that at least one filter is set. It turns the selected category and
 * group lookups into codes, builds one SQL query, lists each returned row in the list box and
 * saves the table to the file. The query returns non-miscellaneous stock with its preferred
 * supplier, twelve-month bought and sold totals, active contract pricing and a purchase margin
 * taken from the first positive cost source. It keeps only rows whose margin is at or below the
 * entered percentage. The constructor calls a security role check before the form is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace Veldazo
{
    ///<summary>
    ///StockExportLowMarginStockForm exports stock whose purchase margin is at or below
    ///the entered percentage to a CSV file, filtered by stock category, stock group
    ///and preferred payable account
    ///</summary>
    public class StockExportLowMarginStockForm : Veldazo.BaseForm
    {
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so it stays null here and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not during finalization,
            // and only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's disposal still runs on both paths, so the child controls added in
            // InitializeComponent are released there.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.stockGroupLookUp1_Start = new Veldazo.StockGroupLookUp();
            this.stockGroupLookUp_End = new Veldazo.StockGroupLookUp();
            this.stockCategoryLookUp_End = new Veldazo.StockCategoryLookUp();
            this.stockCategoryLookUp_Start = new Veldazo.StockCategoryLookUp();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.decimalEdit1 = new Veldazo.DecimalEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(492, 413);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(386, 413);
            this.button_Accept.Text = "Export (F10)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stock Category Start";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(279, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Stock Category End";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(311, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(279, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Stock Group Start";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(311, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(279, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "Stock Group End";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockGroupLookUp1_Start
            // 
            this.stockGroupLookUp1_Start.IntValue = 0;
            this.stockGroupLookUp1_Start.Location = new System.Drawing.Point(311, 24);
            this.stockGroupLookUp1_Start.Name = "stockGroupLookUp1_Start";
            this.stockGroupLookUp1_Start.ReadOnly = false;
            this.stockGroupLookUp1_Start.Size = new System.Drawing.Size(279, 20);
            this.stockGroupLookUp1_Start.TabIndex = 5;
            this.stockGroupLookUp1_Start.Value = 0;
            // 
            // stockGroupLookUp_End
            // 
            this.stockGroupLookUp_End.IntValue = 0;
            this.stockGroupLookUp_End.Location = new System.Drawing.Point(311, 64);
            this.stockGroupLookUp_End.Name = "stockGroupLookUp_End";
            this.stockGroupLookUp_End.ReadOnly = false;
            this.stockGroupLookUp_End.Size = new System.Drawing.Size(279, 20);
            this.stockGroupLookUp_End.TabIndex = 7;
            this.stockGroupLookUp_End.Value = 0;
            // 
            // stockCategoryLookUp_End
            // 
            this.stockCategoryLookUp_End.IntValue = 0;
            this.stockCategoryLookUp_End.Location = new System.Drawing.Point(15, 64);
            this.stockCategoryLookUp_End.Name = "stockCategoryLookUp_End";
            this.stockCategoryLookUp_End.ReadOnly = false;
            this.stockCategoryLookUp_End.Size = new System.Drawing.Size(279, 20);
            this.stockCategoryLookUp_End.TabIndex = 3;
            this.stockCategoryLookUp_End.Value = 0;
            // 
            // stockCategoryLookUp_Start
            // 
            this.stockCategoryLookUp_Start.IntValue = 0;
            this.stockCategoryLookUp_Start.Location = new System.Drawing.Point(15, 24);
            this.stockCategoryLookUp_Start.Name = "stockCategoryLookUp_Start";
            this.stockCategoryLookUp_Start.ReadOnly = false;
            this.stockCategoryLookUp_Start.Size = new System.Drawing.Size(279, 20);
            this.stockCategoryLookUp_Start.TabIndex = 1;
            this.stockCategoryLookUp_Start.Value = 0;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 182);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(604, 238);
            this.baseListBox1.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(276, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Export Path and Filename (.CSV)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(18, 156);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(276, 20);
            this.pathFilenameEdit1.TabIndex = 9;
            this.pathFilenameEdit1.Value = "";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(282, 20);
            this.label6.TabIndex = 103;
            this.label6.Text = "Preferred Payable Account";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(15, 111);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(279, 20);
            this.payableAccountLookUp1.TabIndex = 104;
            this.payableAccountLookUp1.Value = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(310, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 20);
            this.label7.TabIndex = 105;
            this.label7.Text = "Margin % Below";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // decimalEdit1
            // 
            this.decimalEdit1.Location = new System.Drawing.Point(314, 113);
            this.decimalEdit1.Name = "decimalEdit1";
            this.decimalEdit1.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit1.TabIndex = 106;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Info;
            this.label8.Location = new System.Drawing.Point(429, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(161, 56);
            this.label8.TabIndex = 107;
            this.label8.Text = "Margin uses first non-zero of\r\nLastPurchaseCostPriceAdjusted\r\nPayable Contract," +
    " Received In\r\nNegotiated, Standard Cost Price";
            // 
            // StockExportLowMarginStockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 447);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.decimalEdit1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.stockCategoryLookUp_Start);
            this.Controls.Add(this.stockCategoryLookUp_End);
            this.Controls.Add(this.stockGroupLookUp_End);
            this.Controls.Add(this.stockGroupLookUp1_Start);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StockExportLowMarginStockForm";
            this.Text = "Stock Export Low Margin Stock Form";
            this.Load += new System.EventHandler(this.StockExportLowMarginStockForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1_Start, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp_End, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp_End, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp_Start, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.decimalEdit1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Each lookup's IntValue is an Oid, with 0 meaning nothing chosen; HandleAccept converts
        /// it to a code for a range bound.
        /// </summary>
        private StockGroupLookUp stockGroupLookUp1_Start;
        private StockGroupLookUp stockGroupLookUp_End;
        private StockCategoryLookUp stockCategoryLookUp_End;
        private StockCategoryLookUp stockCategoryLookUp_Start;
        /// <summary>
        /// Receives every progress, row and error message through displayProgress.
        /// </summary>
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// HandleAccept reads its Text as the export target and rejects anything without a .csv
        /// extension.
        /// </summary>
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Zero means any preferred payable account; a positive Oid adds an equality filter to the
        /// query.
        /// </summary>
        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Margin threshold in percent; a row is kept when its computed margin is less than or
        /// equal to this value.
        /// </summary>
        private DecimalEdit decimalEdit1;
        /// <summary>
        /// Tells the user which cost sources feed the margin and in what order, matching the CASE
        /// in the query.
        /// </summary>
        private System.Windows.Forms.Label label8; 


        ///<summary>
        ///Creates the form and checks that the user holds the database maintenance role.
        ///</summary>
        public StockExportLowMarginStockForm()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The service calls are skipped when the designer hosts the form.
            if (!DesignMode)
            {
                // The database manager record supplies the role that the user must hold to use
                // this form.
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR drMan = service.GetDatabaseManagerDR();
                // Check user has enough access to open form
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(drMan.DatabaseMaintenanceSecurityRole);
            }            
        }



        #region FormHandlerMethods

        /// <summary>
        /// On load, the base form's Accept and Cancel buttons are repositioned for this layout.
        /// </summary>
        private void StockExportLowMarginStockForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        #endregion

        #region GeneralMethods

        /// <summary>
        /// Routes all messages through one place so the list box shows them in call order.
        /// </summary>
        private void displayProgress(string str)
        {
            baseListBox1.DisplayProgressInListBox(str);
        }
        
       #endregion // GeneralMethods

        #region CommandHandlers

        /// <summary>
        /// Runs the whole export. Validation errors are raised as exceptions so that a single catch
        /// reports them. The method returns false on success and failure alike.
        /// </summary>
        public override bool  HandleAccept()
        {
            try
            {
                string exportfile = pathFilenameEdit1.Text;
                // FileInfo is used only to split off the extension. An empty or malformed path
                // makes the constructor throw, and that exception is reported by the catch below.
                System.IO.FileInfo fileInfo = new FileInfo(exportfile);
                // "stock" has no extension and fails here. "stock.txt" fails the next test.
                // "stock.csv" passes, because the comparison is upper-cased to ".CSV".
                if (String.IsNullOrEmpty(fileInfo.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                else if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.");
                }

                // build the sql
                if ((stockCategoryLookUp_End.IntValue == 0) && (stockCategoryLookUp_Start.IntValue == 0) && (stockGroupLookUp_End.IntValue == 0) && (stockGroupLookUp1_Start.IntValue == 0) && (payableAccountLookUp1.IntValue == 0) && (decimalEdit1.DecimalValue == 0))
                {
                    // Raised only when all six inputs are zero, including a margin threshold of
                    // exactly 0.
                    throw new Exception("Some selection criteria must be entered for the export");
                }
                
                // The query filters on category and group codes rather than Oids. An unselected
                // (0) or unmatched Oid yields an empty code, and that bound is then left out.
                string startCategoryCode = GetStockCategoryCode(stockCategoryLookUp_Start.IntValue);
                string endCategoryCode = GetStockCategoryCode(stockCategoryLookUp_End.IntValue);
                string startGroupCode = GetStockGroupCode(stockGroupLookUp1_Start.IntValue);
                string endGroupCode = GetStockGroupCode(stockGroupLookUp_End.IntValue);

                displayProgress("Loading stock details");

                // Margin is (SellingPrice − cost) / SellingPrice × 100, rounded to one decimal,
                // using the first positive cost in order. For example, price 100, adjusted cost 0
                // and contract price 80 give 20.0. A zero selling price gives 0, which avoids
                // dividing by zero. The same CASE is repeated in WHERE because a select alias
                // cannot be referenced there. The inner joins drop stock without a matching
                // account, account type, currency and entity. The threshold uses the invariant
                // culture, so 12.5 is written with a dot in any locale.
                string sql = @"
SELECT 
E.Code As Supplier,
A.Code As PayableAccount,
SC.Code As StockCategory,
SG.Code As StockGroup,
SSG.Code As SecondaryStockGroup,
DG.Code As DiscountGroup,
SDG.Code As SecondaryDiscountGroup,
E.Description,
S.Code,
S.FullDescription,
S.OnHand,
ISNULL(Bought.BoughtQty,0) As AnnualBoughtQty,
ISNULL(Sold.SoldQty,0) As AnnualSoldQty,
ISNULL(Sold.SoldAmount,0) As AnnualSoldAmount,
CASE S.KeyProductIndicator WHEN 0 THEN 'Top20' WHEN 1 THEN 'Top40' WHEN 2 THEN 'Top60' WHEN 4 THEN 'Top80' ELSE 'Other' END As KeyProductIndicator,
CASE S.LifeCycle WHEN 0 THEN 'New' WHEN 1 THEN 'Current' WHEN 2 THEN 'Mature' WHEN 3 THEN 'Superseded' ELSE 'ObsoleteStock' END As LifeCycle,
S.IsLinkedToGarleRixFile,
S.IsKit,
S.SellingPrice,
S.LastPurchaseCostPriceAdjusted,
CASE 
WHEN S.SellingPrice = 0 THEN 0
WHEN S.LastPurchaseCostPriceAdjusted  > 0 THEN ROUND((S.SellingPrice - S.LastPurchaseCostPriceAdjusted)/S.SellingPrice * 100,1)
WHEN PCDiscountedPrice > 0 THEN ROUND((S.SellingPrice - PCDiscountedPrice)/S.SellingPrice * 100 ,1)
WHEN S.LastReceivedInCostPrice  > 0 THEN ROUND((S.SellingPrice - S.LastReceivedInCostPrice)/S.SellingPrice * 100,1)
WHEN S.NegotiatedCostPrice > 0 THEN ROUND((S.SellingPrice - NegotiatedCostPrice)/S.SellingPrice * 100 ,1) 
WHEN S.StandardCostPrice > 0 THEN ROUND((S.SellingPrice - StandardCostPrice)/S.SellingPrice * 100 ,1) 
ELSE 0 
END As PurchaseAdjustedMargin,
SB.MinCurrentAverageCost,
SB.MaxCurrentAverageCost,
S.LastPurchaseCostPrice,
PCUR.Code As LastPurchaseCurrency,
S.NegotiatedCostPrice,
S.StandardCostPrice,
S.LastReceivedInCostPrice,
ROUND(PCDiscountedPrice,3) As ContractCostPrice,
R.RebatePercent,
SupplierContractRef,
PCInternalNotes AS ContractNotes,
MinimumOrderQuantity As ContractMinimumOrderQuantity,
S.InitialAvailabilityDate,
S.LastPriceFeedCheckedDateTime,
S.LastPriceFeedStandardCostPriceUpdateDateTime As LastPriceFeedStandardCostPriceUpdateDateTime,
S.LastSellingPriceChangeDate,
S.LastSignificantChangeDateTime, 
S.LastSoldDate,
LastReceivedInDate,
LastPurchasedDate,
S.ObsoleteDate
from Stock S
left join StockGroup SG On S.StockGroup = SG.Oid
left join StockCategory SC On SG.StockCategory = SC.Oid
left join StockGroup SSG On S.SecondaryStockGroup = SSG.Oid
left join DiscountGroup DG On S.OverrideDiscountGroup = DG.Oid
left join DiscountGroup SDG On S.SecondaryDiscountGroup = SDG.Oid
--LEFT JOIN Rebate  R On COALESCE(SDG.Rebate,SSG.Rebate,DG.Rebate,SG.Rebate) = R.Oid   --XYZ 14Jul14 added PC.Rebate, moved join down
Left Join (Select Stock From PayableStock Group By Stock) PS On PS.Stock = S.Oid
inner join Account A On S.PreferredPayableAccount=A.Oid
inner join AccountType ATYPE On A.AccountType = ATYPE.Oid
inner join Currency PCUR On A.Currency = PCUR.Oid
inner join Entity E On A.MainEntity = E.Oid
left join (Select Stock, Min(CurrentAverageCost) As MinCurrentAverageCost, MAX(CurrentAverageCost) As MaxCurrentAverageCost from StockBranch group by stock) SB On SB.Stock = S.Oid
left join (
SELECT L.Stock,SUM(L.Quantity) As BoughtQty 
FROM PayableInvoiceLine L 
INNER JOIN PayableInvoice I ON L.PayableInvoice = I.Oid 
INNER JOIN AccountTransaction AT On I.Accounttransaction = AT.Oid 
WHERE AT.TransactionDate >= GETDATE()-365 
GROUP BY Stock) Bought On Bought.Stock=S.Oid 
left join (
SELECT L.Stock,SUM(L.Quantity) As SoldQty, SUM(L.Quantity*L.Price*(100-L.DiscountPercent)/100) As SoldAmount 
FROM ReceivableInvoiceLine L 
INNER JOIN ReceivableInvoice I ON L.ReceivableInvoice = I.Oid 
INNER JOIN AccountTransaction AT On I.Accounttransaction = AT.Oid 
WHERE AT.TransactionDate >= GETDATE()-365 
GROUP BY Stock) Sold On Sold.Stock=S.Oid
LEFT JOIN
( 
SELECT
LINES.Branch AS PCBranch, 
LINES.PayableAccount AS PCPayableAccount, 
LINES.SupplierContractRef, 
LINES.InternalNotes As PCInternalNotes, 
LINES.Stock AS PCStock, 
LINES.MinimumOrderQuantity,
MAX(LINES.DiscountedPrice) As PCDiscountedPrice,
MAX(LINES.Rebate) AS Rebate --XYZ 14Jul14 
FROM 
(
SELECT '1' As Kind, PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, PC.Stock, PC.Price As DiscountedPrice, PC.MinimumOrderQuantity, PC.Rebate 
FROM PayableContract PC 
WHERE
PC.OID is not null
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND PC.Stock > 0 
AND PC.Price > 0
UNION
SELECT '2', PC.Branch, PayableAccount, PC.SupplierContractRef, PC.InternalNotes, PC.Stock, S.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC 
INNER JOIN Stock S On PC.Stock = S.Oid
WHERE 
PC.OID is not null
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND PC.Stock > 0 
AND PC.Price = 0 
AND PC.DiscountPercent > 0
UNION
SELECT '3', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC
INNER JOIN 
(SELECT Stock.StockGroup, Stock.Oid As Stock, Stock.SellingPrice FROM Stock) X On  X.StockGroup = PC.StockGroup 
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND PC.StockGroup > 0
AND PC.DiscountPercent > 0
UNION
SELECT '4', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC
INNER JOIN 
(SELECT StockGroup.StockCategory, Stock.Oid As Stock, Stock.SellingPrice 
FROM Stock 
INNER JOIN StockGroup On Stock.StockGroup = StockGroup.OID
) X On X.StockCategory = PC.StockCategory 
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND PC.StockCategory > 0
AND PC.DiscountPercent > 0
UNION
SELECT '5', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC
INNER JOIN 
(SELECT Stock.OverrideDiscountGroup As DiscountGroup, Stock.Oid As Stock, Stock.SellingPrice FROM Stock) X On  X.DiscountGroup = PC.DiscountGroup AND PC.DiscountGroup > 0
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND PC.DiscountGroup > 0
AND PC.DiscountPercent > 0
UNION
SELECT '6', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate 
FROM PayableContract PC
INNER JOIN 
(SELECT PS.PayableAccount,PS.SupplierStockGroup, S.Oid As Stock, S.SellingPrice 
FROM Stock S
INNER JOIN PayableStock PS ON PS.Stock = S.Oid
) X On  X.PayableAccount = PC.PayableAccount AND X.SupplierStockGroup = PC.SupplierStockGroup
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND LEN(PC.SupplierStockGroup) > 0
AND PC.DiscountPercent > 0
UNION
SELECT '7', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC
INNER JOIN 
(SELECT PS.PayableAccount,PS.SupplierStockCategory, S.Oid As Stock, S.SellingPrice 
FROM Stock S
INNER JOIN PayableStock PS ON PS.Stock = S.Oid
) X On  X.PayableAccount = PC.PayableAccount AND X.SupplierStockCategory = PC.SupplierStockCategory
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND LEN(PC.SupplierStockCategory) > 0
AND PC.DiscountPercent > 0
UNION
SELECT '8', PC.Branch, PC.PayableAccount, PC.SupplierContractRef, PC.InternalNotes, X.Stock, X.SellingPrice * (100 - PC.DiscountPercent)/100, PC.MinimumOrderQuantity, PC.Rebate  
FROM PayableContract PC
INNER JOIN 
(SELECT PS.PayableAccount,PS.SupplierDiscountGroup, S.Oid As Stock, S.SellingPrice 
FROM Stock S
INNER JOIN PayableStock PS ON PS.Stock = S.Oid
) X On  X.PayableAccount = PC.PayableAccount AND X.SupplierDiscountGroup = PC.SupplierDiscountGroup
WHERE
PC.OID is not null 
AND PC.PayableContractType = 100 
AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND PC.PayableAccount > 0 
AND LEN(PC.SupplierDiscountGroup) > 0
AND PC.DiscountPercent > 0
) LINES 
GROUP BY LINES.Branch, LINES.PayableAccount, LINES.SupplierContractRef, LINES.InternalNotes, LINES.MinimumOrderQuantity, LINES.Stock
) PC 
ON S.PreferredPayableAccount = PC.PCPayableAccount AND S.Oid = PC.PCStock
LEFT JOIN Rebate  R On COALESCE(PC.Rebate,SDG.Rebate,SSG.Rebate,DG.Rebate,SG.Rebate) = R.Oid   --XYZ 14Jul14 added Rebate (moved join from above)	
WHERE
(S.IsMiscStock IS NULL OR S.IsMiscStock <> 1)
AND LifeCycle <= " + (int)enumStockLifeCycleSelection.Mature + @"
AND 
CASE 
WHEN S.SellingPrice = 0 THEN 0
WHEN S.LastPurchaseCostPriceAdjusted  > 0 THEN ROUND((S.SellingPrice - S.LastPurchaseCostPriceAdjusted)/S.SellingPrice * 100,1)
WHEN PCDiscountedPrice > 0 THEN ROUND((S.SellingPrice - PCDiscountedPrice)/S.SellingPrice * 100 ,1)
WHEN S.LastReceivedInCostPrice  > 0 THEN ROUND((S.SellingPrice - S.LastReceivedInCostPrice)/S.SellingPrice * 100,1)
WHEN S.NegotiatedCostPrice > 0 THEN ROUND((S.SellingPrice - NegotiatedCostPrice)/S.SellingPrice * 100 ,1) 
WHEN S.StandardCostPrice > 0 THEN ROUND((S.SellingPrice - StandardCostPrice)/S.SellingPrice * 100 ,1) 
ELSE 0 
END <= " +decimalEdit1.DecimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

                // The base query already ends in a WHERE condition, so each optional filter begins
                // with AND.
                if (payableAccountLookUp1.IntValue > 0)
                {
                    sql += "\r\n AND S.PreferredPayableAccount = " + payableAccountLookUp1.IntValue;
                }

                if (startCategoryCode.Length > 0)
                {
                    // Apostrophes are doubled so a code stays inside its SQL string literal. The
                    // range is inclusive and compares strings, so with start "A" and end "C" the
                    // code "B10" falls inside and "C5" sorts after "C".
                    sql += "\r\n AND SC.Code >= '" + startCategoryCode.Replace("'", "''") + "'";
                }

                if (endCategoryCode.Length > 0)
                {
                    // Each bound is independent; with only one bound set, the range stays open on
                    // the other side.
                    sql += " AND SC.Code <= '" + endCategoryCode.Replace("'", "''") + "'";
                }

                // Group bounds test the stock's primary group SG, not the secondary group SSG.
                if (startGroupCode.Length > 0)
                {
                    sql += "\r\n AND SG.Code >= '" + startGroupCode.Replace("'", "''") + "'";
                }

                if (endGroupCode.Length > 0)
                {
                    sql += " AND SG.Code <= '" + endGroupCode.Replace("'", "''") + "'";
                }

                // Rows come back sorted by supplier code, then stock code, and are listed and
                // written in that order.
                sql += " ORDER BY E.Code, S.Code";
                

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The query runs in a single call. The CSV columns are the select aliases, plus
                // the bare column names where no alias is given.
                DataTable data = service.GetDataTableFromSql(sql);
                
                // The count is shown before the per-row lines so the user sees the total first.
                displayProgress("Found " + data.Rows.Count + " items to export");

                // display the rows exported in the output box
                foreach (DataRow dataRow in data.Rows)
                {
                    // "Code" is the stock code. "Description" is the supplier entity's
                    // E.Description, because the stock's own text is selected as FullDescription.
                    displayProgress(dataRow["Code"] + " " + dataRow["Description"]);
                }

                // export the output table to a csv file
                HelperExport.SaveTableToCSV(exportfile, data);

                // Reached only after the save returns without throwing.
                displayProgress("Saved Low margin Stock file to [" + exportfile + "]");
            }
            catch (Exception ex)
            {
                // Validation, lookup, query and save failures all end here, with the message shown
                // in both the list box and the status strip. Rows listed before a failed save
                // remain in the list box.
                displayProgress(ex.Message);
                StatusStripText = ex.Message;
            }
            // Both the success path and the error path reach this same return.
            return false;
        }

        /// <summary>
        /// Returns the Code of the StockGroup row with this Oid, or an empty string when the Oid is
        /// 0 or matches no row.
        /// </summary>
        private string GetStockGroupCode(int oid)
        {
            // A zero Oid means no selection, so no query is run.
            if (oid == 0)
            {
                return "";
            }

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The Oid is an int, so the concatenated value can only contribute digits to the SQL.
            string groupSql = "SELECT Code FROM StockGroup where oid = " + oid;
            DataTable data = service.GetDataTableFromSql(groupSql);

            // An Oid with no matching row becomes an empty code, and HandleAccept then omits that
            // bound.
            if (data.Rows.Count == 0)
            {
                return "";
            }

            // Only the first row is read; the value is converted through
            // HelperObject.ObjectToString.
            return HelperObject.ObjectToString(data.Rows[0]["Code"]);
        }


        /// <summary>
        /// Same pattern as GetStockGroupCode, applied to the StockCategory table.
        /// </summary>
        private string GetStockCategoryCode(int oid)
        {
            if (oid == 0)
            {
                return "";
            }

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            string groupSql = "SELECT Code FROM StockCategory where oid = " + oid;
            DataTable data = service.GetDataTableFromSql(groupSql);

            if (data.Rows.Count == 0)
            {
                return "";
            }

            return HelperObject.ObjectToString(data.Rows[0]["Code"]);
        }


        /// <summary>
        /// Returns true unconditionally; no cleanup or confirmation happens here.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }
        #endregion // CommandHandlers



    }
}
