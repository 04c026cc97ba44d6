/*
 * Imports standard pay lines from a CSV file with StaffCode, PayItemCode, Rate and Quantity
 * columns, and appends each line to the named staff member's PayStandard table. Only admin users
 * can build the form. HandleAccept checks the file name and extension, loads the CSV into a
 * DataTable, and passes it to CheckTableIsValid. That method throws on a missing column and
 * collects unknown staff or pay item codes into an error DataSet. If there are any errors, they
 * are shown and nothing is posted. Otherwise PostTransactions saves the rows one staff dataset at
 * a time. The running and alreadyPosted flags allow one batch per opening of the form and block
 * Cancel while a post is running.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Veldazo
{
        /// <summary>
        /// Summary description for Form1.
        /// </summary>
        public class PayImportStandardForm : BaseEditForm
        {
                #region Private Data
                /// <summary>
                /// Set when HandleAccept starts processing and cleared on both success and failure.
                /// While it is true, a second Accept and HandleCancel are both refused.
                /// </summary>
                private bool                    running = false;
                /// <summary>
                /// Set only after a complete successful post. Once true, every later Accept throws,
                /// so a new batch needs the form to be closed and reopened.
                /// </summary>
                private bool                    alreadyPosted     = false;
                #endregion
                #region Component Designer generated code

                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;
                private BaseListBox baseListBox1;
                private System.Windows.Forms.Label label_Help;
                private PathFilenameEdit pathFilenameEdit1;
                private System.Windows.Forms.Label label3;

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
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
                #endregion
                #region Constructor
                public PayImportStandardForm()
                {
                        //
                        // Required for Windows Form Designer support
                        //
                        InitializeComponent();

                        //
                        // Access Rights
                        //
                        if (!DesignMode)
                        {
                                // Throwing here means the form is never created for a user who is
                                // not an admin.
                                if (!ClientApplicationManager.Instance.IsUserAdmin)
                                {
                                        throw new Exception("Only administrators are permitted to import account transactions");
                                }
                        }
                }
                #endregion
                #region Events
                #region PayStandardImportForm_Load
                private void PayStandardImportForm_Load(object sender,System.EventArgs e)
                {
                        MoveCancelAndAcceptButton();
                        // The help text names the same four columns that CheckTableIsValid
                        // requires in the header.
                        label_Help.Text = "The Import file must be a csv file";
                        label_Help.Text += "\r\nThe following columns must be in the file";
                        label_Help.Text += "\r\n  'StaffCode' -  The staff code";
                        label_Help.Text += "\r\n  'PayItemCode' -  The pay item code 'ORD' 'OVT' Etc";
                        label_Help.Text += "\r\n  'Rate' -  The pay item code 'ORD' 'OVT' Etc";
                        label_Help.Text += "\r\n  'Quantity' -  The pay item code 'ORD' 'OVT' Etc";

                }
                #endregion
                #endregion


                #region Handlers
                #region HandleAccept
                /// <summary>
                /// HandleAccept
                /// </summary>
                /// <returns></returns>
                public override bool HandleAccept()
                {
                        try
                        {
                                // Checked before anything else so that a second Accept during a
                                // post is rejected without touching the flags.
                                if (running)
                                {
                                        throw new Exception("Already processing transaction");
                                }
                                if (alreadyPosted)
                                {
                                        throw new Exception("Already posted.  You must exit before posting a second batch of transactions");
                                }
                                // Set before any validation. Every throw below lands in the catch,
                                // which clears it again.
                                running = true;

                                string importFileName = pathFilenameEdit1.Text;

                                // Focus moves to the path box before the throw, so the user is
                                // placed on the field that needs fixing.
                                if (string.IsNullOrEmpty(importFileName))
                                {
                                        pathFilenameEdit1.Focus();
                                        throw new Exception("A valid import path and filename must be entered");
                                }
                                var fileInfo = new FileInfo(importFileName);
                                // FileInfo.Extension includes the leading dot, so "pay.csv" gives
                                // ".csv" and "pay" gives an empty string.
                                if (string.IsNullOrEmpty(fileInfo.Extension))
                                {
                                        pathFilenameEdit1.Focus();
                                        throw new Exception("Filename with an extension must be entered (.csv)");
                                }
                                // ToUpper makes the test case-insensitive: ".Csv" and ".csv" both
                                // become ".CSV" and pass.
                                if (fileInfo.Extension.ToUpper() != ".CSV")
                                {
                                        throw new Exception("Only Comma separated value files (.csv) are supported");
                                }



                                DataTable table = null;
                                table = HelperImport.LoadTableFromCSV(importFileName, "table");

                                //
                                // Check Table
                                //
                                DataSet validationError = CheckTableIsValid(table);
                                // A missing header column never reaches this point, because
                                // CheckTableIsValid throws for that and the catch below reports it
                                // with no dialog. Only invalid staff or pay item codes arrive here
                                // as errors.
                                if (LLErrorDR.DataSetContainsErrors(validationError))
                                {
                                        // The full error list is shown modally. The throw that
                                        // follows makes validation all-or-nothing, so no row is
                                        // posted if any row failed.
                                        LLErrorDisplayDialog errorDisplayDialog = new LLErrorDisplayDialog();
                                        errorDisplayDialog.Init(validationError);
                                        errorDisplayDialog.ShowDialog();
                                        throw new System.Exception("Errors found.  Processing aborted");
                                }
                                // PostTransactions saves after each row. If it throws partway
                                // through, the rows before the failure stay saved while
                                // alreadyPosted remains false.
                                PostTransactions(table);
                                baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");
                                running = false;
                                alreadyPosted = true;
                        }
                        catch (System.Exception ex)
                        {
                                // The message goes to both the status strip and the list box.
                                // running is cleared so the user can correct the file and try
                                // again.
                                StatusStripText = ex.Message;
                                baseListBox1.DisplayProgressInListBox(ex.Message);
                                running = false;
                        }

                        // Returns false on every path, unlike HandleCancel, which returns true
                        // when no post is running.
                        return false;
                }
                #endregion
                #region PostTransactions
                /// <summary>
                /// PostTransactions
                /// </summary>
                /// <param name="table"></param>
                private void PostTransactions(DataTable table)
                {
                        // Each CSV row is posted on its own: look up the staff and pay item by
                        // code, load that staff member's full dataset, append a PayStandard row,
                        // apply the code-specific overrides, then save the dataset.
                        var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        var payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();

                        //
                        // Loop through all transactions - check some errors and create re-validate validation checks and just do it
                        //
                        foreach (DataRow row in table.Rows)
                        {
                                //
                                // Read Raw values
                                //
                                string staffCode = HelperObject.ObjectToString(row["StaffCode"]);
                                string payItemCode = HelperObject.ObjectToString(row["PayItemCode"]);
                                decimal rate = HelperObject.ObjectToDecimal(row["Rate"]);
                                // decimal.Round rounds half to even, so a rate of 12.345 becomes
                                // 12.34 and 12.355 becomes 12.36. Validation reads the rate
                                // without rounding.
                                rate = decimal.Round(rate, 2);
                                decimal quantity = HelperObject.ObjectToDecimal(row["Quantity"]);

                                // A row with a blank StaffCode, or with a staff code but a blank
                                // PayItemCode, is skipped without any message. This uses the same
                                // skip rules as CheckTableIsValid.
                                if (staffCode.Length > 0)
                                {
                                        string sql = "SELECT * from Staff where Code = '" + HelperString.SqlSafe(staffCode) + "'";
                                        DataTable tableStaff =  commonService.GetDataTableFromSql(sql);
                                        // Validation has already checked the codes. Still, if this
                                        // throw is reached, it ends the whole loop and leaves
                                        // earlier rows saved.
                                        if (tableStaff.Rows.Count == 0)
                                        {
                                                throw new Exception("Staff Code [] invalid");
                                        }
                                        if (payItemCode.Length > 0)
                                        {
                                                sql = "SELECT * from PayItem where Code = '" + HelperString.SqlSafe(payItemCode) + "'";
                                                DataTable tablePayItem =  commonService.GetDataTableFromSql(sql);
                                                if (tablePayItem.Rows.Count == 0)
                                                {
                                                        throw new Exception("Pay Item Code [] invalid");
                                                }
                                                // If several rows share a code, only the first row
                                                // returned is used, both here and for the staff row
                                                // below.
                                                PayItemDR payItemDR = new PayItemDR(tablePayItem.Rows[0]);
                                                StaffDR staffDR = new StaffDR(tableStaff.Rows[0]);

                                                // The staff record is rebuilt from the loaded
                                                // dataset, so changes made to staffDR below, such as
                                                // for ORD, are part of the dataset that
                                                // SetStaffDataSet saves.
                                                DataSet dataSet = commonService.GetStaffDataSet(false, staffDR.Oid, true, false, false);
                                                staffDR = new StaffDR(dataSet);
                                                DataTable dataTablePayStandard = dataSet.Tables["PayStandard"];

                                                // The row is added to the staff member's PayStandard
                                                // table, so every CSV row appends a new line and
                                                // never replaces an existing one.
                                                DataRow row1 = dataTablePayStandard.NewRow();
                                                dataTablePayStandard.Rows.Add(row1);
                                                PayStandardDR payStandardDR = new PayStandardDR(row1);
                                                payStandardDR.SetPayItem(payItemDR);
                                                payStandardDR.Rate = rate;
                                                payStandardDR.Quantity = quantity;

                                                // The overrides run after the CSV rate and quantity
                                                // have been copied. Codes are compared exactly, so
                                                // "paye" in lower case gets none of them. PAYE lines
                                                // get Reference "M".
                                                if (payItemDR.Code == "PAYE")
                                                {
                                                        payStandardDR.Reference = "M";
                                                }
                                                if (payItemDR.Code == "NET")
                                                {
                                                      // NET lines get BankAccount 820, whatever the CSV
                                                      // row holds.
                                                      payStandardDR.BankAccount = 820;
                                                }

                                                // For ORD, the rate moves onto the staff record. For
                                                // example, ORD with rate 30.00 and quantity 40 sets
                                                // the staff PayStandardRate to 30.00 and units per
                                                // day to 8, and leaves the line with rate 0 and
                                                // quantity 40.
                                                if (payItemDR.Code == "ORD")
                                                {
                                                        staffDR.PayStandardRate = rate;
                                                        staffDR.PayStandardUnitsPerDay = 8;
                                                        payStandardDR.Rate = 0;
                                                }
                                                // OVT and ORDX lines keep their quantity but have
                                                // their rate zeroed.
                                                if (payItemDR.Code == "OVT")
                                                {
                                                        payStandardDR.Rate = 0;
                                                }
                                                if (payItemDR.Code == "ORDX")
                                                {
                                                        payStandardDR.Rate = 0;
                                                }
                                                if (payItemDR.Code == "SUPER")
                                                {
                                                        // SUPER ignores the CSV rate and sets both the rate
                                                        // and the secondary rate to 6.
                                                        payStandardDR.Rate = 6;
                                                        payStandardDR.SecondaryRate = 6;
                                                }

                                                // Saved once per CSV row, so two rows for the same
                                                // staff member mean two load and save cycles, each
                                                // seeing the previous save.
                                                commonService.SetStaffDataSet(dataSet);
                                        }
                                }
                        }
                }
                #endregion
                #region CheckTableIsValid
                /// <summary>
                /// CheckTableIsValid
                /// </summary>
                /// <param name="table"></param>
                /// <returns></returns>
                private DataSet CheckTableIsValid(DataTable table)
                {
                        //
                        // Header Check
                        //
                        if (table.Columns.Contains("StaffCode") == false)
                        {
                                // Header problems throw instead of adding error lines, so one
                                // missing column ends the import at once through HandleAccept's
                                // catch.
                                throw new System.Exception("Table must contain a 'StaffCode' column ");
                        }
                        if (table.Columns.Contains("PayItemCode") == false)
                        {
                                throw new System.Exception("Table must contain a 'PayItemCode' column");
                        }
                        if (table.Columns.Contains("Rate") == false)
                        {
                                throw new System.Exception("Table must contain a 'Rate' column");
                        }
                        if (table.Columns.Contains("Quantity") == false)
                        {
                                throw new System.Exception("Table must contain a 'Quantity' column");
                        }

                        //
                        // Called services
                        //
                        DataSet validationErrorDataSet = LLErrorDR.ConstructDataSet();
                        var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        var payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                        // This text is the first message in the list box for each Accept that gets
                        // past the header check.
                        baseListBox1.DisplayProgressInListBox("Check table details are valid");


                        //
                        // Loop through all transactions - check some errors and create re-validate validation checks and just do it
                        //
                        int lineNo = 1;
                        foreach (DataRow row in table.Rows)
                        {
                                //
                                // Read Raw values
                                //
                                lineNo++;
                                string staffCode = HelperObject.ObjectToString(row["StaffCode"]);
                                string payItemCode = HelperObject.ObjectToString(row["PayItemCode"]);
                                decimal rate = HelperObject.ObjectToDecimal(row["Rate"]);
                                decimal quantity = HelperObject.ObjectToDecimal(row["Quantity"]);

                                if (staffCode.Length > 0)
                                {
                                        string sql = "SELECT * from Staff where Code = '" + HelperString.SqlSafe(staffCode) + "'";
                                        DataTable tableStaff =  commonService.GetDataTableFromSql(sql);
                                        if (tableStaff.Rows.Count == 0)
                                        {
                                                LLErrorDR.AddErrorLine(validationErrorDataSet, "Line " + lineNo + " Staff Code [" + staffCode + "] is invalid");
                                        }
                                        if (payItemCode.Length > 0)
                                        {
                                                sql = "SELECT * from PayItem where Code = '" + HelperString.SqlSafe(payItemCode) + "'";
                                                DataTable tablePayItem =  commonService.GetDataTableFromSql(sql);
                                                if (tablePayItem.Rows.Count == 0)
                                                {
                                                        LLErrorDR.AddErrorLine(validationErrorDataSet, "Line " + lineNo + " PayItem Code [" + payItemCode + "] is invalid");

                                                }
                                        }
                                }
                        }
                        // If no lines were added, the DataSet is still returned, and
                        // DataSetContainsErrors in HandleAccept is what decides whether to abort.
                        return validationErrorDataSet;
                }
                #endregion
                #region HandleCancel
                /// <summary>
                /// HandleCancel
                /// </summary>
                /// <returns></returns>
                public override bool HandleCancel()
                {
                        try
                        {
                                // Cancel is refused only while a post is running. After a failed
                                // or completed post, it is allowed again.
                                if (running)
                                {
                                        throw new Exception("Currently posting.  Cancel not permitted");
                                }
                                return true;
                        }
                        catch (System.Exception ex)
                        {
                                StatusStripText = ex.Message;
                                baseListBox1.DisplayProgressInListBox(ex.Message);
                        }
                        // Reached only after the refusal above, so the form stays open.
                        return false;
                }
                #endregion
                #endregion

                /// <summary>
                /// Wires Load to PayStandardImportForm_Load, which replaces label_Help's
                /// design-time text with the column help.
                /// </summary>
                private void InitializeComponent()
                {
                        this.components = new System.ComponentModel.Container();
                        this.baseListBox1 = new Veldazo.BaseListBox();
                        this.label_Help = new System.Windows.Forms.Label();
                        this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
                        this.label3 = new System.Windows.Forms.Label();
                        this.SuspendLayout();
                        // 
                        // button_Cancel
                        // 
                        this.button_Cancel.Location = new System.Drawing.Point(730, 489);
                        // 
                        // button_Accept
                        // 
                        this.button_Accept.Location = new System.Drawing.Point(630, 489);
                        this.button_Accept.Text = "Import (F10)";
                        // 
                        // baseListBox1
                        // 
                        this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right)));
                        this.baseListBox1.FormattingEnabled = true;
                        this.baseListBox1.Location = new System.Drawing.Point(12, 134);
                        this.baseListBox1.Name = "baseListBox1";
                        this.baseListBox1.Size = new System.Drawing.Size(829, 355);
                        this.baseListBox1.TabIndex = 105;
                        // 
                        // label_Help
                        // 
                        this.label_Help.Location = new System.Drawing.Point(453, 12);
                        this.label_Help.Name = "label_Help";
                        this.label_Help.Size = new System.Drawing.Size(385, 103);
                        this.label_Help.TabIndex = 106;
                        this.label_Help.Text = "Help notes set up on the load event";
                        this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
                        // 
                        // pathFilenameEdit1
                        // 
                        this.pathFilenameEdit1.CheckFileExists = true;
                        this.pathFilenameEdit1.FileFilter = "";
                        this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 32);
                        this.pathFilenameEdit1.Name = "pathFilenameEdit1";
                        this.pathFilenameEdit1.ReadOnly = false;
                        this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
                        this.pathFilenameEdit1.TabIndex = 104;
                        this.pathFilenameEdit1.Value = "";
                        // 
                        // label3
                        // 
                        this.label3.Location = new System.Drawing.Point(12, 12);
                        this.label3.Name = "label3";
                        this.label3.Size = new System.Drawing.Size(385, 20);
                        this.label3.TabIndex = 103;
                        this.label3.Text = "Import File (csv)";
                        this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
                        // 
                        // PayImportStandardForm
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.ClientSize = new System.Drawing.Size(853, 523);
                        this.Controls.Add(this.baseListBox1);
                        this.Controls.Add(this.label_Help);
                        this.Controls.Add(this.pathFilenameEdit1);
                        this.Controls.Add(this.label3);
                        this.Name = "PayImportStandardForm";
                        this.Text = "Pay Standard Import";
                        this.Load += new System.EventHandler(this.PayStandardImportForm_Load);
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
