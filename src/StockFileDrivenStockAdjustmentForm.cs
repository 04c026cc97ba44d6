/*
 * Imports a CSV file of branch and stock codes and records one manual stock adjustment per valid
 * row, setting a new branch quantity, a new branch average cost, or both. The Import button runs
 * HandleAccept, which checks the optional override month-end date and the chosen file, then passes
 * the path to ImportStockAdjustmentFile. That method loads the file into a DataTable, finds the
 * column positions through importFileCheckColumn, and walks the rows. A bad row is written to the
 * progress list and skipped. Errors that stop the whole import go to the status strip. The reason
 * text and the transaction date are read once and used for every row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Veldazo;

namespace Veldazo
{
	/// <summary>
	/// Edit form whose Accept button has been relabelled as the import action; button_Accept and
	/// button_Cancel come from BaseEditForm.
	/// </summary>
	public class StockFileDrivenStockAdjustmentForm : BaseEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Path of the CSV file that HandleAccept reads; CheckFileExists is set so the picker only
		/// offers existing files.
		/// </summary>
		private PathFilenameEdit edtFileName;
		/// <summary>
		/// Progress log for the import, cleared at the start of each run; one line is added per
		/// skipped or failed row.
		/// </summary>
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_Help;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Reason text, required before any row is read and recorded on every adjustment the import
		/// creates.
		/// </summary>
		private GeneralTextEdit generalTextEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Optional transaction date; DateTime.MinValue means none was entered, and today's date
		/// and time are used instead.
		/// </summary>
		private DateMonthEndEdit dateMonthEndEdit_OverrideMonthendDate;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
        }

        #region WF

        /// <summary>
        /// Lays out the controls and wires the date field's Leave event and the form's Load event;
        /// the base form's buttons are only moved and relabelled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtFileName = new Veldazo.PathFilenameEdit();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Help = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dateMonthEndEdit_OverrideMonthendDate = new Veldazo.DateMonthEndEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(728, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(622, 410);
            this.button_Accept.Text = "Import (F10)";
            // 
            // edtFileName
            // 
            this.edtFileName.CheckFileExists = true;
            this.edtFileName.FileFilter = "";
            this.edtFileName.InitialDirectory = "";
            this.edtFileName.Location = new System.Drawing.Point(15, 78);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.ReadOnly = false;
            this.edtFileName.Size = new System.Drawing.Size(438, 20);
            this.edtFileName.TabIndex = 2;
            this.edtFileName.Value = "";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(7, 208);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(837, 199);
            this.baseListBox1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(459, 67);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 77);
            this.label_Help.TabIndex = 8;
            this.label_Help.Text = "Compulsory Columns:\r\nBranchCode \r\nStockCode\r\nOptional Columns: \r\nNewStockQuantit" +
    "y - if present 0 treated as valid value\r\nNewBranchAverageCost - if present 0 tre" +
    "ated as valid value";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(12, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(441, 55);
            this.label1.TabIndex = 0;
            this.label1.Text = "This form requires Stock Adjustment Security Role\r\nIt creates one Manual Stock Ad" +
    "justement per line of the input file.\r\nEither or both of the Branch Quantity and" +
    " Branch Average Cost\r\ncan be changed";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 124);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(438, 20);
            this.generalTextEdit1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(438, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Reason (Recorded on Stock Adjustment)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(225, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Override Prior Stock Month End Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Info;
            this.label5.Location = new System.Drawing.Point(200, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(385, 45);
            this.label5.TabIndex = 103;
            this.label5.Text = "The default transaction date is today.\r\nYou can provide a previous month end dat" +
    "e provided the Stock Month\r\nis still open, in which case the adjustment will be" +
    " as at that month end.";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateMonthEndEdit_OverrideMonthendDate
            // 
            this.dateMonthEndEdit_OverrideMonthendDate.Location = new System.Drawing.Point(94, 170);
            this.dateMonthEndEdit_OverrideMonthendDate.Name = "dateMonthEndEdit_OverrideMonthendDate";
            this.dateMonthEndEdit_OverrideMonthendDate.Size = new System.Drawing.Size(100, 20);
            this.dateMonthEndEdit_OverrideMonthendDate.TabIndex = 104;
            this.dateMonthEndEdit_OverrideMonthendDate.Leave += new System.EventHandler(this.dateMonthEndEdit_OverrideMonthendDate_Leave);
            // 
            // StockFileDrivenStockAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.dateMonthEndEdit_OverrideMonthendDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtFileName);
            this.Controls.Add(this.baseListBox1);
            this.Name = "StockFileDrivenStockAdjustmentForm";
            this.Text = "Stock File Driven Stock Adjustment Form";
            this.Load += new System.EventHandler(this.StockBranchBinLocationImportForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.edtFileName, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.dateMonthEndEdit_OverrideMonthendDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		/// <summary>
		/// Runs the stock adjustment security role check while the form is being built, before it
		/// can be shown or used.
		/// </summary>
		public StockFileDrivenStockAdjustmentForm()
		{
			InitializeComponent();

            
            if (DesignMode) return;
            if (DesignMode) return;

            //CheckSecurity
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            // The role to check is read from the stock manager record rather than fixed in this
            // form.
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockAdjustmentQuantitySecurityRole);
        }

        /// <summary>
        /// Checks the reason, loads the file and records one adjustment per usable row; only a
        /// missing reason or compulsory column throws, and row problems are logged and skipped.
        /// </summary>
        private void ImportStockAdjustmentFile(string stockAdjustmentFile)
        {
            // Checked before the file is loaded, so a blank reason stops the import with nothing
            // recorded; the exception reaches HandleAccept's catch.
            if (String.IsNullOrEmpty(generalTextEdit1.Text))
            {
                generalTextEdit1.Focus();
                throw new Exception("Reason must be entered");
            }
            DataTable importTable = HelperImport.LoadTableFromCSV(stockAdjustmentFile, "Table");
            //Check All Required Fields exist
            importFileCheckColumn(importTable, "BranchCode", true);
            importFileCheckColumn(importTable, "StockCode", true);
            // The optional columns return -1 when absent, and the rest of the method uses -1 to
            // mean the value is not being changed.
            int quantityColumnIndex = importFileCheckColumn(importTable, "NewStockQuantity", false);
            int costColumnIndex = importFileCheckColumn(importTable, "NewBranchAverageCost", false);
            // For example, a file holding only BranchCode, StockCode and NewStockQuantity gives
            // costColumnIndex -1, so the cost warning is logged and every row updates quantity
            // only.
            if(costColumnIndex == -1 && quantityColumnIndex == -1)
            {
                baseListBox1.DisplayProgressInListBox("File must have at least one of NewStockQuantity,NewBranchAverageCost column");
                return;
            }
            if(costColumnIndex == -1)
            {
                baseListBox1.DisplayProgressInListBox("NewBranchAverageCost column not found - Only stock Quantity will be updated");
            }
            if(quantityColumnIndex == -1)
            {
                baseListBox1.DisplayProgressInListBox("NewStockQuantity column not found - Only Branch Average Costs will be updated");
            }
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            // Read once, so every row in one import shares the same transaction date.
            DateTime transDate = DateTime.Now;
            if(dateMonthEndEdit_OverrideMonthendDate.DateTimeValue != DateTime.MinValue)
            {
                transDate = dateMonthEndEdit_OverrideMonthendDate.DateTimeValue;
            }
            // Counts data rows from 1 and is increased before any check, so skipped rows keep
            // their own number in the log.
            int row = 0;
            foreach (DataRow importRow in importTable.Rows)
            {
                // Any unexpected error on one row is caught below, so the remaining rows are still
                // processed.
                try
                {
                    row++;
                    string branchCode = HelperObject.ObjectToString(importRow["BranchCode"]).Trim();
                    string stockCode = HelperObject.ObjectToString(importRow["StockCode"]).Trim();
                    if(String.IsNullOrEmpty(branchCode))
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Empty Branch Code");
                        continue;
                    }
                    if(String.IsNullOrEmpty(stockCode))
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Empty Stock Code");
                        continue;
                    }
                    DataSet dataSetBranch = null;
                    int oidBranch = 0;
                    // A lookup that throws is reported the same way as one that returns no rows.
                    try
                    {
                        dataSetBranch = commonService.GetBranchDataSet(branchCode);
                    } 
                    catch(Exception)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": BranchCode " + branchCode + " not found");
                        continue;
                    }
                    if(dataSetBranch == null || dataSetBranch.Tables[0].Rows.Count <= 0)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": BranchCode " + branchCode + " not found");
                        continue;
                    }
                    BranchDR branchDR = new BranchDR(dataSetBranch);
                    oidBranch = branchDR.Oid;
                    DataSet dataSetStock = null;
                    int oidStock = 0;
                    try
                    {
                        dataSetStock = stockService.GetStockDataSet(stockCode);
                    } 
                    catch(Exception)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " not found");
                        continue;
                    }
                    if(dataSetStock == null || dataSetStock.Tables[0].Rows.Count <= 0)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " not found");
                        continue;
                    }
                    StockDR stockDR = new StockDR(dataSetStock);
                    oidStock = stockDR.Oid;
                    // Only stock-controlled items that are not kits can be adjusted.
                    if(stockDR.StockControl != enumStockControl.Stock)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " Is not Stock Controlled");
                        continue;
                    }
                    if(stockDR.IsKit)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " Is a Kit, stock adjust its components instead");
                        continue;
                    }
                    Decimal newStockQuantity = 0;
                    bool quantityFlag = false;
                    // A null or blank cell means leave the quantity unchanged, while "0" is a real
                    // value; for example "" gives quantityFlag false, "0" gives true with quantity
                    // 0, and "-1" rejects the row.
                    if(quantityColumnIndex != -1)
                    {
                        if(importRow[quantityColumnIndex] == System.DBNull.Value)
                        {
                            quantityFlag = false;
                        } 
                        else if(String.IsNullOrEmpty(importRow[quantityColumnIndex].ToString().Trim()))
                        {
                            quantityFlag = false;
                        }
                        else
                        {
                            // Negative values and text that does not parse as a decimal in the
                            // current culture reject the whole row, even if the cost cell is
                            // valid.
                            if(!Decimal.TryParse(importRow[quantityColumnIndex].ToString(), out newStockQuantity) || newStockQuantity < 0)
                            {
                                baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " Quantity must be 0 or a positive decimal ");
                                continue;
                            }
                            quantityFlag = true;
                            newStockQuantity = HelperObject.ObjectToDecimal(importRow[quantityColumnIndex]);
                        }
                    }
                    Decimal newBranchAverageCost = 0;
                    bool costFlag = false;
                    // Same rules as quantity: blank leaves the average cost unchanged, "0" sets it
                    // to zero, and a negative value rejects the row.
                    if(costColumnIndex != -1)
                    {
                        if(importRow[costColumnIndex] == System.DBNull.Value)
                        {
                            costFlag = false;
                        }
                        else if(String.IsNullOrEmpty(importRow[costColumnIndex].ToString().Trim()))
                        {
                            costFlag = false;
                        }
                        else
                        {
                            if(!Decimal.TryParse(importRow[costColumnIndex].ToString(), out newBranchAverageCost) || newBranchAverageCost < 0)
                            {
                                baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " Average Cost must be 0 or a positive decimal ");
                                continue;
                            }
                            costFlag = true;
                            newBranchAverageCost = HelperObject.ObjectToDecimal(importRow[costColumnIndex]);
                        }
                    }
                    // A row where both optional cells are blank has nothing to change and is
                    // skipped.
                    if(!costFlag && !quantityFlag)
                    {
                        baseListBox1.DisplayProgressInListBox("Line " + row + ": Stock Code " + stockCode + " Neither Quantity nor Cost has a value");
                        continue;
                    }
                    // The flags tell the service which values to apply; an unflagged value is
                    // still passed, as 0.
                    stockService.RecordManualAdjustment(generalTextEdit1.Text, oidStock, oidBranch, transDate, newBranchAverageCost, newStockQuantity, costFlag, quantityFlag);
                }
                catch(Exception e)
                {
                    baseListBox1.DisplayProgressInListBox("Error in import file line " + row + ". Line has been ignored. Error: " + e.Message);
                }                
            }
        }
        /// <summary>
        /// Returns index of column in import file. Throws exception if not present and compulsory, otherwise returns -1
        /// </summary>
        private int importFileCheckColumn(DataTable table, string columnName, bool compulsory)
        {
            // The name indexer returns null when the column is not found.
            DataColumn dataColumn = table.Columns[columnName];
            if (dataColumn == null)
            {
                if (compulsory)
                {
                    throw new Exception("Column [" + columnName + "] must be in the .csv file");
                }
            }
            if (dataColumn == null)
            {
                return -1;
            }
            // Ordinal is the zero-based column position that the import uses to read values from
            // each row.
            return table.Columns[columnName].Ordinal;
        }

        #region Standard Form Override
        /// <summary>
        /// Runs the import when Accept is pressed; every exception ends the run and its message is
        /// shown in the status strip.
        /// </summary>
        public override bool HandleAccept()
		{
            bool acceptOk = false;
            try
            {
                // The override date is checked before the log is cleared, so an invalid date stops
                // the run before anything is logged or imported.
                CheckOverrideMonthendDate();
                baseListBox1.ClearContents();
                baseListBox1.DisplayProgressInListBox("Import Started");
                this.Cursor = Cursors.WaitCursor;
                string importFile = edtFileName.Text;
                if(String.IsNullOrEmpty(importFile))
                {
                    throw new Exception("Must choose an Import Stock Adjustment .csv File");
                }
                if (!File.Exists(importFile))
                {
                    throw new Exception(importFile + " Must Be Present on Client");
                }
                ImportStockAdjustmentFile(importFile);
                baseListBox1.DisplayProgressInListBox("Import Finished");
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // acceptOk is never set to true, so this always returns false; results are reported
            // through the list box and status strip.
            return acceptOk;
        }

		/// <summary>
		/// Cancel has nothing to check and always returns true.
		/// </summary>
		public override bool HandleCancel()
		{
            bool cancelOk = false;
            try
            {
                cancelOk = true;
            }
            catch (Exception e)
            {
                cancelOk = false;
                StatusStripText = e.Message;
            }
            return cancelOk;
		}
		#endregion

		/// <summary>
		/// Only repositions the inherited Accept and Cancel buttons once the form loads.
		/// </summary>
		private void StockBranchBinLocationImportForm_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}

        /// <summary>
        /// Returns silently when no date is set; otherwise the date must be before the first day of
        /// the current month and not earlier than the stock manager's MonthEndingDate, so it must
        /// fall in a month that is still open.
        /// </summary>
        private void CheckOverrideMonthendDate()
        {
            if (dateMonthEndEdit_OverrideMonthendDate.DateTimeValue == DateTime.MinValue)
            {
                return;
            }
            // Any date in the current month or later is rejected, because the override only
            // applies to a previous month end.
            if (dateMonthEndEdit_OverrideMonthendDate.DateTimeValue >= HelperDate.GetMonthBeginDate(DateTime.Today))
            {
                dateMonthEndEdit_OverrideMonthendDate.Focus();
                throw new Exception("Override Month End must be a prior month");
            }
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            if (dateMonthEndEdit_OverrideMonthendDate.DateTimeValue < stockManagerDR.MonthEndingDate)
            {
                dateMonthEndEdit_OverrideMonthendDate.Focus();
                throw new Exception("Month End Date must not be earlier than " + stockManagerDR.MonthEndingDate.ToString("ddMMMyy"));
            }
        }

        /// <summary>
        /// Checks the date when focus leaves the field and shows any problem in the status strip
        /// without throwing; HandleAccept checks it again before importing.
        /// </summary>
        private void dateMonthEndEdit_OverrideMonthendDate_Leave(object sender, EventArgs e)
        {
            try
            {
                CheckOverrideMonthendDate();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

	}
}
