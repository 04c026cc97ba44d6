/*
 * Imports per-branch stock reorder settings from a CSV file that the user picks. On accept, the
 * form checks the path and extension, loads the file into a DataTable, and validates every row
 * against the branch and stock services. Only when no row errors are collected does it write each
 * row's reorder level, reorder quantity and max quantity. Progress and errors go to the list box
 * and the status strip. The running and alreadyPosted flags, shared by HandleAccept and
 * HandleCancel, block re-entry, a second post from the same form instance, and cancelling
 * mid-post.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
 
using System.Data;

namespace Veldazo
{
    public class StockBranchImportReorderLevelForm : BaseEditForm
    {
        
        /// <summary>
        /// Set once HandleAccept passes its guards and cleared on success or on any caught
        /// exception; while true, both Accept and Cancel refuse.
        /// </summary>
        private bool running = false;
        /// <summary>
        /// Set only after a complete post and never reset, so the form must be closed to import
        /// another file.
        /// </summary>
        private bool alreadyPosted = false;

        private System.ComponentModel.IContainer components = null;
        private Label label3;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label_Help;
        private BaseListBox baseListBox1;

        public StockBranchImportReorderLevelForm()
        {
            InitializeComponent();

            // Skips the service lookup and role check while the form is hosted in the designer.
            if (!this.DesignMode)
            {
                StockService svc = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManager = svc.GetStockManagerDR();
                // The required role is read from the stock manager record rather than fixed here.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManager.StockBranchReorderMaintenanceSecurityRole);
            }
        }
        private void StockBranchImportReorderLevelForm_Load(object sender, EventArgs e)
        {

            MoveCancelAndAcceptButton();

            // The help lists the exact column names that CheckTableIsValid requires.
            label_Help.Text = "The Import file must be a csv file, with a file type of .csv";
            label_Help.Text += "\r\nThe following columns must be in the file";
            label_Help.Text += "\r\n  'BranchCode' - must exist in the database Branch table";
            label_Help.Text += "\r\n  'StockCode' - must exist in the database Stock table";
            label_Help.Text += "\r\n  'ReorderLevel' -  the branch stock on hand level below which the system suggests re-ordering";
            label_Help.Text += "\r\n  'ReorderQuantity' -  the minimum quantity which the system suggests re-ordering";
            label_Help.Text += "\r\n  'MaxQuantity' -  the maximum quantity. Also used to replenish to if no reorder quantity";
        }
        //Actions: Process the transactions------------------------------------
        public override bool HandleAccept()
        {
            // Every path returns false; each failure, validation included, is raised as an
            // exception and reported by the catch below.
            try
            {
                if (running) { throw new Exception("Already processing transaction"); }
                if (alreadyPosted) { throw new Exception("Already posted.  You must exit before posting a second batch of transactions"); }
                running = true;

                //Check the thing to post is valid
                String filePathAndName = pathFilenameEdit1.Text;
                if (String.IsNullOrEmpty(filePathAndName))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }
                // Extension keeps the dot and the original case, so "data.Csv" yields ".Csv",
                // which passes after ToUpper, while "data" yields "" and fails the first check.
                FileInfo importInfo = new FileInfo(filePathAndName);
                if (String.IsNullOrEmpty(importInfo.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (importInfo.Extension.ToUpper() != ".CSV") { throw new Exception("Only Comma separated value files (.csv) are supported"); }

                DataTable table = null;
                table = HelperImport.LoadTableFromCSV(filePathAndName, "table");

                //Check table contents-------------
                DataSet errorDS = CheckTableIsValid(table);
                //Post the data--------------------
                if (LLErrorDR.DataSetContainsErrors(errorDS))
                {
                    // The dialog is modal; the exception that follows aborts before any row is
                    // posted, so one bad line stops the whole file.
                    LLErrorDisplayDialog errorDisplayDialog = new LLErrorDisplayDialog();
                    errorDisplayDialog.Init(errorDS);
                    errorDisplayDialog.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }
                // Runs only after the whole table validated, and relies on it for valid branch and
                // stock codes.
                PostTransactions(table);

                baseListBox1.DisplayProgressInListBox("PROCESSING COMPLETE");

                // Reached only if posting finished without throwing.
                running = false;
                alreadyPosted = true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                baseListBox1.DisplayProgressInListBox(ex.Message);
                // alreadyPosted stays false, so the user may retry; if PostTransactions threw
                // partway, earlier rows were already sent and a retry sends them again.
                running = false;
            }
            return false;
        }

        /// <summary>
        /// For each row, resolves branch and stock codes to Oids through the same lookups used in
        /// validation, then hands the three quantities to the stock service.
        /// </summary>
        private void PostTransactions(DataTable table)
        {
            StockService stockSVC = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonSVC = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet userDS = commonSVC.GetUserDataSet(false, ClientApplicationManager.Instance.UserOid);
            new UserDR(userDS);

            foreach (DataRow row in table.Rows)
            {
                String branchCode = HelperObject.ObjectToString(row["BranchCode"]);
                String stockCode = HelperObject.ObjectToString(row["StockCode"]);
                Decimal  reorderLevel = HelperObject.ObjectToDecimal(row["ReorderLevel"]);
                Decimal  reorderQty = HelperObject.ObjectToDecimal(row["ReorderQuantity"]);
                Decimal maxQty = HelperObject.ObjectToDecimal(row["MaxQuantity"]);


                // The "n1" format shows one decimal with culture grouping, e.g. 1234.5 becomes
                // "1,234.5" under a comma-grouping culture.
                baseListBox1.DisplayProgressInListBox("Updating " + branchCode + " " + stockCode + " Reorder Level " + reorderLevel.ToString("n1") + " Reorder Quantity " + reorderQty.ToString("n1") + " Max Quantity " + maxQty.ToString("n1"));

                //Get branch-------------------
                DataSet branchDS = commonSVC.GetBranchDataSet(branchCode);
                BranchDR branchDR = new BranchDR(branchDS);

                //Get stock-------------------
                DataSet stockDS = stockSVC.GetStockDataSet(stockCode);
                StockDR stockDR = new StockDR(stockDS);


                stockSVC.SetStockBranchReorderLevel(branchDR.Oid, stockDR.Oid, reorderLevel, reorderQty, maxQty);

            }
        }
        /// <summary>
        /// A missing column throws at once, while row-level problems are appended to the returned
        /// error set, so one pass reports every bad line.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table)
        {
            //Do some sanity check on the table--------------------
            if (!table.Columns.Contains("BranchCode")) { throw new Exception("Table must contain a 'BranchCode' column "); }
            if (!table.Columns.Contains("StockCode")) { throw new Exception("Table must contain a 'StockCode' column "); }
            if (!table.Columns.Contains("ReorderLevel")) { throw new Exception("Table must contain a 'ReorderLevel' column"); }
            if (!table.Columns.Contains("ReorderQuantity")) { throw new Exception("Table must contain a 'ReorderQuantity' column"); }
            if (!table.Columns.Contains("MaxQuantity")) { throw new Exception("Table must contain a 'MaxQuantity' column"); }

            DataSet errorDS = LLErrorDR.ConstructDataSet();

            StockService stockSVC = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonSVC = ClientApplicationManager.Instance.Factory.GetCommonService();

            baseListBox1.DisplayProgressInListBox("Check table details are valid");

            Int32 lineNumber = 1;// Allow for header row

            foreach (DataRow row in table.Rows)
            {
                lineNumber++;
                String branchCode = HelperObject.ObjectToString(row["BranchCode"]);
                String stockCode = HelperObject.ObjectToString(row["StockCode"]);
                Decimal reorderLevel = HelperObject.ObjectToDecimal(row["ReorderLevel"]);
                Decimal reorderQty = HelperObject.ObjectToDecimal(row["ReorderQuantity"]);
                Decimal maxQty = HelperObject.ObjectToDecimal(row["MaxQuantity"]);
               

                // Zero is accepted; only negative values are rejected.
                if (reorderLevel < 0) { LLErrorDR.AddErrorLine(errorDS, "Line " + lineNumber + " Reorder Level is less than zero"); }
                if (reorderQty < 0) { LLErrorDR.AddErrorLine(errorDS, "Line " + lineNumber + " Reorder Quantity is less than zero"); }
                if (maxQty < 0) { LLErrorDR.AddErrorLine(errorDS, "Line " + lineNumber + " Max Quantity is less than zero"); }


                //Get branch-------------------
                DataSet branchDS = commonSVC.GetBranchDataSet(branchCode);
                // A null data set is treated as an unknown code; both checks run, so a row can
                // report both a branch error and a stock error.
                if (branchDS == null) { LLErrorDR.AddErrorLine(errorDS, "Line " + lineNumber + " Branch Code [" + branchCode + "] is invalid"); }

                //Get stock-------------------
                DataSet stockDS = stockSVC.GetStockDataSet(stockCode);
                if (stockDS == null) { LLErrorDR.AddErrorLine(errorDS, "Line " + lineNumber + " Stock Code [" + stockCode + "] is invalid"); }

            }

            return errorDS;
        }
        //Cancel button is pressed--------------------------
        public override bool HandleCancel()
        {
            try
            {
                // Returning true lets the base form close; during a post the refusal is shown
                // instead and false is returned.
                if (running) { throw new Exception("Currently posting.  Cancel not permitted"); }
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                baseListBox1.DisplayProgressInListBox(ex.Message);
            }
            return false;
        }      

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button_Cancel and button_Accept come from the base form and are only repositioned and
        /// relabelled here; label_Help's placeholder text is replaced in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new Label();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.label_Help = new Label();
            this.baseListBox1 = new BaseListBox();
            this.SuspendLayout();
            //
            // button_Cancel
            //
            this.button_Cancel.Location = new Point(738, 410);
            //
            // button_Accept
            //
            this.button_Accept.Location = new Point(638, 410);
            this.button_Accept.Text = "Load (F10)";
            //
            // label3
            //
            this.label3.Location = new Point(12, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(385, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            //
            // pathFilenameEdit1
            //
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new Point(12, 47);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 7;
            this.pathFilenameEdit1.Value = "";
            //
            // label_Help
            //
            this.label_Help.Location = new Point(403, 27);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new Size(435, 139);
            this.label_Help.TabIndex = 9;
            this.label_Help.Text = "Help notes set up on the load event";
            //
            // baseListBox1
            //
            this.baseListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new Point(12, 169);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new Size(826, 238);
            this.baseListBox1.TabIndex = 8;
            //
            // StockBranchImportReorderLevelForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(850, 444);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.MinimumSize = new Size(0, 0);
            this.Name = "StockBranchImportReorderLevelForm";
            this.Text = "Stock Branch Import Reorder Level Form";
            this.Load += new EventHandler(this.StockBranchImportReorderLevelForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
