/*
 * Imports stock bin allocations from a CSV file and can delete existing allocations beforehand.
 * HandleAccept checks the chosen path and passes it to ImportBinLocationFile. That method checks
 * that the required columns are present. For each row it turns the branch, bin location and stock
 * codes into oids, creating the bin location if it is missing. It then updates the stock's
 * matching allocation at that branch or adds a new one. The delete button works separately: it
 * needs an administrator, is limited to the branch in branchLookUp1 if one is entered, and asks
 * for confirmation twice. Per-line progress and errors go to baseListBox1, and errors that stop an
 * operation go to StatusStripText.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.IO;

namespace Veldazo
{
   /// <summary>
   /// Form for the import of StockBranch Bin Locations
   /// </summary>
   public class StockBranchBinLocationImportForm : BaseEditForm
   {
      /// <summary>
      /// Holds designer components and is disposed in Dispose.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private PathFilenameEdit edtFileName;
      private System.Windows.Forms.Button btnDeleteAllocations;
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_Help;
      private System.Windows.Forms.Label label1;
      /// <summary>
      /// Only the delete button uses this branch; 0 means no branch, so the delete covers every
      /// branch. The import ignores it.
      /// </summary>
      private BranchLookUp branchLookUp1;

      /// <summary>
      /// constructor
      /// </summary>
      public StockBranchBinLocationImportForm()
      {
         InitializeComponent();
         // The service lookup and role check are skipped when DesignMode is true.
         if (!DesignMode)
         {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            // Passes the bin location maintenance role configured on the stock manager record to
            // the user security check.
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.BinLocationMaintenanceSecurityRole);
         }
      }

      private void btnDeleteAllocations_Click(object sender, System.EventArgs e)
      {
         try
         {
            // Any exception below, including a cancel, lands in the catch, and the finally still
            // logs "Finished" and restores the cursor.
            baseListBox1.DisplayProgressInListBox("Branch Bin Location Delete Started");

            if (!ClientApplicationManager.Instance.IsUserAdmin)
            {
               throw new Exception("Only an administrator can clear all bin locations");
            }
            // With no branch chosen the user is warned first; No is the default button, and
            // answering No returns focus to the branch lookup without deleting.
            if (branchLookUp1.IntValue == 0)
            {
               if (System.Windows.Forms.MessageBox.Show(       @"You should normally enter a Branch as you will delete all Bin Locations for the entire Company without it. Do you want to continue? ",
                                                               "Warning",
                                                               System.Windows.Forms.MessageBoxButtons.YesNo,
                                                               System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                               System.Windows.Forms.MessageBoxDefaultButton.Button2)
                     == System.Windows.Forms.DialogResult.No)
               {
                  branchLookUp1.Focus();
                  return;
               }
            }

            // The wait cursor is only set after the first confirmation, so the dialogs above show
            // with the normal cursor.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // The "OID is not null" condition matches every row, so this selects all allocations
            // for the company.
            string SQL = "SELECT * FROM StockBranchBinLocation WHERE StockBranchBinLocation.OID is not null ";
            // A chosen branch restricts the rows through StockBranch.Branch, so only allocations
            // of stock records at that branch are selected.
            if (branchLookUp1.IntValue > 0)
            {
               SQL = @"
SELECT SBBL.* 
FROM StockBranchBinLocation SBBL
INNER JOIN StockBranch SB ON SBBL.StockBranch = SB.Oid
INNER JOIN Branch B On SB.Branch = B.Oid
WHERE SB.Branch = " + branchLookUp1.IntValue + "";
            }
            DataSet dataSet = commonService.GetDataSetFromSql(SQL);

            // The count shown includes rows later skipped because CanDelete is false. For example,
            // 10 rows with 3 undeletable shows 10 here but "of 7" in the progress lines.
            if (System.Windows.Forms.MessageBox.Show( dataSet.Tables[0].Rows.Count + " Stock Bin allocations will be deleted. Do you want to continue? ",
                                                      "Warning",
                                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                                      System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                      System.Windows.Forms.MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.No)
            {
               // A cancel is raised as an exception so that it ends up in StatusStripText and the
               // finally block still runs.
               throw new Exception("Delete Cancelled");
            }

            // All deletable oids are gathered first, so the deletes run without iterating the
            // fetched table.
            List<int> stockBranchBinLocationList = new List<int>();
            foreach (DataRow dRow in dataSet.Tables[0].Rows)
            {
               StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(dRow);
               if (stockBranchBinLocationDR.CanDelete) 
               {
                  stockBranchBinLocationList.Add(stockBranchBinLocationDR.Oid);
               }
            }
                  
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            int count = 0;
            int total = stockBranchBinLocationList.Count;
            foreach (int oid in stockBranchBinLocationList)
            {
               count ++;
               // Progress is logged before each delete; if a delete throws, the loop stops and the
               // remaining oids are left in place.
               this.baseListBox1.DisplayProgressInListBox("Deleted " + count + " of " + total + " stock bin allocations");
               stockService.DeleteStockBranchBinLocation(oid);
            }
         }
         catch (Exception ex)
         {
            StatusStripText = ex.Message;

         }
         finally
         {
            this.baseListBox1.DisplayProgressInListBox("Branch Bin Location Delete Finished");
            this.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      // ==================
      // imports the file
      // ==================
      private void ImportBinLocationFile(string binLocationFile)
      {
         // Loads the CSV into a DataTable; column names come from the file.
         DataTable dataTable = HelperImport.LoadTableFromCSV(binLocationFile, "Table");

         // All five columns are checked before any row is processed. A missing column throws out
         // of this method to HandleAccept's catch, so no row is imported.
         binLocationcheckColumn(dataTable, "Branch");
         binLocationcheckColumn(dataTable, "BinLocation");
         binLocationcheckColumn(dataTable, "Stock");
         binLocationcheckColumn(dataTable, "SortOrder");
         binLocationcheckColumn(dataTable, "NewLabelRequired");

         CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

         // counter numbers the data rows from 1 and is used in every progress and error line.
         int counter = 0;
         foreach (DataRow dRow in dataTable.Rows)
         {
            // Each row has its own try, so an error only skips that row and the import goes on
            // with the next.
            try
            {
               counter ++;

               string branch = HelperObject.ObjectToString(dRow["Branch"]);
               string binLocation = HelperObject.ObjectToString(dRow["BinLocation"]);
               string stock = HelperObject.ObjectToString(dRow["Stock"]);

               // Rows with branch, bin location and stock all blank (for example trailing empty
               // lines) are skipped silently. A row with only some of them blank is reported
               // below.
               if (  (!String.IsNullOrEmpty(branch)) ||
                     (!String.IsNullOrEmpty(binLocation)) ||
                     (!String.IsNullOrEmpty(stock)) )
               {
                  if (String.IsNullOrEmpty(branch))
                  {
                     baseListBox1.DisplayProgressInListBox("Line " + counter + ": Empty Branch Code");
                     continue;
                  }

                  if (String.IsNullOrEmpty(binLocation))
                  {
                     baseListBox1.DisplayProgressInListBox("Line " + counter + ": Empty Bin Location Code");
                     continue;
                  }

                  if (String.IsNullOrEmpty(stock))
                  {
                     baseListBox1.DisplayProgressInListBox("Line " + counter + ": Empty Stock Code");
                     continue;
                  }

                  DataSet branchDataSet = null;
                  // find branch
                  int branchOid = 0;
                  try
                  {
                     // Only the first matching branch row is used; no match logs the line and
                     // moves on to the next row.
                     branchDataSet = commonService.GetBranchDataSet(branch);
                     if (branchDataSet.Tables[0].Rows.Count <= 0)   
                     {
                        baseListBox1.DisplayProgressInListBox("Line " + counter + ": Invalid Branch Code " + branch);
                        continue;
                     }
                     branchOid = HelperObject.ObjectToInt(branchDataSet.Tables[0].Rows[0]["Oid"]);

                  }
                  catch (Exception ex)
                  {
                     // The message starts with ": " because the row-level catch appends it after
                     // "Error:".
                     throw new Exception(": Invalid Branch Code " + branch, ex);
                  }

                  // find bin location
                  DataSet binLocationDataSet = null;
                  int binLocationOid = 0;
                  try
                  {
                     binLocationDataSet = commonService.GetBinLocationDataSet(binLocation);
                     // An unknown bin location is created, with the CSV value as both code and
                     // description, and the oid is read from the saved dataset that comes back.
                     if (binLocationDataSet == null || binLocationDataSet.Tables[0].Rows.Count <= 0)
                     {
                        // insert new
                        DataSet ds = BinLocationDR.ConstructDataSet();
                        BinLocationDR dr = new BinLocationDR(ds);
                        dr.Code = binLocation;
                        dr.Description = binLocation;
                        binLocationDataSet = commonService.SetBinLocationDataSet(ds);
                     }
                     binLocationOid = HelperObject.ObjectToInt(binLocationDataSet.Tables[0].Rows[0]["Oid"]);
                  }
                  catch (Exception ex)
                  {
                     throw new Exception(": Invalid Bin Location Code " + binLocation, ex);
                  }

                  // find stock
                  DataSet stockDataSet = null;
                  int stockOid = 0;
                  try
                  {
                     // The stock code is resolved the same way as the branch: the first match is
                     // used, and no match logs the line and skips it.
                     stockDataSet = stockService.GetStockDataSet(stock);
                     if (stockDataSet.Tables[0].Rows.Count <= 0)
                     {
                        this.baseListBox1.DisplayProgressInListBox("Line " + counter +": Invalid Stock Code " + stock);
                        continue;
                     }
                     stockOid = HelperObject.ObjectToInt(stockDataSet.Tables[0].Rows[0]["Oid"]);
                  }
                  catch (Exception ex)
                  {
                     throw new Exception(": Invalid Stock Code " + stock, ex);
                  }

                  // SortOrder and NewLabelRequired are only converted by the helpers; they are not
                  // otherwise checked here.
                  int sortOrder = HelperObject.ObjectToInt(dRow["SortOrder"]);
                  bool newLabelRequired = HelperObject.ObjectToBool(dRow["NewLabelRequired"]);
                  
                  // get the stock stockBranch
                  bool updated = false;
                  // The returned dataset must contain both a StockBranch table and a
                  // StockBranchBinLocation table, because both are read by name below.
                  DataSet stockBranchDataSet = stockService.GetStockBranchDataSetFromStockAndBranch(stockOid, branchOid, false, true);
                  // The allocation already on the CSV bin is updated and the whole dataset saved.
                  // Every other bin allocation of this stock at this branch is deleted, and delete
                  // failures are ignored. Example: stock in bins A and B with the CSV naming B
                  // ends with only B. A later line for the same stock and branch therefore removes
                  // the bin set by an earlier line.
                  foreach (DataRow dRowStockBranchBinLocation in stockBranchDataSet.Tables["StockBranchBinLocation"].Rows)
                  {
                     StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(dRowStockBranchBinLocation);
                     if (stockBranchBinLocationDR.BinLocation == binLocationOid)
                     {
                        updated = true;
                        this.baseListBox1.DisplayProgressInListBox("Line " + counter + ": Stock Bin Location(s) Updated");
                        stockBranchBinLocationDR.SortOrder          = sortOrder;
                        stockBranchBinLocationDR.NewLabelRequired   = newLabelRequired;
                        stockService.SetStockBranchDataSet(stockBranchDataSet);
                     }
                     else
                     {
                        try
                        {
                           stockService.DeleteStockBranchBinLocation(stockBranchBinLocationDR.Oid);
                        }
                        catch
                        {
                        }
                     }
                  }
                  // No allocation on this bin existed, so a one-row StockBranchBinLocation dataset
                  // is built from the column definitions and saved on its own.
                  if (!updated)
                  {
                     DataSet dataSet = new DataSet();
                     DataTable dataTableNew = new DataTable("StockBranchBinLocation");
                     dataSet.Tables.Add(dataTableNew);
                     VeldazoDR.AddColumnsToTable(dataTableNew, StockBranchBinLocationDR.DBColumnDefinitions);
                     dataTableNew.Rows.Add(dataTableNew.NewRow());
                     StockBranchBinLocationDR stockBranchBinLocationDRNew = new StockBranchBinLocationDR(dataTableNew.Rows[0]);
                     // The StockBranch oid comes from the first StockBranch row of the dataset
                     // fetched above.
                     stockBranchBinLocationDRNew.StockBranch         = HelperObject.ObjectToInt(stockBranchDataSet.Tables["StockBranch"].Rows[0]["Oid"]);
                     stockBranchBinLocationDRNew.BinLocation         = binLocationOid;
                     stockBranchBinLocationDRNew.NewLabelRequired    = newLabelRequired;
                     stockBranchBinLocationDRNew.SortOrder           = sortOrder;

                     // AddStockBinLocation
                     stockService.SetStockBranchBinLocationDataSet(dataSet);
                     this.baseListBox1.DisplayProgressInListBox("Line " + counter + ": Stock Code " + stock + " Added to Bin Location " + binLocation);
                  }
               }
            }
            catch (Exception ex)
            {
               baseListBox1.DisplayProgressInListBox("Error in import file line " + counter + ". Line has been ignored. Error: " + ex.Message);
            }
         }
      }


      /// <summary>
      /// DataTable.Columns[name] returns null when the column is absent, and that case is turned
      /// into an error naming the missing column.
      /// </summary>
      private void binLocationcheckColumn(DataTable table, string columnName)
      {
         DataColumn column = table.Columns[columnName];
         if (null == column)
         {
            throw new Exception("Column [" + columnName + "] must be in the csv file");
         }
      }


      //==============
      // HandleAccept
      //==============
      /// <summary>
      /// Imports the chosen bin location csv file
      /// </summary>
      /// <returns>True if OK</returns>
      public override bool HandleAccept()
      {
         // result is never set to true in this method, so false is returned whether or not the
         // import succeeded.
         bool result = false;
         try
         {
            // The list is cleared so that each run shows only its own log.
            this.baseListBox1.ClearContents();
            this.baseListBox1.DisplayProgressInListBox("Import Started");
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string importFile = edtFileName.Text;
            if (String.IsNullOrEmpty(importFile))
            {
               throw new Exception("Must choose an Import Bin Location .csv File");
            }
            // File.Exists is checked on the machine running this form, so the path must be
            // reachable from the client.
            if (!File.Exists(importFile))
            {
               throw new Exception(importFile + " Must Be Present on Client");
            }

            // Per-line errors are logged inside the import and do not reach the catch below; only
            // load and missing-column failures do.
            ImportBinLocationFile(importFile);
            
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.baseListBox1.DisplayProgressInListBox("Import Finished");
         }
         catch (Exception ex)
         {
            // The cursor is restored here as well because there is no finally block.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            StatusStripText = ex.Message;
         }
         return result;
      }


      //==============
      // HandleCancel
      //==============
      /// <summary>
      /// Handle cancel
      /// </summary>
      /// <returns>Returns whether we can continue with the cancellation or not</returns>
      public override bool HandleCancel()
      {
         // The try body cannot throw, so cancelling is always allowed.
         bool result = false;
         try
         {
            result = true;
         }
         catch (Exception ex)
         {
            result = false;
            StatusStripText = ex.Message;
         }
         return result;
      }

      // =============
      // Form_Load
      // =============
      private void StockBranchBinLocationImportForm_Load(object sender, System.EventArgs e)
      {
         // The help text lists the same five columns that ImportBinLocationFile requires; keep the
         // two in step.
         MoveCancelAndAcceptButton();
         label_Help.Text = "The Import file must be a csv file";
         label_Help.Text += "\r\nThe following columns must be in the file";
         label_Help.Text += "\r\n  'Branch' -  The Branch Code for bin locations";
         label_Help.Text += "\r\n  'BinLocation' -  The Bin Location Code";
         label_Help.Text += "\r\n  'Stock' -  The Stock Code";
         label_Help.Text += "\r\n  'SortOrder' -  The sort order within the bin location";
         label_Help.Text += "\r\n  'NewLabelRequired' - True if New Label Required flag is to be set";
      }


      //==============
      // Dispose
      //==============
      /// <summary>
      /// Dispose form
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // Only managed components are released when disposing; the base class then disposes the
         // form.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose (disposing);
      }


      #region Designer method
      
      //==============
      // Designer method - do not modify the contents of this method with the code editor
      //==============
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          this.edtFileName = new Veldazo.PathFilenameEdit();
          this.btnDeleteAllocations = new System.Windows.Forms.Button();
          this.baseListBox1 = new Veldazo.BaseListBox();
          this.label3 = new System.Windows.Forms.Label();
          this.label_Help = new System.Windows.Forms.Label();
          this.label1 = new System.Windows.Forms.Label();
          this.branchLookUp1 = new Veldazo.BranchLookUp();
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
          this.edtFileName.Location = new System.Drawing.Point(15, 120);
          this.edtFileName.Name = "edtFileName";
          this.edtFileName.ReadOnly = false;
          this.edtFileName.Size = new System.Drawing.Size(400, 20);
          this.edtFileName.TabIndex = 2;
          this.edtFileName.Value = "";
          // 
          // btnDeleteAllocations
          // 
          this.btnDeleteAllocations.Location = new System.Drawing.Point(15, 25);
          this.btnDeleteAllocations.Name = "btnDeleteAllocations";
          this.btnDeleteAllocations.Size = new System.Drawing.Size(400, 23);
          this.btnDeleteAllocations.TabIndex = 0;
          this.btnDeleteAllocations.TabStop = false;
          this.btnDeleteAllocations.Text = "DELETE ALL Stock Bin Allocations before starting";
          this.btnDeleteAllocations.UseVisualStyleBackColor = true;
          this.btnDeleteAllocations.Click += new System.EventHandler(this.btnDeleteAllocations_Click);
          // 
          // baseListBox1
          // 
          this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.baseListBox1.FormattingEnabled = true;
          this.baseListBox1.Location = new System.Drawing.Point(15, 156);
          this.baseListBox1.Name = "baseListBox1";
          this.baseListBox1.Size = new System.Drawing.Size(813, 251);
          this.baseListBox1.TabIndex = 4;
          // 
          // label3
          // 
          this.label3.Location = new System.Drawing.Point(15, 100);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(400, 20);
          this.label3.TabIndex = 1;
          this.label3.Text = "Import File (csv)";
          this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
          // 
          // label_Help
          // 
          this.label_Help.BackColor = System.Drawing.SystemColors.Info;
          this.label_Help.Location = new System.Drawing.Point(443, 25);
          this.label_Help.Name = "label_Help";
          this.label_Help.Size = new System.Drawing.Size(385, 115);
          this.label_Help.TabIndex = 3;
          this.label_Help.Text = "Help notes set on the load event.\r\nLine two\r\nLine Three\r\nLine Four\r\nLine Five" +
              "\r\nLine Six\r\nLine even";
          this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
          // 
          // label1
          // 
          this.label1.Location = new System.Drawing.Point(15, 52);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(400, 20);
          this.label1.TabIndex = 103;
          this.label1.Text = "Branch for Deletion of Stock Branch Bin Allocations";
          this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
          // 
          // branchLookUp1
          // 
          this.branchLookUp1.IntValue = 0;
          this.branchLookUp1.Location = new System.Drawing.Point(15, 75);
          this.branchLookUp1.Name = "branchLookUp1";
          this.branchLookUp1.ReadOnly = false;
          this.branchLookUp1.Size = new System.Drawing.Size(400, 20);
          this.branchLookUp1.TabIndex = 104;
          this.branchLookUp1.Value = 0;
          // 
          // StockBranchBinLocationImportForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(850, 444);
          this.Controls.Add(this.branchLookUp1);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.label_Help);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.btnDeleteAllocations);
          this.Controls.Add(this.edtFileName);
          this.Controls.Add(this.baseListBox1);
          this.Name = "StockBranchBinLocationImportForm";
          this.Text = "Stock Branch Bin Location Import";
          this.Load += new System.EventHandler(this.StockBranchBinLocationImportForm_Load);
          this.Controls.SetChildIndex(this.baseListBox1, 0);
          this.Controls.SetChildIndex(this.button_Accept, 0);
          this.Controls.SetChildIndex(this.edtFileName, 0);
          this.Controls.SetChildIndex(this.button_Cancel, 0);
          this.Controls.SetChildIndex(this.btnDeleteAllocations, 0);
          this.Controls.SetChildIndex(this.label3, 0);
          this.Controls.SetChildIndex(this.label_Help, 0);
          this.Controls.SetChildIndex(this.label1, 0);
          this.Controls.SetChildIndex(this.branchLookUp1, 0);
          this.ResumeLayout(false);
          this.PerformLayout();
      }
      #endregion
   }
}
