/*
 * Administrator-only bulk import that reads a CSV of StockCode, ComponentCode and Quantity rows
 * and adds each component to its kit stock item's component list. Accept checks the filename and
 * extension and loads the file into a table. It validates every row through CheckTableIsValid, and
 * if any errors are found it shows them all in a dialog and stops. Only after that does it post
 * the rows through PostTransactions. The running flag blocks a second accept and any cancel while
 * work is under way, and alreadyPosted allows one successful batch per form instance. Progress and
 * errors go to the list box, and Accept always returns false so the form stays open to show them.
 */
using System;
using System.Text;

namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class StockKitComponentImportForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockKitComponentImportForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label_Help = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Import (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 105);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 303);
            this.baseListBox1.TabIndex = 111;
            // 
            // label_Help
            // 
            this.label_Help.Location = new System.Drawing.Point(453, 9);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 89);
            this.label_Help.TabIndex = 112;
            this.label_Help.Text = resources.GetString("label_Help.Text");
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 29);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 110;
            this.pathFilenameEdit1.Value = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 109;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // StockKitComponentImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "StockKitComponentImportForm";
            this.Text = "Stock Kit Component Import Form";
            this.Load += new System.EventHandler(this.AccountTransactionImportForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label_Help;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// True from the start of validation until posting finishes or an exception is caught;
        /// checked by both HandleAccept and HandleCancel.
        /// </summary>
        private bool running;
        /// <summary>
        /// Set only after a complete successful posting and never cleared, so a second import needs
        /// a new form instance.
        /// </summary>
        private bool alreadyPosted;

        /// <summary>
        /// Initializes a new instance of the <see cref="StockKitComponentImportForm"/> class.
        /// </summary>
        public StockKitComponentImportForm()
        {
            this.InitializeComponent();

            // The admin check is skipped in design mode; at run time a non-admin user makes the
            // constructor throw, so code that creates this form must expect that exception.
            if (!this.DesignMode)
            {
                if (!ClientApplicationManager.Instance.IsUserAdmin)
                {
                    throw new Exception("Only administrators are permitted to import Stock Kit Component details");
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the AccountTransactionImportForm control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AccountTransactionImportForm_Load(object sender, System.EventArgs e)
        {
            this.MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Handles the accept.  Returns true if can close form down
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Already processing transaction");
                }

                if (alreadyPosted)
                {
                    throw new Exception("Already posted.  You must exit before posting a second batch of transactions");
                }

                // Set before validation so that a repeated accept during a long check or post is
                // rejected.
                running = true;

                string fileName = pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(fileName))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                FileInfo fi = new FileInfo(fileName);
                // For example, "kits" has an empty extension and is rejected here, "kits.CSV"
                // passes because the comparison below is upper-cased, and "kits.txt" fails that
                // comparison.
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }


                System.Data.DataTable table = null;
                table = HelperImport.LoadTableFromCSV(fileName, "table");

                // Missing columns throw straight out of CheckTableIsValid into the catch; per-row
                // problems are collected instead, so the user sees every bad line at once.
                System.Data.DataSet errorDataSet = this.CheckTableIsValid(table);
                if (LLErrorDR.DataSetContainsErrors(errorDataSet))
                {
                    LLErrorDisplayDialog llErrorDisplayDialog = new LLErrorDisplayDialog();
                    llErrorDisplayDialog.Init(errorDataSet);
                    llErrorDisplayDialog.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

                // Reached only when validation found no errors.
                this.PostTransactions(table);

                this.baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");
                running = false;
                alreadyPosted = true;
            }
            catch (Exception x)
            {
                this.StatusStripText = x.Message;
                this.baseListBox1.DisplayProgressInListBox(x.Message);
                running = false;
            }
            // Accept never closes the form; the user leaves through Cancel once running is false.
            return false;
        }

        /// <summary>
        /// Posts the transactions.
        /// </summary>
        /// <param name="table">The table.</param>
        private void PostTransactions(System.Data.DataTable table)
        {
            // Validation has already run, but rows whose stock or component lookup returns null
            // are still skipped silently. For each pair, the kit is reloaded with its
            // StockComponent table and a component row is added only if no existing row has the
            // same Component Oid. The whole data set is then saved. An existing component keeps
            // its old quantity.
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            ClientApplicationManager.Instance.Factory.GetCommonService();

            foreach (System.Data.DataRow row in table.Rows)
            {
                string stockCode = HelperObject.ObjectToString(row["StockCode"]);
                // Spaces are removed anywhere in the code, so "K 100" is looked up as "K100",
                // exactly as in validation.
                stockCode = stockCode.Replace(" ", "");
                string componentCode = HelperObject.ObjectToString(row["ComponentCode"]);
                componentCode = componentCode.Replace(" ", "");

                decimal quantity = HelperObject.ObjectToDecimal(row["Quantity"]);

                this.baseListBox1.DisplayProgressInListBox(string.Concat(@"Posting kit details for stock code ", stockCode));

                System.Data.DataSet stockDataSet = stockService.GetStockDataSet(stockCode);
                if (stockDataSet != null)
                {
                    System.Data.DataSet componentDataSet = stockService.GetStockDataSet(componentCode);
                    if (componentDataSet != null)
                    {
                        StockDR componentStockDR = new StockDR(componentDataSet);

                        StockDR stockDR = new StockDR(stockDataSet);
                        // Reloads the kit by Oid with only the sixth flag set; the StockComponent
                        // table read next comes from this data set.
                        stockDataSet = stockService.GetStockDataSet(false, stockDR.Oid, false, false, false, true, false, false, false, false);

                        DataTable componentTable = stockDataSet.Tables["StockComponent"];

                        bool addRecord = true;

                        // The scan continues after a match; only the final flag matters.
                        foreach (DataRow stockComponentRow in componentTable.Rows)
                        {
                            StockComponentDR editStockComponentDR = new StockComponentDR(stockComponentRow);
                            if (editStockComponentDR.Component == componentStockDR.Oid)
                            {
                                addRecord = false;
                            }
                        }

                        if (addRecord)
                        {
                            DataRow newComponentRow = componentTable.NewRow();
                            componentTable.Rows.Add(newComponentRow);

                            StockComponentDR addStockComponent = new StockComponentDR(newComponentRow);
                            addStockComponent.Component = componentStockDR.Oid;
                            addStockComponent.Quantity = quantity;
                            // Each added component is saved on its own, so an exception on a later
                            // row leaves earlier rows saved while alreadyPosted stays false.
                            stockService.SetStockDataSet(stockDataSet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the table is valid.
        /// </summary>
        /// <param name="table">The table.</param>
        private System.Data.DataSet CheckTableIsValid(System.Data.DataTable table)
        {
            // Missing columns abort before any row is checked, rather than producing error lines.
            if (!table.Columns.Contains("StockCode"))
            {
                throw new Exception("Table must contain a 'StockCode' column ");
            }

            if (!table.Columns.Contains("ComponentCode"))
            {
                throw new Exception("Table must contain a 'ComponentCode' column ");
            }

            if (!table.Columns.Contains("Quantity"))
            {
                throw new Exception("Table must contain a 'Quantity' column");
            }

            System.Data.DataSet errorDataSet = LLErrorDR.ConstructDataSet();

            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            ClientApplicationManager.Instance.Factory.GetReceivableService();
            ClientApplicationManager.Instance.Factory.GetPayableService();

            this.baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int rowCnt = 1;
            foreach (System.Data.DataRow row in table.Rows)
            {
                rowCnt++;

                string stockCode = HelperObject.ObjectToString(row["StockCode"]);
                stockCode = stockCode.Replace(" ", "");

                string componentCode = HelperObject.ObjectToString(row["ComponentCode"]);
                componentCode = componentCode.Replace(" ", "");

                decimal quantity = HelperObject.ObjectToDecimal(row["Quantity"]);
                // A zero quantity produces two errors, this one and the "not valid" one below,
                // since 0 < 1; 0.5 or -3 produces only the second.
                if (quantity == 0)
                {
                    LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Quantity is zero");
                }

                // A null data set means the code is unknown; the kit's own code is not checked for
                // being a kit.
                DataSet stockDataSet = stockService.GetStockDataSet(stockCode);
                if (stockDataSet == null)
                {
                    LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Stock Code [" + stockCode + @"] is invalid");
                }

                DataSet componentDataSet = stockService.GetStockDataSet(componentCode);
                if (componentDataSet == null)
                {
                    LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Component Code [" + componentCode + @"] is invalid");
                }
                else
                {
                    // Components must be ordinary stock items: kits and miscellaneous non-stock
                    // items are rejected, and both errors can appear for the same line.
                    StockDR editStockDR = new StockDR(componentDataSet);
                    if (editStockDR.IsKit)
                    {
                        LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Component Code [" + componentCode + @"] must not be a kit");
                    }
                    if (editStockDR.IsMiscStock)
                    {
                        LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Component Code [" + componentCode + @"] must not be a Miscellaneous non stock item");
                    }
                }

                if (quantity < 1)
                {
                    LLErrorDR.AddErrorLine(errorDataSet, @"Line " + rowCnt + " Quantity [" + quantity + @"] is not valid");
                }
            }
            return errorDataSet;
        }

        /// <summary>
        /// Handles the cancel.  Returns true if can close form down
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
            try
            {
                // Cancel is refused only while work is running; otherwise it returns true and the
                // form may close, including after a successful post.
                if (running)
                {
                    throw new Exception("Currently posting.  Cancel not permitted");
                }
                return true;
            }
            catch (Exception x)
            {
                this.StatusStripText = x.Message;
                this.baseListBox1.DisplayProgressInListBox(x.Message);
            }

            return false;
        }
    }
}
