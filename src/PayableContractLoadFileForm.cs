/*
 * Imports supplier payable contracts from a CSV file and logs its progress in the list box. Accept
 * checks the path and the .csv extension, loads the file into a DataTable, and maps each distinct
 * SupplierCode to a payable account Oid by SQL lookup. It then calls the payable service once per
 * resolved supplier, passing the whole table and showing any returned errors in a dialog. The
 * running flag blocks a second import, cancel and delete-all while an import is in progress. A
 * separate button deletes every payable contract after confirmation, and the constructor requires
 * the contract maintenance security role.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public class PayableContractLoadFileForm : BaseForm
    {
        private IContainer components = null;
        private BaseListBox baseListBox1;
        private Label label1;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label2;
        private System.Windows.Forms.Button button_DeleteAll;
        private SwitchEdit switchEdit_DoNotDelete;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Set at the start of an import; every exit from HandleAccept's try, normal or thrown,
        /// clears it again.
        /// </summary>
        private bool running = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableContractLoadFileForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DeleteAll = new System.Windows.Forms.Button();
            this.switchEdit_DoNotDelete = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(586, 524);
            this.button_Accept.Text = "Import (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 52);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(792, 407);
            this.baseListBox1.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(13, 498);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(366, 20);
            this.label1.TabIndex = 106;
            this.label1.Text = "Input Payable Contract File (.csv)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(14, 520);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(384, 20);
            this.pathFilenameEdit1.TabIndex = 107;
            this.pathFilenameEdit1.Value = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.Location = new System.Drawing.Point(100, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(692, 44);
            this.label2.TabIndex = 108;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeleteAll.Location = new System.Drawing.Point(640, 466);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(152, 23);
            this.button_DeleteAll.TabIndex = 109;
            this.button_DeleteAll.Text = "DELETE ALL CONTRACTS";
            this.button_DeleteAll.UseVisualStyleBackColor = true;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // switchEdit_DoNotDelete
            // 
            this.switchEdit_DoNotDelete.AutoSize = true;
            this.switchEdit_DoNotDelete.Location = new System.Drawing.Point(0, 12);
            this.switchEdit_DoNotDelete.Name = "switchEdit_DoNotDelete";
            this.switchEdit_DoNotDelete.Size = new System.Drawing.Size(94, 17);
            this.switchEdit_DoNotDelete.TabIndex = 110;
            this.switchEdit_DoNotDelete.Text = "Do Not Delete";
            this.switchEdit_DoNotDelete.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Location = new System.Drawing.Point(161, 466);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(473, 26);
            this.label3.TabIndex = 111;
            this.label3.Text = "ONLY if ALL Supplier Contracts are to be deleted (you use this file as a MASTER f" +
                "or ALL Suppliers)\r\nuse the DELETE ALL CONTRACTS button before loading the contra" +
                "ct file.\r\n";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Info;
            this.label4.Location = new System.Drawing.Point(404, 504);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 39);
            this.label4.TabIndex = 112;
            this.label4.Text = "Column Headings per \r\nVeldazoPayableContracts.xls \r\nin the Veldazo Software Initi" +
                "al folder";
            // 
            // PayableContractLoadFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_DoNotDelete);
            this.Controls.Add(this.button_DeleteAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PayableContractLoadFileForm";
            this.Text = "Payable Contract Load File";
            this.Load += new System.EventHandler(this.PayableContractLoadFileForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_DeleteAll, 0);
            this.Controls.SetChildIndex(this.switchEdit_DoNotDelete, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public PayableContractLoadFileForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR dr = payableService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.ContractMaintenanceSecurityRole);
            }
        }

        private void PayableContractLoadFileForm_Load(object sender, EventArgs e)
        {
        }

        public override bool HandleAccept()
        {
            try
            {
                if (running)
                    throw new Exception("Already processing input file");

                running = true;

                // The log is cleared at the start of each import, so it shows only the latest run.
                baseListBox1.ClearContents();

                string pathfilename = pathFilenameEdit1.Text;

                if( string.IsNullOrEmpty( pathfilename))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }
                // Extension includes the dot and is compared in upper case: "contracts.csv" gives
                // ".csv" and passes, "contracts.txt" is rejected, and "contracts" has an empty
                // extension.
                FileInfo fi = new FileInfo(pathfilename);
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }

                DataTable table = null;

                table = HelperImport.LoadTableFromCSV(pathfilename, "table");
                
                // Only SupplierCode is checked here; the service that receives the table reads the
                // remaining columns.
                if (!table.Columns.Contains("SupplierCode"))
                {
                    throw new Exception("Table does not contain a 'SupplierCode' column");
                }

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();

                // Keys are distinct supplier codes, so each found code is queried only once. A
                // code that is not found is never added, so every row carrying it repeats the
                // query and the log message.
                Dictionary<string, int> hmapSupplierCodeToAccountOid = new Dictionary<string, int>();

                string supplierCode;
                string sql1;
                DataTable accountTable;
                foreach (DataRow row in table.Rows)
                {
                    supplierCode = HelperObject.ObjectToString(row["SupplierCode"]);
                    //check supplier account exists
                    if (!string.IsNullOrEmpty(supplierCode) && !hmapSupplierCodeToAccountOid.ContainsKey(supplierCode))
                    {
                        // The code passes through HelperString.SqlSafe before it is placed in
                        // quotes, and the inner join limits matches to accounts that also have a
                        // PayableAccount row; the first column of the first row is taken as the
                        // Oid.
                        sql1 = "SELECT Account.Oid from Account inner join PayableAccount on PayableAccount.Oid = Account.Oid WHERE Account.Code = '" + HelperString.SqlSafe(supplierCode) + "'";
                        accountTable = cs.GetDataTableFromSql(sql1);
                        if (accountTable.Rows.Count == 0)
                        {
                            baseListBox1.DisplayProgressInListBox("Supplier code [" + supplierCode + "] not found in payable accounts.  Details not loaded");
                            continue;
                        }
                        hmapSupplierCodeToAccountOid.Add(supplierCode, HelperObject.ObjectToInt(accountTable.Rows[0][0]));
                    }
                }
                // The count covers distinct resolved suppliers only: rows for A, A, B and an
                // unknown C give "Found 2".
                baseListBox1.DisplayProgressInListBox("Found " + hmapSupplierCodeToAccountOid.Count + " Suppliers to load.  Loading each supplier");

                DataSet ds;
                LLErrorDisplayDialog dialog;
                foreach (KeyValuePair<string, int> kvp in hmapSupplierCodeToAccountOid)
                {
                    baseListBox1.DisplayProgressInListBox("Loading Supplier [" + kvp.Key + "]");
                    // The whole table goes to the service with each account Oid, and the flag is
                    // true unless "Do Not Delete" is checked.
                    ds = pService.LoadPayableContractForPayableAccount(kvp.Value, 
                        !switchEdit_DoNotDelete.Checked, table);
                    // The error dialog is modal, so the loop waits for it to close and then goes
                    // on to the next supplier.
                    if (LLErrorDR.DataSetContainsErrors(ds))
                    {
                        dialog = new LLErrorDisplayDialog();
                        dialog.Init(ds);
                        dialog.ShowDialog();
                    }
                }
                baseListBox1.DisplayProgressInListBox("Load Completed");
                running = false;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                baseListBox1.DisplayProgressInListBox(ex.Message);

                running = false;
            }

            // Returns false even after a successful load, so the form stays open with its log.
            return false;
        }

        public override bool HandleCancel()
        {
            try
            {
                // Closing is refused while an import is running, with the reason in both the
                // status strip and the log.
                if (running)
                    throw new Exception("Currently posting.  Cancel not permitted");

                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                baseListBox1.DisplayProgressInListBox(ex.Message);
            }
            return false;
        }

        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (running)
                    throw new Exception("Currently posting.  DELETE ALL Not permitted");

                // Button2 (Cancel) is the default, so pressing Enter does not confirm the
                // deletion.
                if (MessageBox.Show("This will delete ALL Payable Contracts", "WARNING",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();

                    // One call removes contracts for every payable account, whatever file is
                    // loaded.
                    pService.DeleteAllPayableContractForAllPayableAccounts();

                    string msg = "All contracts deleted";
                    StatusStripText = msg;
                    baseListBox1.DisplayProgressInListBox(msg);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                baseListBox1.DisplayProgressInListBox(ex.Message);
            }
        }
    }
}
