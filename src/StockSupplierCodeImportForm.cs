/*
 * Imports supplier stock codes from a csv file with StockCode and SupplierStockCode columns,
 * reporting progress and per-line problems in the list box. HandleAccept checks that the chosen
 * file exists on this machine and hands it to ImportSupplierCodeFile. That method loads the file
 * into a DataTable and requires both columns. For each row it reloads the stock item, sets the
 * supplier code on its preferred supplier's PayableStock row, and saves only when something
 * changed. A bad line is logged and skipped without stopping the rest.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class StockSupplierCodeImportForm : Veldazo.BaseEditForm
	{
		private System.Windows.Forms.Label label_Help;
		private System.Windows.Forms.Label label3;
        private Veldazo.PathFilenameEdit edtFileName;
        private BaseListBox baseListBox1;

		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label_Help = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtFileName = new Veldazo.PathFilenameEdit();
            this.baseListBox1 = new Veldazo.BaseListBox();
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
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(443, 9);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 105);
            this.label_Help.TabIndex = 105;
            this.label_Help.Text = "Help notes set on the load event\r\nLine two\r\nLine Three\r\nLine Four\r\nLine Five\r\nLi" +
                "ne Six\r\nLine even";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 103;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtFileName
            // 
            this.edtFileName.CheckFileExists = true;
            this.edtFileName.FileFilter = "";
            this.edtFileName.InitialDirectory = "";
            this.edtFileName.Location = new System.Drawing.Point(12, 94);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.ReadOnly = false;
            this.edtFileName.Size = new System.Drawing.Size(385, 20);
            this.edtFileName.TabIndex = 104;
            this.edtFileName.Value = "";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(7, 130);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(837, 277);
            this.baseListBox1.TabIndex = 106;
            // 
            // StockSupplierCodeImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtFileName);
            this.Controls.Add(this.baseListBox1);
            this.Name = "StockSupplierCodeImportForm";
            this.Text = "Supplier Code Imput Form";
            this.Load += new System.EventHandler(this.StockSupplierCodeImportForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.edtFileName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		public StockSupplierCodeImportForm()
		{
			InitializeComponent();
		}


        private void StockSupplierCodeImportForm_Load(object sender, System.EventArgs e)
        {
            // The help text is set here, replacing the designer text.
            MoveCancelAndAcceptButton();
            label_Help.Text = "The Import file must be a csv file";
            label_Help.Text += "\r\nThe following columns must be in the file";
            label_Help.Text += "\r\n  'StockCode' -  The Stock Code";
            label_Help.Text += "\r\n  'SupplierStockCode' -  The Supplier's Stock Code";

        }

        public override bool HandleAccept()
        {
            // performClose stays false on every path, so this method always returns false. The
            // cursor reset after the catch runs whether or not the import threw.
            bool performClose = false;
            try
            {
                // Earlier messages are cleared so the list shows only this run.
                baseListBox1.ClearContents();
                baseListBox1.DisplayProgressInListBox("Import Started");
                this.Cursor = Cursors.WaitCursor;
                string importFile = edtFileName.Text;
                if (String.IsNullOrEmpty(importFile))
                {
                    throw new Exception("Must choose an valid .csv File");
                }
                if (!File.Exists(importFile))
                {
                    throw new Exception(importFile + " Must Be Present on Client");
                }
                ImportSupplierCodeFile(importFile);
                baseListBox1.DisplayProgressInListBox("Import Finished");

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            this.Cursor = Cursors.Default;
            return performClose;
        }



        /// <summary>
        /// Throws if the csv table lacks the named column, which stops the whole import before any
        /// row is processed.
        /// </summary>
        private void checkColumn(DataTable table, string columnName)
        {
            DataColumn column = table.Columns[columnName];
            if (column == null)
            {
                throw new Exception("Column [" + columnName + "] must be in the csv file");
            }
        }

        private void ImportSupplierCodeFile(string importFile)
        {
            DataTable table = HelperImport.LoadTableFromCSV(importFile, "Table");
            checkColumn(table, "StockCode");
            checkColumn(table, "SupplierStockCode");
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService service = ClientApplicationManager.Instance.Factory.GetStockService();

            // Counts rows from 1 for the messages. The increment comes first, so skipped and
            // failed rows are numbered too.
            Int32 lineNumber = 0;
            foreach (DataRow row in table.Rows)
            {
                try
                {
                    lineNumber++;
                    string stockCode = HelperObject.ObjectToString( row["StockCode"]);
                    string supplierStockCode = HelperObject.ObjectToString( row["SupplierStockCode"]);
                    if (String.IsNullOrEmpty(stockCode))
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Empty Stock Code");
                        continue;
                    }
                    if (String.IsNullOrEmpty(supplierStockCode))
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Empty Supplier Stock Code");
                        continue;
                    }

                    // A null DataSet means the stock code was not found.
                    DataSet stockDataSet = service.GetStockDataSet(stockCode);
                    if (stockDataSet == null)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Invalid Stock Code " + stockCode);
                        continue;
                    }
                    StockDR stockDR = new StockDR(stockDataSet);
                    // The supplier code is stored against the preferred payable account, so an
                    // item without one is skipped.
                    if (stockDR.PreferredPayableAccount == 0)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code "+stockCode+" has no preferred supplier so supplier code cannot be set");
                        continue;
                    }

                    // The item is reloaded by Oid so that the returned DataSet includes the
                    // PayableStock table that is edited and saved below.
                    stockDataSet = service.GetStockDataSet(false, stockDR.Oid, false, false,false,false,false,true,false,false);
                    DataTable payableStockTable = stockDataSet.Tables["PayableStock"];
                    Boolean found = false;
                    // found becomes true when any row already carries the imported code, or when a
                    // row belongs to the preferred account, whose code is then overwritten. For
                    // example, with preferred account 7 and rows for accounts 3 and 7, the
                    // account-7 row gets the new code. If the only row is for account 3 and
                    // already holds the same code, nothing is added.
                    foreach (DataRow payableStockrow in payableStockTable.Rows)
                    {
                        PayableStockDR payableStockDR = new PayableStockDR(payableStockrow);
                        if (payableStockDR.SupplierStockCode == supplierStockCode)
                        {
                            found = true;
                        }
                        if (payableStockDR.PayableAccount == stockDR.PreferredPayableAccount)
                        {
                            found = true;
                            payableStockDR.SupplierStockCode = supplierStockCode;
                        }
                    }
                    if (!found)
                    {
                        
                      // No row matched, so a new PayableStock row links the preferred account to
                      // the imported code.
                      DataRow newRow = payableStockTable.NewRow();
                        payableStockTable.Rows.Add(newRow);
                        PayableStockDR payableStockDR = new PayableStockDR(newRow);
                        payableStockDR.SupplierStockCode = supplierStockCode;
                        payableStockDR.PayableAccount = stockDR.PreferredPayableAccount;
                    }
                    // Saves only when the DataSet reports changes, so a line whose code was
                    // already present makes no save call.
                    if (stockDataSet.HasChanges())
                    {
                        service.SetStockDataSet(stockDataSet);
                    }
                  

                }
                catch (Exception ex)
                {
                    baseListBox1.DisplayProgressInListBox("Error in import file line " + lineNumber + ". Line has been ignored. Error: " + ex.Message);
                }
            }

        }

        public override bool HandleCancel()
        {
            // Always returns true.
            bool cancel = false;
            try
            {
                cancel = true;
            }
            catch (Exception ex)
            {
                cancel = false;
                StatusStripText = ex.Message;
            }
            return cancel;
        }

	}
}
