/*
 * A Windows Forms dialog that exports stock items to a CSV file, filtered by optional start and
 * end bounds on stock category and stock group. The constructor builds the controls and, outside
 * design mode, checks the current user against the database maintenance security role. On Accept,
 * HandleAccept validates the filename and the selection, then turns each lookup's id into its code
 * through GetStockCategoryCode and GetStockGroupCode. Those codes become inclusive bounds in a
 * single SQL query. The result rows are listed in the progress list box and then written through
 * HelperExport.SaveTableToCSV, and errors are reported in both the list box and the status strip.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Veldazo;
using System.IO;

namespace Veldazo
{
    /// <summary>
    /// Describes the StockExportForGarleRixFileForm System Window
    /// </summary>
    public class StockExportForGarleRixFileForm : Veldazo.BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label5;
        /// <summary>
        /// The four lookups hold record ids in IntValue, where 0 means no selection; HandleAccept
        /// turns a 0 into an open bound rather than a filter.
        /// </summary>
        private StockGroupLookUp stockGroupLookUp1_Start;
        private StockGroupLookUp stockGroupLookUp_End;
        private StockCategoryLookUp stockCategoryLookUp_End;
        private StockCategoryLookUp stockCategoryLookUp_Start;
        /// <summary>
        /// Log of progress and error messages written by displayProgress.
        /// </summary>
        private BaseListBox baseListBox1;
        private Label label3;
        /// <summary>
        /// Destination file; HandleAccept reads its Text as the CSV path.
        /// </summary>
        private PathFilenameEdit pathFilenameEdit1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockExportForGarleRixFileForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.stockGroupLookUp1_Start = new Veldazo.StockGroupLookUp();
            this.stockGroupLookUp_End = new Veldazo.StockGroupLookUp();
            this.stockCategoryLookUp_End = new Veldazo.StockCategoryLookUp();
            this.stockCategoryLookUp_Start = new Veldazo.StockCategoryLookUp();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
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
            this.baseListBox1.Location = new System.Drawing.Point(0, 143);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(604, 277);
            this.baseListBox1.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(575, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Export Path and Filename (.CSV)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(15, 104);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(575, 20);
            this.pathFilenameEdit1.TabIndex = 9;
            this.pathFilenameEdit1.Value = "";
            // 
            // StockExportForGarleRixFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 447);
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StockExportForGarleRixFileForm";
            this.Text = "Stock Export For GarleRix File";
            this.Load += new System.EventHandler(this.StockExportForGarleRixFileForm_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Constructor for the form
        /// </summary>
        public StockExportForGarleRixFileForm()
        {
            InitializeComponent();

            // Skipped in the designer so the service factory and security check only run at
            // runtime.
            if (!this.DesignMode)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseMaintenanceSecurityDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseMaintenanceSecurityDR.DatabaseMaintenanceSecurityRole);
            }

        }

        /// <summary>
        /// On Load move the cancel and accept buttons - the designer is not able to do this
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StockExportForGarleRixFileForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }


        /// <summary>
        /// Every progress line and error message in HandleAccept goes through here into
        /// baseListBox1.
        /// </summary>
        private void displayProgress(string str)
        {
            baseListBox1.DisplayProgressInListBox(str);
        }

        /// <summary>
        /// When the user indicates that they wish to save the data on the form then this method will be invoked.
        /// Return true if the form should close after performing the accept
        /// </summary>
        /// <returns></returns>
        public  override  bool HandleAccept()
        {
            try
            {
                // initial Validation
                string destinationFilename = pathFilenameEdit1.Text;
                // FileInfo supplies the extension with its leading dot, so "C:\out\stock.csv"
                // gives ".csv". ToUpper makes that ".CSV", which passes the check below; a name
                // with no dot gives an empty extension and fails the first check.
                FileInfo fileInfo = new FileInfo(destinationFilename);

                if (string.IsNullOrEmpty(fileInfo.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.");
                }

                // Rejects only the case where all four lookups are empty; any one bound is enough,
                // e.g. a category start alone exports every category from that code upward.
                if (stockCategoryLookUp_End.IntValue == 0 && stockCategoryLookUp_Start.IntValue == 0 && stockGroupLookUp_End.IntValue == 0 && stockGroupLookUp1_Start.IntValue == 0)
                {
                    throw new Exception("Some selection criteria must be entered for the export");
                }


               // A 0 id, or one that no longer matches a row, comes back as "", and the Length
               // checks below then leave that bound out of the WHERE clause.
               string stockCategoryStartCode = GetStockCategoryCode(stockCategoryLookUp_Start.IntValue);
               string stockCategoryEndCode = GetStockCategoryCode(stockCategoryLookUp_End.IntValue);
               string stockGroupStartCode = GetStockGroupCode(stockGroupLookUp1_Start.IntValue);
               string stockGroupEndCode = GetStockGroupCode(stockGroupLookUp_End.IntValue);

                // Validation complete - perform export
               displayProgress("Loading stock details");
               string sql = "SELECT ";
                sql += " Stock.Code as Code, ";
                sql += " Stock.DescriptionLineOne as Description, ";
                sql += " Stock.SellingPrice as Price, ";

                sql += " Stock.Brand as Brand, ";
                sql += " Stock.ManufactureMarking as ManufactureMarking, ";
                sql += " Stock.UnitDescription as UnitDescription, ";
                // The blank and zero literals give the CSV fixed UnitWeight, UnitVolume,
                // BarcodeBoxlot, BoxlotQuantity, BoxLotVolume and SpecificationURL columns with no
                // stored values.
                sql += " ' ' as UnitWeight, ";
                sql += " ' ' as UnitVolume, ";
                sql += " Stock.InitialAvailabilityDate as InitialAvailablityDate, ";
                sql += " Stock.ObsoleteDate as ObsoleteDate, ";
                sql += " ISNULL(StockBarcode.Code,'') as Barcode, ";
                sql += " ' ' as BarcodeBoxlot, ";
                sql += " 0.0 as BoxlotQuantity, ";
                sql += " 0.0 as BoxLotVolume, ";

                sql += " StockGroup.Code as StockGroup, ";
                sql += " DiscountGroup.Code as DiscountGroup, ";
                sql += " '' as SpecificationURL ";
                
                sql += " FROM STOCK";
                // These inner joins drop any stock without a matching discount group, stock group
                // or stock category, so such items never reach the file.
                sql += " INNER JOIN DiscountGroup on DiscountGroup.Oid = Stock.OverrideDiscountGroup";
                sql += " INNER JOIN StockGroup on StockGroup.Oid = Stock.StockGroup";
                sql += " INNER JOIN StockCategory on StockCategory.Oid = StockGroup.StockCategory";
                // The left join keeps stock with no quantity-1 barcode, and ISNULL gives such rows
                // an empty Barcode. A stock item with several quantity-1 barcodes produces one row
                // per barcode.
                sql += " LEFT JOIN StockBarcode on StockBarcode.Stock =  Stock.OID AND StockBarcode.Quantity = 1";
               
                // Keeps stock whose LifeCycle is at or below the integer value of
                // enumStockLifeCycleSelection.Mature.
                sql += " WHERE Stock.OID is not null AND LifeCycle<=" + (int)enumStockLifeCycleSelection.Mature;

                // Bounds are inclusive string comparisons on the codes, so category start "B" and
                // end "D" keep "B", "C1" and "D" but not "D1". Single quotes are doubled so a
                // quote inside a code stays part of the SQL literal.
                if (stockCategoryStartCode.Length > 0)
                {
                    sql += " AND StockCategory.Code >= '" + stockCategoryStartCode.Replace("'", "''") + "'";
                }
                if (stockCategoryEndCode.Length > 0)
                {
                    sql += " AND StockCategory.Code <= '" + stockCategoryEndCode.Replace("'", "''") + "'";
                }
                if (stockGroupStartCode.Length > 0)
                {
                    sql += " AND StockGroup.Code >= '" + stockGroupStartCode.Replace("'", "''") + "'";
                }
                if (stockGroupEndCode.Length > 0)
                {
                    sql += " AND StockGroup.Code <= '" + stockGroupEndCode.Replace("'", "''") + "'";
                }
                sql += " ORDER BY Stock.Code";

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable dataTableStockPrices = commonService.GetDataTableFromSql(sql);
                // Rows are listed one per line before the file is written, so the list box shows
                // the export as it loads.
                displayProgress("Found " + dataTableStockPrices.Rows.Count + " items to export" );
                foreach (DataRow dr in dataTableStockPrices.Rows)
                {
                    displayProgress(dr["Code"] + " " + dr["Description"]);
                }

                // Runs only after the query succeeds. A failure in validation or in the query
                // jumps to the catch before anything is written.
                HelperExport.SaveTableToCSV(destinationFilename, dataTableStockPrices);

                displayProgress("Saved national price file to [" + destinationFilename + "]");
            }
            catch (Exception ex)
            {
                // The exception message is shown in the list box and also in the status strip.
                displayProgress(ex.Message);
                this.StatusStripText = ex.Message;
          
            }

            // Returns false on success and on failure, so the form stays open and another export
            // can be run with new bounds.
            return false;
        }


        /// <summary>
        /// Returns "" for id 0 without touching the database. For any other id it reads the
        /// StockGroup Code for that oid, returns "" if no row matches, and otherwise converts the
        /// first row's Code with HelperObject.ObjectToString.
        /// </summary>
        private string GetStockGroupCode(int oid)
        {
            if (oid == 0)
            {
                return "";
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            string sql = "SELECT Code FROM StockGroup where oid = "+oid;
            DataTable dt = commonService.GetDataTableFromSql(sql);
            if (dt.Rows.Count == 0)
            {
                return "";
            }
            
            return HelperObject.ObjectToString(dt.Rows[0]["Code"]);
        }


        /// <summary>
        /// Works the same way as GetStockGroupCode but reads the StockCategory table.
        /// </summary>
        private string GetStockCategoryCode(int oid)
        {
            if (oid == 0)
            {
                return "";
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            string sql = "SELECT Code FROM StockCategory where oid = " + oid;
            DataTable dt = commonService.GetDataTableFromSql(sql);
            if (dt.Rows.Count == 0)
            {
                return "";
            }

            return HelperObject.ObjectToString(dt.Rows[0]["Code"]);
        }



        /// <summary>
        /// When the user indicates that they wish to cancel the data on the form then this method will be invoked.
        /// Return true if the form should close after performing the cancel
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
                // Cancel always closes the form.
                return true; // Close form
        }



    }
}
