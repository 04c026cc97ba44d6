/*
 * Imports general ledger accounts from a CSV file, and only administrators may open the form.
 * HandleAccept checks the path and .csv extension, loads the file into a DataTable, then runs
 * CheckTableIsValid, which requires four columns and looks up each row's tax code and account
 * type. Any error lines are shown in a dialog and stop the import before anything is posted.
 * PostTransactions then creates an account for each Code whose lookup returns null, reporting
 * progress in the list box. The running and alreadyPosted flags, shared with HandleCancel, block
 * re-entry, a second import after success, and cancelling mid-post.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Data;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using Veldazo;
using Veldazo.Report;

using Veldazo.ClientServices;


namespace Veldazo
{
    /// <summary>
    /// Summary description for GeneralLedgerAccountImportForm 
    /// </summary>
    public class GeneralLedgerAccountImportForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label_Help;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label3;
		/// <summary>
		/// True from the start of validation until HandleAccept finishes or fails; HandleCancel
		/// refuses to close while it is set.
		/// </summary>
		private bool running;
		/// <summary>
		/// Set only after a successful post and never cleared, so each form instance completes at
		/// most one import.
		/// </summary>
		private bool alreadyPosted;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerAccountImportForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label_Help = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(750, 395);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(650, 395);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 119);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 264);
            this.baseListBox1.TabIndex = 5;
            // 
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(453, 10);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 92);
            this.label_Help.TabIndex = 4;
            this.label_Help.Text = resources.GetString("label_Help.Text");
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 30);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 3;
            this.pathFilenameEdit1.Value = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // GeneralLedgerAccountImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 442);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Name = "GeneralLedgerAccountImportForm";
            this.Text = "General Ledger Account Import";
            this.Load += new System.EventHandler(this.GeneralLedgerAccountImportForm_Load);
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
		
		/// <summary>
		/// Construct without parameters for use by the designer
		/// </summary>
		public GeneralLedgerAccountImportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			if(!DesignMode) 
			{
				// Thrown from the constructor, so the form cannot be created at all for a
				// non-admin user.
				if (ClientApplicationManager.Instance.IsUserAdmin == false)
					throw new Exception("Only administrators are permitted to import account codes");
			}
		}
		
		/// <summary>
		/// When the form is displayed set the positions of the Cancel and Accept buttons
		/// </summary>
		void GeneralLedgerAccountImportForm_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}


		public override bool HandleAccept()
		{
			try
			{
				if(running)
					throw new Exception("Already running import");
                
				if (alreadyPosted)
					throw new Exception("Already posted.  You must exit before adding more codes");

				// Set only after both guard checks pass, and reset on success and in the catch, so
				// a failed import can be retried.
				running = true;

				// Validate input
				string importFileFullPath = this.pathFilenameEdit1.Text;
				if(string.IsNullOrEmpty(importFileFullPath))
				{
					pathFilenameEdit1.Focus();
					throw new Exception("A valid import path and filename must be entered");
				}
				
				//	Check file has an extension
				FileInfo fileInfo = new FileInfo(importFileFullPath);
				if(string.IsNullOrEmpty(fileInfo.Extension))
				{
					pathFilenameEdit1.Focus();
					throw new Exception("Filename with an extension must be entered (.csv)");
				}
				
				// The extension is upper-cased before comparing and includes its leading dot, so
				// .csv, .CSV and .Csv all pass.
				if(fileInfo.Extension.ToUpper() != ".CSV")
				{
					throw new Exception("Only Comma separated value files (.csv) are supported");
				}

                //
                // Import account data
                //
                System.Data.DataTable table = null;
                // CheckTableIsValid and PostTransactions read columns by name from this table, so
                // the file must supply Code, Description, AccountType and TaxCode.
                table = HelperImport.LoadTableFromCSV(importFileFullPath, "table");

                // Check if data is valid
                DataSet errorDataSet = CheckTableIsValid(table);
                // A missing column throws straight out of CheckTableIsValid. Bad row values are
                // all collected first and shown together, and then nothing is posted.
                if (LLErrorDR.DataSetContainsErrors(errorDataSet))
                {
                    LLErrorDisplayDialog dlg = new LLErrorDisplayDialog();
                    dlg.Init(errorDataSet);
                    dlg.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

				//	Post transactions
				PostTransactions(table);
				
				// Reached only when PostTransactions threw nothing.
				baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");
				
				running = false;
				alreadyPosted = true;
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
				this.baseListBox1.DisplayProgressInListBox(ex.Message);
				running = false;
			}

			// Always false, whether the import succeeded or failed.
			return false;
		}
		
		void PostTransactions(System.Data.DataTable table)
		{
			GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet userDataSet = commonService.GetUserDataSet(false, ClientApplicationManager.Instance.UserOid);
			
			UserDR userDR = new UserDR(userDataSet);
            
			//	Create each account entry
			foreach(System.Data.DataRow dr in table.Rows)
			{
				string LLAccountCode = HelperObject.ObjectToString(dr["Code"]);
				// Check account code does not already exist
				
				DataSet accountDataSet = glService.GetGeneralLedgerAccountDataSet(LLAccountCode);
				// A non-null data set means the code already exists, so that row is skipped
				// silently and rerunning a file only adds new codes.
				if(accountDataSet == null)
				{
					//	Create the account for real
					string description = HelperObject.ObjectToString(dr["Description"]);

					//	Create accountant code by deleting spaces, &, . and ,
					string accountantCode = description;
					
					// Example: "Bank & Cash, Main." loses its spaces, then "&", ".", and "," to
					// give "BankCashMain". It is cut to 7 characters, "BankCas", then upper-cased
					// to "BANKCAS". Descriptions of 7 or fewer remaining characters are kept
					// whole.
					accountantCode = accountantCode.Replace(" ", "");
					accountantCode = accountantCode.Replace("&", "");
					accountantCode = accountantCode.Replace(".", "");
					accountantCode = accountantCode.Replace(",", "");
					
					if(accountantCode.Length > 7)
						accountantCode = accountantCode.Substring(0, 7);
					
					accountantCode = accountantCode.ToUpper();


					// Single quotes are doubled so the code fits inside the SQL string literal.
					// With no matching row taxOid stays 0, although CheckTableIsValid has already
					// rejected such rows.
					DataTable xxx = commonService.GetDataTableFromSql("Select * from V7Tax where Code = '" + HelperObject.ObjectToString(dr["TaxCode"]).Replace("'", "''") + "'");
					int taxOid = 0;
					if(xxx.Rows.Count > 0)
					{
						TaxDR taxDR = new TaxDR(xxx.Rows[0]);
						taxOid = taxDR.Oid;
					}
					
					
					string AccountType = HelperObject.ObjectToString(dr["AccountType"]);
					int AccountTypeOid = 0;
					// Same lookup pattern as the tax code; AccountTypeOid stays 0 when no type
					// matches.
					DataTable accountType = commonService.GetDataTableFromSql("Select * from GeneralLedgerAccountType where Code = '" + AccountType.Replace("'", "''") + "'");
					if(accountType.Rows.Count > 0)
					{
						GeneralLedgerAccountTypeDR accountTypeDR = new GeneralLedgerAccountTypeDR(accountType.Rows[0]);
						AccountTypeOid = accountTypeDR.Oid;
					}
					
					baseListBox1.DisplayProgressInListBox("Creating GL Account " + LLAccountCode + " Description " + description);
						
					// Each new account gets its own data set and save call before the next row is
					// read, so a throw part-way through leaves the earlier save calls already
					// made.
					accountDataSet = GeneralLedgerAccountDR.ConstructDataSet();
					GeneralLedgerAccountDR accountDR = new GeneralLedgerAccountDR(accountDataSet);
					accountDR.Active = true;
					accountDR.Code = LLAccountCode;
					accountDR.Description = description;
					accountDR.AccountantCode = accountantCode;
					accountDR.GeneralLedgerAccountType = AccountTypeOid;
					accountDR.Tax = taxOid;
					
					glService.SetGeneralLedgerAccountDataSet(accountDataSet);
				}
			}
		}
		
				
		/// <summary>
		/// Missing columns throw at once. Row problems are instead added as error lines to the
		/// returned data set, which HandleAccept inspects.
		/// </summary>
		DataSet CheckTableIsValid(System.Data.DataTable table)
		{
			//	Make sure columns are valid
			if(!table.Columns.Contains("AccountType"))
				throw new Exception("Table must contain a 'AccountType' column ");
			
			if(!table.Columns.Contains("Code"))
				throw new Exception("Table must contain a 'Code' column ");
			
			if(!table.Columns.Contains("Description"))
				throw new Exception("Table must contain a 'Description' column ");
			
			if(!table.Columns.Contains("TaxCode"))
				throw new Exception("Table must contain a 'TaxCode' column ");
				
			DataSet errorDataSet = LLErrorDR.ConstructDataSet();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			
			
			baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int lineNumber = 1;

			foreach(System.Data.DataRow dr in table.Rows)
			{
				lineNumber ++;

				//	Validate Tax code
				string taxCode = HelperObject.ObjectToString(dr["TaxCode"]);
				// Each check adds its own error line, so a row with both codes invalid produces
				// two lines.
				DataTable xxx = commonService.GetDataTableFromSql("Select * from V7Tax where Code = '" + taxCode.Replace("'", "''") + "'");
				if(xxx.Rows.Count == 0)
				{
					LLErrorDR.AddErrorLine(errorDataSet, "Line " + lineNumber + " Tax Code [" + taxCode + "] is invalid");
				}
				
				
				//	Validate Account Type
				string AccountType = HelperObject.ObjectToString(dr["AccountType"]);
				DataTable accountType = commonService.GetDataTableFromSql("Select Oid from GeneralLedgerAccountType where Code = '" + AccountType.Replace("'", "''") + "'");
				if(accountType.Rows.Count == 0)
				{
					LLErrorDR.AddErrorLine(errorDataSet, "Line " + lineNumber + " Account Type Code [" + AccountType + "] is invalid");
				}
			}

            return errorDataSet;
		}
		
		public override bool HandleCancel()
		{
			try
			{
				// Cancel is refused while an import is running; otherwise it returns true.
				if(running)
					throw new Exception("Currently posting.  Cancel not permitted");

				return true;
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
				this.baseListBox1.DisplayProgressInListBox(ex.Message);
			}

			return false;
		}
	}
}
