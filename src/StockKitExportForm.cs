/*
 * Exports every stock kit's components to a CSV file. HandleAccept checks that the chosen name
 * ends in .csv, then runs one fixed SQL query through the common service. It writes the returned
 * table with HelperExport.SaveTableToCSV and reports the outcome in the status strip. The
 * constructor first checks the user's stock-maintenance role.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Veldazo;


namespace Veldazo
{
    public class StockKitExportForm : BaseReportForm
    {
        private System.ComponentModel.IContainer components = null;
        PathFilenameEdit pathFilenameEdit1;
        private Label label1;
        private Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockKitExportForm));
           this.pathFilenameEdit1 = new PathFilenameEdit();
           this.label1 = new System.Windows.Forms.Label();
           this.label2 = new System.Windows.Forms.Label();
           this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(386, 161);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(286, 161);
            this.button_Accept.Text = "Create Export (F10)";
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(15, 111);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(334, 20);
            this.pathFilenameEdit1.TabIndex = 103;
            this.pathFilenameEdit1.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock Kit Export File (.csv)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.Location = new System.Drawing.Point(12, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 65);
            this.label2.TabIndex = 105;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // StockKitExportForm
            // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.ClientSize = new System.Drawing.Size(486, 208);
           this.Controls.Add(this.label2);
           this.Controls.Add(this.pathFilenameEdit1);
           this.Controls.Add(this.label1);
           this.Location = new System.Drawing.Point(0, 0);
           this.Name = "StockKitExportForm";
           this.Text = "Stock Kit Export Form";
           this.Controls.SetChildIndex(this.label1, 0);
           this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
           this.Controls.SetChildIndex(this.button_Cancel, 0);
           this.Controls.SetChildIndex(this.button_Accept, 0);
           this.Controls.SetChildIndex(this.label2, 0);
           this.ResumeLayout(false);
           this.PerformLayout();

        }

        #endregion

        public StockKitExportForm()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                Veldazo.StockService s = (Veldazo.StockService)ClientApplicationManager.Instance.Factory.GetStockService();
                Veldazo.StockManagerDR stockManagerDR = s.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // The name is read from the control's Text.
                string filename = pathFilenameEdit1.Text;
                // FileInfo throws for an empty or malformed path, so a blank entry ends up as the
                // status strip message through the catch.
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                if (String.IsNullOrEmpty(fi.Extension)) { throw new Exception("Filename with an extension must be entered (.csv)"); }
                // The comparison ignores case, so "kits.Csv" passes and "kits.txt" is rejected.
                if (fi.Extension.ToUpper() != ".CSV") { throw new Exception("Only CSV file extensions are supported."); }


                // The query returns one row per kit component, ordered by kit code and then
                // component code, and only for stock with IsKit = 1. The inner joins to the
                // component and to K drop kits that have no components. Supplier, account and
                // currency joins are outer joins, so a component with no preferred or
                // last-purchase account still appears with null codes and an exchange rate of 1.
                // Each currency's rate is the one on its latest date. K sums quantity times each
                // component price per kit to give the kit totals.
                string sqlStatement = @"
SELECT 
S.Code As KitCode,
ISNULL(S.Brand,'') AS KitBrand,
S.DescriptionLineOne As KitDescription,
S.UnitDescription As KitUnit, 
S.SellingPrice As KitSellingPrice,
S.StandardCostPrice As KitStandardCostPrice,
S.NegotiatedCostPrice As KitNegotiatedCostPrice,
K.SellingPrice As SumSellingPrice,
ROUND(K.LastPurchaseCostPriceAdjusted,3) As SumLastPurchaseCostPriceLocal,
ROUND(K.GenericCostPrice,3) As SumGenericCostPriceLocal,
C.Code As ComponentCode,
C.DescriptionLineOne As ComponentDescription, 
C.UnitDescription As ComponentUnit,
SC.Quantity,
C.SellingPrice,
E.Code As PreferredSupplier,
CU.Code As Currency,
ISNULL(EXCHANGE.Rate,1) As Exchange,
LE.Code As LastSupplier,
LCU.Code As LastCurrency,
ISNULL(LEXCHANGE.Rate,1) As LastExchange,
C.LastPurchasedDate,
C.LastReceivedInDate,
ROUND(CASE 
WHEN C.LastPurchaseCostPrice > 0 THEN C.LastPurchaseCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.LastReceivedInCostPrice > 0 THEN C.LastReceivedInCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.NegotiatedCostPrice > 0 THEN C.NegotiatedCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
ELSE C.StandardCostPrice END,3) As GenericCostPriceLocal,
ROUND(C.LastPurchaseCostPriceAdjusted,3) As LastPurchaseCostPriceAdjusted,
C.LastPurchaseCostPrice As LastPurchaseCostPriceForeign, 
C.LastReceivedInCostPrice As LastReceivedInCostPriceForeign,
C.NegotiatedCostPrice As NegotiatedCostPriceForeign,
C.StandardCostPrice As StandardCostPriceLocal
FROM Stock S
LEFT JOIN StockComponent SC ON SC.Stock = S.Oid
INNER JOIN Stock C On SC.Component = C.Oid
LEFT JOIN Account A On C.PreferredPayableAccount = A.OID  --changed to LEFT JOIN because Harbourline make their own Bill of Materials items to include in Kits
LEFT JOIN Entity E On A.MainEntity = E.Oid
LEFT JOIN Currency CU On A.Currency = CU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) RATEDATE ON RATEDATE.Currency=CU.Oid
LEFT JOIN CurrencyExchangeRate EXCHANGE ON EXCHANGE.Currency = CU.OID AND EXCHANGE.[Date] = RATEDATE.RateDate
LEFT JOIN Account LA On C.LastPurchasePayableAccount = LA.OID
LEFT JOIN Entity LE On LA.MainEntity = LE.Oid
LEFT JOIN Currency LCU On LA.Currency = LCU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) LRATEDATE ON LRATEDATE.Currency=LCU.Oid
LEFT JOIN CurrencyExchangeRate LEXCHANGE ON LEXCHANGE.Currency = LCU.OID AND LEXCHANGE.[Date] = LRATEDATE.RateDate
INNER JOIN (
SELECT
SC.Stock,
SUM(Quantity*C.SellingPrice)As SellingPrice,
SUM(Quantity*C.LastPurchaseCostPriceAdjusted) As LastPurchaseCostPriceAdjusted,
SUM(Quantity*C.StandardCostPrice)As StandardCostPrice,
SUM(Quantity*C.NegotiatedCostPrice)As NegotiatedCostPrice,
SUM(Quantity*C.LastPurchaseCostPrice)As LastPurchaseCostPrice,
SUM(Quantity*C.LastReceivedInCostPrice)As LastReceivedInCostPrice,
SUM(Quantity*
CASE 
WHEN C.LastPurchaseCostPrice > 0 THEN C.LastPurchaseCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.LastReceivedInCostPrice > 0 THEN C.LastReceivedInCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.NegotiatedCostPrice > 0 THEN C.NegotiatedCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
ELSE C.StandardCostPrice END) As GenericCostPrice
FROM StockComponent SC 
INNER JOIN Stock C On SC.Component = C.Oid
LEFT JOIN Account A On C.PreferredPayableAccount = A.OID
LEFT JOIN Entity E On A.MainEntity = E.Oid
LEFT JOIN Currency CU On A.Currency = CU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) RATEDATE ON RATEDATE.Currency=CU.Oid
LEFT JOIN CurrencyExchangeRate EXCHANGE ON EXCHANGE.Currency = CU.OID AND EXCHANGE.[Date] = RATEDATE.RateDate
LEFT JOIN Account LA On C.LastPurchasePayableAccount = LA.OID
LEFT JOIN Entity LE On LA.MainEntity = LE.Oid
LEFT JOIN Currency LCU On LA.Currency = LCU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) LRATEDATE ON LRATEDATE.Currency=LCU.Oid
LEFT JOIN CurrencyExchangeRate LEXCHANGE ON LEXCHANGE.Currency = LCU.OID AND LEXCHANGE.[Date] = LRATEDATE.RateDate
GROUP BY SC.Stock
) K On K.Stock = S.Oid 
WHERE S.IsKit = 1
ORDER BY S.Code,C.Code
";

                CommonService cs = (Veldazo.CommonService)ClientApplicationManager.Instance.Factory.GetCommonService();


                // The wait cursor is set only after the file name passes its checks. The finally
                // block restores it whether the query and save succeed or throw.
                Cursor = Cursors.WaitCursor;

                // GenericCostPriceLocal uses the first positive value among last purchase, last
                // received and negotiated cost, divided by the last supplier's rate, else the
                // preferred supplier's rate, else 1. If none is positive it uses the standard cost
                // undivided. For example, purchase cost 0, received cost 20 and last rate 2 give
                // 10. K's sum for two units at 10 and one at 5 is 25.
                System.Data.DataTable dt = cs.GetDataTableFromSql(sqlStatement);
                HelperExport.SaveTableToCSV(filename, dt);

                StatusStripText = "Saved Stock Kit extract file to [" + filename + "]";


            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

            finally
            {
                Cursor = Cursors.Default;
            }


            // False is returned on success and on failure alike, in the same way as the Accept
            // handlers above.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
