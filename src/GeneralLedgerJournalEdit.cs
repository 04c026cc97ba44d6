/*
 * Builds a general ledger journal in an in-memory DataSet and saves it through the ledger service.
 * Lines enter the shared journalDS line table three ways: the quick-add group, a CSV import, and a
 * head office allocation. The allocation spreads a total over branches in proportion to their
 * month actuals and adds a balancing line for the head office branch. A caller may supply the
 * DataSet with SetTheInitialJournalDS before Load; otherwise Load creates an empty one, binds both
 * grids and shows the total. Accept copies the header fields in, saves, optionally reverses, and
 * previews the journal report.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo {
	/// <summary>
	/// Summary description for General Ledger Journal Edit.
	/// </summary>
	public class GeneralLedgerJournalEdit : BaseEditForm {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbpgJournalDetails;
		private System.Windows.Forms.TabPage tbpgImport;

		private System.Windows.Forms.Label lblJournalDate;
		private DateEdit dtedtJournalDate;
		private MustEnterNameEdit edtDescription;
		private System.Windows.Forms.Label lblDescription;

		private System.Windows.Forms.GroupBox grpLineAdd;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.Label lblBranch;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.Label lblCurrency;
		private DepartmentLookUp lkupDepartment;
		private BranchLookUp lkupBranch;
		private CompanyLookUp lkupCompany;
		private CurrencyLookUp lkupCurrency;
		private System.Windows.Forms.Label lblGLAccount;
		private GeneralLedgerAccountLookUp lkupGLAccount;
		private System.Windows.Forms.Label lblAddDescription;
		private System.Windows.Forms.Label lblAddReference;
		private UpperCaseEdit addDescription;
		private UpperCaseEdit addReference;
		private System.Windows.Forms.Label lblAmount;
		private MoneyEdit edtAmount;
		private Button btnAddToJournal;
		private System.Windows.Forms.Label lblCode;
		private MustEnterUpperCaseEdit edtCode;

		#region CSV Vars
		private System.Windows.Forms.Label lblPathFilename;
		private PathFilenameEdit edtPathAndFilename;
		private Button btnAddJournalCSV;
		#endregion

		#region Head Office Vars
		private System.Windows.Forms.TabPage tbpgHeadOfficeAlloc;
		private DataGridViewBase grdBranch;
		private DataGridViewBase grdJournalLines;
		private System.Windows.Forms.Label lblMonthEnd;
		private DateMonthEndEdit dtedtMonthEnd;
		private System.Windows.Forms.Label lblAccountForAlloc;
		private GeneralLedgerAccountLookUp lkupAccountForAlloc;
		private Button btnLoadAndDisplay;
		private System.Windows.Forms.Label lblTotalToPost;
		private Button btnLoadAllocTotals;
		private Button btnAddLineDetails;
		private Button btnDeleteLine;
		private System.Windows.Forms.DataGridViewTextBoxColumn brCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn brDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn brAllocation;
		private System.Windows.Forms.DataGridViewTextBoxColumn brToPost;
		private MoneyEdit mnedtTotalToPost;
		private System.Windows.Forms.Label lblHeadOffice;
		private BranchLookUp lkupHeadOffice;
		private System.Windows.Forms.Label lblAccountToPost;
		private GeneralLedgerAccountLookUp lkupAccountToPost;
		private System.Windows.Forms.Label label1;
		private MoneyEdit moneyEdit_Total;
		private System.Windows.Forms.DataGridViewTextBoxColumn Account;
		private System.Windows.Forms.DataGridViewTextBoxColumn Company;
		private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
		private System.Windows.Forms.DataGridViewTextBoxColumn Department;
		private System.Windows.Forms.DataGridViewTextBoxColumn Currency;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reference;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
		private System.Windows.Forms.DataGridViewTextBoxColumn LCUAmount;
		private System.Windows.Forms.Label label_Help;
		private SwitchEdit switchEdit_Reverse;
		#endregion

		/// <summary>
		/// The journal being edited: header data plus the "GeneralLedgerJournalLine" table. Every
		/// add, delete and total in this form reads or writes that table, and HandleAccept replaces
		/// it with the DataSet the save returns.
		/// </summary>
		DataSet journalDS;
		/// <summary>
		/// Every branch's Oid, Code and Description, plus the Allocation and ToPost columns added
		/// in BindGrids; the allocation tab's three buttons share this table.
		/// </summary>
		DataSet branchSet;

		/// <summary>
		/// Assigned in Load; HandleAccept saves through this field, so Accept depends on Load
		/// having run.
		/// </summary>
		GeneralLedgerService gService;
		CommonService cService;
		/// <summary>
		/// Supplies the default company, branch, department and currency used by
		/// defaultLineDetails.
		/// </summary>
		DatabaseManagerDR databaseManagerDR;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The grid column Names set here ("Account", "brCode" and so on) are the keys BindGrids
		/// uses to attach data properties, so a rename here must be matched there.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerJournalEdit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbpgJournalDetails = new System.Windows.Forms.TabPage();
			this.lblCode = new System.Windows.Forms.Label();
			this.edtCode = new Veldazo.MustEnterUpperCaseEdit();
			this.grpLineAdd = new System.Windows.Forms.GroupBox();
			this.btnAddToJournal = new Veldazo.Button();
			this.lblAddDescription = new System.Windows.Forms.Label();
			this.lblAddReference = new System.Windows.Forms.Label();
			this.addDescription = new Veldazo.UpperCaseEdit();
			this.addReference = new Veldazo.UpperCaseEdit();
			this.lblAmount = new System.Windows.Forms.Label();
			this.edtAmount = new Veldazo.MoneyEdit();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.lblBranch = new System.Windows.Forms.Label();
			this.lblCompany = new System.Windows.Forms.Label();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lkupDepartment = new Veldazo.DepartmentLookUp();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.lkupCompany = new Veldazo.CompanyLookUp();
			this.lkupCurrency = new Veldazo.CurrencyLookUp();
			this.lblGLAccount = new System.Windows.Forms.Label();
			this.lkupGLAccount = new Veldazo.GeneralLedgerAccountLookUp();
			this.lblDescription = new System.Windows.Forms.Label();
			this.edtDescription = new Veldazo.MustEnterNameEdit();
			this.lblJournalDate = new System.Windows.Forms.Label();
			this.dtedtJournalDate = new Veldazo.DateEdit();
			this.tbpgImport = new System.Windows.Forms.TabPage();
			this.label_Help = new System.Windows.Forms.Label();
			this.btnAddJournalCSV = new Veldazo.Button();
			this.lblPathFilename = new System.Windows.Forms.Label();
			this.edtPathAndFilename = new Veldazo.PathFilenameEdit();
			this.tbpgHeadOfficeAlloc = new System.Windows.Forms.TabPage();
			this.lblHeadOffice = new System.Windows.Forms.Label();
			this.lkupHeadOffice = new Veldazo.BranchLookUp();
			this.lblAccountToPost = new System.Windows.Forms.Label();
			this.lkupAccountToPost = new Veldazo.GeneralLedgerAccountLookUp();
			this.mnedtTotalToPost = new Veldazo.MoneyEdit();
			this.btnAddLineDetails = new Veldazo.Button();
			this.btnLoadAndDisplay = new Veldazo.Button();
			this.lblTotalToPost = new System.Windows.Forms.Label();
			this.btnLoadAllocTotals = new Veldazo.Button();
			this.lblMonthEnd = new System.Windows.Forms.Label();
			this.dtedtMonthEnd = new Veldazo.DateMonthEndEdit();
			this.lblAccountForAlloc = new System.Windows.Forms.Label();
			this.lkupAccountForAlloc = new Veldazo.GeneralLedgerAccountLookUp();
			this.grdBranch = new Veldazo.DataGridViewBase();
			this.brCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.brDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.brAllocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.brToPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grdJournalLines = new Veldazo.DataGridViewBase();
			this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Department = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LCUAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnDeleteLine = new Veldazo.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.moneyEdit_Total = new Veldazo.MoneyEdit();
			this.switchEdit_Reverse = new Veldazo.SwitchEdit();
			this.tabControl1.SuspendLayout();
			this.tbpgJournalDetails.SuspendLayout();
			this.grpLineAdd.SuspendLayout();
			this.tbpgImport.SuspendLayout();
			this.tbpgHeadOfficeAlloc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdBranch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdJournalLines)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(709, 532);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(583, 532);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tbpgJournalDetails);
			this.tabControl1.Controls.Add(this.tbpgImport);
			this.tabControl1.Controls.Add(this.tbpgHeadOfficeAlloc);
			this.tabControl1.Location = new System.Drawing.Point(0, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(809, 317);
			this.tabControl1.TabIndex = 103;
			// 
			// tbpgJournalDetails
			// 
			this.tbpgJournalDetails.Controls.Add(this.switchEdit_Reverse);
			this.tbpgJournalDetails.Controls.Add(this.lblCode);
			this.tbpgJournalDetails.Controls.Add(this.edtCode);
			this.tbpgJournalDetails.Controls.Add(this.grpLineAdd);
			this.tbpgJournalDetails.Controls.Add(this.lblDescription);
			this.tbpgJournalDetails.Controls.Add(this.edtDescription);
			this.tbpgJournalDetails.Controls.Add(this.lblJournalDate);
			this.tbpgJournalDetails.Controls.Add(this.dtedtJournalDate);
			this.tbpgJournalDetails.Location = new System.Drawing.Point(4, 22);
			this.tbpgJournalDetails.Name = "tbpgJournalDetails";
			this.tbpgJournalDetails.Padding = new System.Windows.Forms.Padding(3);
			this.tbpgJournalDetails.Size = new System.Drawing.Size(801, 291);
			this.tbpgJournalDetails.TabIndex = 0;
			this.tbpgJournalDetails.Text = "Journal Details";
			this.tbpgJournalDetails.UseVisualStyleBackColor = true;
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(127, 6);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(100, 20);
			this.lblCode.TabIndex = 12;
			this.lblCode.Text = "Reference";
			this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtCode
			// 
			this.edtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtCode.Location = new System.Drawing.Point(127, 25);
			this.edtCode.Name = "edtCode";
			this.edtCode.Size = new System.Drawing.Size(100, 20);
			this.edtCode.TabIndex = 2;
			// 
			// grpLineAdd
			// 
			this.grpLineAdd.Controls.Add(this.btnAddToJournal);
			this.grpLineAdd.Controls.Add(this.lblAddDescription);
			this.grpLineAdd.Controls.Add(this.lblAddReference);
			this.grpLineAdd.Controls.Add(this.addDescription);
			this.grpLineAdd.Controls.Add(this.addReference);
			this.grpLineAdd.Controls.Add(this.lblAmount);
			this.grpLineAdd.Controls.Add(this.edtAmount);
			this.grpLineAdd.Controls.Add(this.lblDepartment);
			this.grpLineAdd.Controls.Add(this.lblBranch);
			this.grpLineAdd.Controls.Add(this.lblCompany);
			this.grpLineAdd.Controls.Add(this.lblCurrency);
			this.grpLineAdd.Controls.Add(this.lkupDepartment);
			this.grpLineAdd.Controls.Add(this.lkupBranch);
			this.grpLineAdd.Controls.Add(this.lkupCompany);
			this.grpLineAdd.Controls.Add(this.lkupCurrency);
			this.grpLineAdd.Controls.Add(this.lblGLAccount);
			this.grpLineAdd.Controls.Add(this.lkupGLAccount);
			this.grpLineAdd.Location = new System.Drawing.Point(11, 84);
			this.grpLineAdd.Name = "grpLineAdd";
			this.grpLineAdd.Size = new System.Drawing.Size(769, 191);
			this.grpLineAdd.TabIndex = 5;
			this.grpLineAdd.TabStop = false;
			this.grpLineAdd.Text = "Quick Line Add";
			// 
			// btnAddToJournal
			// 
			this.btnAddToJournal.Location = new System.Drawing.Point(5, 148);
			this.btnAddToJournal.Name = "btnAddToJournal";
			this.btnAddToJournal.Size = new System.Drawing.Size(338, 23);
			this.btnAddToJournal.TabIndex = 14;
			this.btnAddToJournal.Text = "&Add To Journal";
			this.btnAddToJournal.UseVisualStyleBackColor = true;
			this.btnAddToJournal.Click += new System.EventHandler(this.btnAddToJournal_Click);
			// 
			// lblAddDescription
			// 
			this.lblAddDescription.Location = new System.Drawing.Point(175, 96);
			this.lblAddDescription.Name = "lblAddDescription";
			this.lblAddDescription.Size = new System.Drawing.Size(165, 20);
			this.lblAddDescription.TabIndex = 25;
			this.lblAddDescription.Text = "Additional Description";
			this.lblAddDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblAddReference
			// 
			this.lblAddReference.Location = new System.Drawing.Point(4, 96);
			this.lblAddReference.Name = "lblAddReference";
			this.lblAddReference.Size = new System.Drawing.Size(165, 20);
			this.lblAddReference.TabIndex = 24;
			this.lblAddReference.Text = "Additional Reference";
			this.lblAddReference.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// addDescription
			// 
			this.addDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.addDescription.Location = new System.Drawing.Point(175, 116);
			this.addDescription.Name = "addDescription";
			this.addDescription.Size = new System.Drawing.Size(165, 20);
			this.addDescription.TabIndex = 9;
			// 
			// addReference
			// 
			this.addReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.addReference.Location = new System.Drawing.Point(4, 116);
			this.addReference.Name = "addReference";
			this.addReference.Size = new System.Drawing.Size(165, 20);
			this.addReference.TabIndex = 8;
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(4, 56);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(138, 20);
			this.lblAmount.TabIndex = 21;
			this.lblAmount.Text = "Amount";
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtAmount
			// 
			this.edtAmount.Location = new System.Drawing.Point(4, 76);
			this.edtAmount.Name = "edtAmount";
			this.edtAmount.Size = new System.Drawing.Size(138, 20);
			this.edtAmount.TabIndex = 7;
			// 
			// lblDepartment
			// 
			this.lblDepartment.Location = new System.Drawing.Point(375, 136);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(355, 20);
			this.lblDepartment.TabIndex = 19;
			this.lblDepartment.Text = "Department";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblBranch
			// 
			this.lblBranch.Location = new System.Drawing.Point(375, 96);
			this.lblBranch.Name = "lblBranch";
			this.lblBranch.Size = new System.Drawing.Size(355, 20);
			this.lblBranch.TabIndex = 18;
			this.lblBranch.Text = "Branch";
			this.lblBranch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblCompany
			// 
			this.lblCompany.Location = new System.Drawing.Point(375, 56);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(355, 20);
			this.lblCompany.TabIndex = 17;
			this.lblCompany.Text = "Company";
			this.lblCompany.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblCurrency
			// 
			this.lblCurrency.Location = new System.Drawing.Point(375, 16);
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size(355, 20);
			this.lblCurrency.TabIndex = 16;
			this.lblCurrency.Text = "Currency";
			this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupDepartment
			// 
			this.lkupDepartment.IntValue = 0;
			this.lkupDepartment.Location = new System.Drawing.Point(375, 156);
			this.lkupDepartment.Name = "lkupDepartment";
			this.lkupDepartment.ReadOnly = false;
			this.lkupDepartment.Size = new System.Drawing.Size(355, 20);
			this.lkupDepartment.TabIndex = 13;
			this.lkupDepartment.Value = 0;
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(375, 116);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(355, 20);
			this.lkupBranch.TabIndex = 12;
			this.lkupBranch.Value = 0;
			// 
			// lkupCompany
			// 
			this.lkupCompany.IntValue = 0;
			this.lkupCompany.Location = new System.Drawing.Point(375, 76);
			this.lkupCompany.Name = "lkupCompany";
			this.lkupCompany.ReadOnly = false;
			this.lkupCompany.Size = new System.Drawing.Size(355, 20);
			this.lkupCompany.TabIndex = 11;
			this.lkupCompany.Value = 0;
			// 
			// lkupCurrency
			// 
			this.lkupCurrency.IntValue = 0;
			this.lkupCurrency.Location = new System.Drawing.Point(375, 36);
			this.lkupCurrency.Name = "lkupCurrency";
			this.lkupCurrency.ReadOnly = false;
			this.lkupCurrency.Size = new System.Drawing.Size(355, 20);
			this.lkupCurrency.TabIndex = 10;
			this.lkupCurrency.Value = 0;
			// 
			// lblGLAccount
			// 
			this.lblGLAccount.Location = new System.Drawing.Point(4, 16);
			this.lblGLAccount.Name = "lblGLAccount";
			this.lblGLAccount.Size = new System.Drawing.Size(355, 20);
			this.lblGLAccount.TabIndex = 11;
			this.lblGLAccount.Text = "GLAccount";
			this.lblGLAccount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupGLAccount
			// 
			this.lkupGLAccount.IntValue = 0;
			this.lkupGLAccount.Location = new System.Drawing.Point(4, 36);
			this.lkupGLAccount.Name = "lkupGLAccount";
			this.lkupGLAccount.ReadOnly = false;
			this.lkupGLAccount.Size = new System.Drawing.Size(355, 20);
			this.lkupGLAccount.TabIndex = 6;
			this.lkupGLAccount.Value = 0;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(239, 6);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(527, 20);
			this.lblDescription.TabIndex = 9;
			this.lblDescription.Text = "Description";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtDescription
			// 
			this.edtDescription.Location = new System.Drawing.Point(239, 25);
			this.edtDescription.Name = "edtDescription";
			this.edtDescription.Size = new System.Drawing.Size(527, 20);
			this.edtDescription.TabIndex = 3;
			// 
			// lblJournalDate
			// 
			this.lblJournalDate.Location = new System.Drawing.Point(8, 6);
			this.lblJournalDate.Name = "lblJournalDate";
			this.lblJournalDate.Size = new System.Drawing.Size(100, 20);
			this.lblJournalDate.TabIndex = 5;
			this.lblJournalDate.Text = "Journal Date";
			this.lblJournalDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtedtJournalDate
			// 
			this.dtedtJournalDate.BackColor = System.Drawing.Color.White;
			this.dtedtJournalDate.Location = new System.Drawing.Point(8, 25);
			this.dtedtJournalDate.Name = "dtedtJournalDate";
			this.dtedtJournalDate.Size = new System.Drawing.Size(100, 20);
			this.dtedtJournalDate.TabIndex = 1;
			// 
			// tbpgImport
			// 
			this.tbpgImport.Controls.Add(this.label_Help);
			this.tbpgImport.Controls.Add(this.btnAddJournalCSV);
			this.tbpgImport.Controls.Add(this.lblPathFilename);
			this.tbpgImport.Controls.Add(this.edtPathAndFilename);
			this.tbpgImport.Location = new System.Drawing.Point(4, 22);
			this.tbpgImport.Name = "tbpgImport";
			this.tbpgImport.Padding = new System.Windows.Forms.Padding(3);
			this.tbpgImport.Size = new System.Drawing.Size(801, 291);
			this.tbpgImport.TabIndex = 1;
			this.tbpgImport.Text = "File Import";
			this.tbpgImport.UseVisualStyleBackColor = true;
			// 
			// label_Help
			// 
			this.label_Help.BackColor = System.Drawing.SystemColors.Info;
			this.label_Help.Location = new System.Drawing.Point(3, 3);
			this.label_Help.Name = "label_Help";
			this.label_Help.Size = new System.Drawing.Size(568, 139);
			this.label_Help.TabIndex = 109;
			this.label_Help.Text = resources.GetString("label_Help.Text");
			this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAddJournalCSV
			// 
			this.btnAddJournalCSV.Location = new System.Drawing.Point(3, 191);
			this.btnAddJournalCSV.Name = "btnAddJournalCSV";
			this.btnAddJournalCSV.Size = new System.Drawing.Size(568, 23);
			this.btnAddJournalCSV.TabIndex = 27;
			this.btnAddJournalCSV.Text = "Add To Journal";
			this.btnAddJournalCSV.UseVisualStyleBackColor = true;
			this.btnAddJournalCSV.Click += new System.EventHandler(this.btnAddJournalCSV_Click);
			// 
			// lblPathFilename
			// 
			this.lblPathFilename.Location = new System.Drawing.Point(3, 151);
			this.lblPathFilename.Name = "lblPathFilename";
			this.lblPathFilename.Size = new System.Drawing.Size(568, 20);
			this.lblPathFilename.TabIndex = 6;
			this.lblPathFilename.Text = "Path and Filename (.csv)";
			// 
			// edtPathAndFilename
			// 
			this.edtPathAndFilename.CheckFileExists = true;
			this.edtPathAndFilename.FileFilter = "";
			this.edtPathAndFilename.InitialDirectory = "";
			this.edtPathAndFilename.Location = new System.Drawing.Point(3, 171);
			this.edtPathAndFilename.Name = "edtPathAndFilename";
			this.edtPathAndFilename.ReadOnly = false;
			this.edtPathAndFilename.Size = new System.Drawing.Size(568, 20);
			this.edtPathAndFilename.TabIndex = 0;
			this.edtPathAndFilename.Value = "";
			// 
			// tbpgHeadOfficeAlloc
			// 
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lblHeadOffice);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lkupHeadOffice);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lblAccountToPost);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lkupAccountToPost);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.mnedtTotalToPost);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.btnAddLineDetails);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.btnLoadAndDisplay);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lblTotalToPost);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.btnLoadAllocTotals);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lblMonthEnd);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.dtedtMonthEnd);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lblAccountForAlloc);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.lkupAccountForAlloc);
			this.tbpgHeadOfficeAlloc.Controls.Add(this.grdBranch);
			this.tbpgHeadOfficeAlloc.Location = new System.Drawing.Point(4, 22);
			this.tbpgHeadOfficeAlloc.Name = "tbpgHeadOfficeAlloc";
			this.tbpgHeadOfficeAlloc.Padding = new System.Windows.Forms.Padding(3);
			this.tbpgHeadOfficeAlloc.Size = new System.Drawing.Size(801, 291);
			this.tbpgHeadOfficeAlloc.TabIndex = 2;
			this.tbpgHeadOfficeAlloc.Text = "Head Office Allocation";
			this.tbpgHeadOfficeAlloc.UseVisualStyleBackColor = true;
			// 
			// lblHeadOffice
			// 
			this.lblHeadOffice.AutoSize = true;
			this.lblHeadOffice.Location = new System.Drawing.Point(454, 185);
			this.lblHeadOffice.Name = "lblHeadOffice";
			this.lblHeadOffice.Size = new System.Drawing.Size(101, 13);
			this.lblHeadOffice.TabIndex = 123;
			this.lblHeadOffice.Text = "Head Office Branch";
			// 
			// lkupHeadOffice
			// 
			this.lkupHeadOffice.IntValue = 0;
			this.lkupHeadOffice.Location = new System.Drawing.Point(457, 201);
			this.lkupHeadOffice.Name = "lkupHeadOffice";
			this.lkupHeadOffice.ReadOnly = false;
			this.lkupHeadOffice.Size = new System.Drawing.Size(265, 20);
			this.lkupHeadOffice.TabIndex = 21;
			this.lkupHeadOffice.Value = 0;
			// 
			// lblAccountToPost
			// 
			this.lblAccountToPost.AutoSize = true;
			this.lblAccountToPost.Location = new System.Drawing.Point(454, 146);
			this.lblAccountToPost.Name = "lblAccountToPost";
			this.lblAccountToPost.Size = new System.Drawing.Size(97, 13);
			this.lblAccountToPost.TabIndex = 121;
			this.lblAccountToPost.Text = "GLAccount to Post";
			// 
			// lkupAccountToPost
			// 
			this.lkupAccountToPost.IntValue = 0;
			this.lkupAccountToPost.Location = new System.Drawing.Point(457, 162);
			this.lkupAccountToPost.Name = "lkupAccountToPost";
			this.lkupAccountToPost.ReadOnly = false;
			this.lkupAccountToPost.Size = new System.Drawing.Size(265, 20);
			this.lkupAccountToPost.TabIndex = 20;
			this.lkupAccountToPost.Value = 0;
			// 
			// mnedtTotalToPost
			// 
			this.mnedtTotalToPost.Location = new System.Drawing.Point(457, 112);
			this.mnedtTotalToPost.Name = "mnedtTotalToPost";
			this.mnedtTotalToPost.Size = new System.Drawing.Size(100, 20);
			this.mnedtTotalToPost.TabIndex = 18;
			// 
			// btnAddLineDetails
			// 
			this.btnAddLineDetails.Location = new System.Drawing.Point(457, 236);
			this.btnAddLineDetails.Name = "btnAddLineDetails";
			this.btnAddLineDetails.Size = new System.Drawing.Size(338, 23);
			this.btnAddLineDetails.TabIndex = 22;
			this.btnAddLineDetails.Text = "Add Journal Line Details";
			this.btnAddLineDetails.UseVisualStyleBackColor = true;
			this.btnAddLineDetails.Click += new System.EventHandler(this.btnAddLineDetails_Click);
			// 
			// btnLoadAndDisplay
			// 
			this.btnLoadAndDisplay.Location = new System.Drawing.Point(568, 110);
			this.btnLoadAndDisplay.Name = "btnLoadAndDisplay";
			this.btnLoadAndDisplay.Size = new System.Drawing.Size(217, 23);
			this.btnLoadAndDisplay.TabIndex = 19;
			this.btnLoadAndDisplay.Text = "Load and Display To Post Details";
			this.btnLoadAndDisplay.UseVisualStyleBackColor = true;
			this.btnLoadAndDisplay.Click += new System.EventHandler(this.btnLoadAndDisplay_Click);
			// 
			// lblTotalToPost
			// 
			this.lblTotalToPost.AutoSize = true;
			this.lblTotalToPost.Location = new System.Drawing.Point(453, 95);
			this.lblTotalToPost.Name = "lblTotalToPost";
			this.lblTotalToPost.Size = new System.Drawing.Size(71, 13);
			this.lblTotalToPost.TabIndex = 116;
			this.lblTotalToPost.Text = "Total To Post";
			// 
			// btnLoadAllocTotals
			// 
			this.btnLoadAllocTotals.Location = new System.Drawing.Point(567, 58);
			this.btnLoadAllocTotals.Name = "btnLoadAllocTotals";
			this.btnLoadAllocTotals.Size = new System.Drawing.Size(218, 23);
			this.btnLoadAllocTotals.TabIndex = 17;
			this.btnLoadAllocTotals.Text = "Load Allocation Totals";
			this.btnLoadAllocTotals.UseVisualStyleBackColor = true;
			this.btnLoadAllocTotals.Click += new System.EventHandler(this.btnLoadAllocTotals_Click);
			// 
			// lblMonthEnd
			// 
			this.lblMonthEnd.AutoSize = true;
			this.lblMonthEnd.Location = new System.Drawing.Point(453, 45);
			this.lblMonthEnd.Name = "lblMonthEnd";
			this.lblMonthEnd.Size = new System.Drawing.Size(85, 13);
			this.lblMonthEnd.TabIndex = 109;
			this.lblMonthEnd.Text = "Month End Date";
			// 
			// dtedtMonthEnd
			// 
			this.dtedtMonthEnd.Location = new System.Drawing.Point(456, 61);
			this.dtedtMonthEnd.Name = "dtedtMonthEnd";
			this.dtedtMonthEnd.Size = new System.Drawing.Size(100, 20);
			this.dtedtMonthEnd.TabIndex = 16;
			// 
			// lblAccountForAlloc
			// 
			this.lblAccountForAlloc.AutoSize = true;
			this.lblAccountForAlloc.Location = new System.Drawing.Point(453, 6);
			this.lblAccountForAlloc.Name = "lblAccountForAlloc";
			this.lblAccountForAlloc.Size = new System.Drawing.Size(157, 13);
			this.lblAccountForAlloc.TabIndex = 107;
			this.lblAccountForAlloc.Text = "GLAccount to use for Allocation";
			// 
			// lkupAccountForAlloc
			// 
			this.lkupAccountForAlloc.IntValue = 0;
			this.lkupAccountForAlloc.Location = new System.Drawing.Point(456, 22);
			this.lkupAccountForAlloc.Name = "lkupAccountForAlloc";
			this.lkupAccountForAlloc.ReadOnly = false;
			this.lkupAccountForAlloc.Size = new System.Drawing.Size(338, 20);
			this.lkupAccountForAlloc.TabIndex = 15;
			this.lkupAccountForAlloc.Value = 0;
			// 
			// grdBranch
			// 
			this.grdBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdBranch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.brCode,
            this.brDescription,
            this.brAllocation,
            this.brToPost});
			this.grdBranch.Location = new System.Drawing.Point(6, 6);
			this.grdBranch.Name = "grdBranch";
			this.grdBranch.Size = new System.Drawing.Size(444, 267);
			this.grdBranch.TabIndex = 105;
			// 
			// brCode
			// 
			this.brCode.HeaderText = "Code";
			this.brCode.Name = "brCode";
			// 
			// brDescription
			// 
			this.brDescription.HeaderText = "Description";
			this.brDescription.Name = "brDescription";
			// 
			// brAllocation
			// 
			this.brAllocation.HeaderText = "Allocation";
			this.brAllocation.Name = "brAllocation";
			// 
			// brToPost
			// 
			this.brToPost.HeaderText = "To Post";
			this.brToPost.Name = "brToPost";
			// 
			// grdJournalLines
			// 
			this.grdJournalLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grdJournalLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdJournalLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Account,
            this.Company,
            this.Branch,
            this.Department,
            this.Currency,
            this.Reference,
            this.Description,
            this.Amount,
            this.LCUAmount});
			this.grdJournalLines.Location = new System.Drawing.Point(4, 325);
			this.grdJournalLines.Name = "grdJournalLines";
			this.grdJournalLines.Size = new System.Drawing.Size(802, 201);
			this.grdJournalLines.TabIndex = 104;
			// 
			// Account
			// 
			this.Account.HeaderText = "Account";
			this.Account.Name = "Account";
			// 
			// Company
			// 
			this.Company.FillWeight = 70F;
			this.Company.HeaderText = "Company";
			this.Company.Name = "Company";
			// 
			// Branch
			// 
			this.Branch.FillWeight = 70F;
			this.Branch.HeaderText = "Branch";
			this.Branch.Name = "Branch";
			// 
			// Department
			// 
			this.Department.FillWeight = 76F;
			this.Department.HeaderText = "Department";
			this.Department.Name = "Department";
			// 
			// Currency
			// 
			this.Currency.FillWeight = 70F;
			this.Currency.HeaderText = "Currency";
			this.Currency.Name = "Currency";
			// 
			// Reference
			// 
			this.Reference.FillWeight = 90F;
			this.Reference.HeaderText = "Reference";
			this.Reference.Name = "Reference";
			// 
			// Description
			// 
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Amount
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "n2";
			this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
			this.Amount.FillWeight = 90F;
			this.Amount.HeaderText = "Amount";
			this.Amount.Name = "Amount";
			// 
			// LCUAmount
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "n2";
			this.LCUAmount.DefaultCellStyle = dataGridViewCellStyle2;
			this.LCUAmount.FillWeight = 90F;
			this.LCUAmount.HeaderText = "LCU Amount";
			this.LCUAmount.Name = "LCUAmount";
			// 
			// btnDeleteLine
			// 
			this.btnDeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteLine.Location = new System.Drawing.Point(4, 531);
			this.btnDeleteLine.Name = "btnDeleteLine";
			this.btnDeleteLine.Size = new System.Drawing.Size(178, 23);
			this.btnDeleteLine.TabIndex = 105;
			this.btnDeleteLine.Text = "Delete Highlighted Line";
			this.btnDeleteLine.UseVisualStyleBackColor = true;
			this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(290, 532);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(165, 20);
			this.label1.TabIndex = 106;
			this.label1.Text = "Journal Total";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// moneyEdit_Total
			// 
			this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.moneyEdit_Total.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_Total.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_Total.Location = new System.Drawing.Point(462, 533);
			this.moneyEdit_Total.Name = "moneyEdit_Total";
			this.moneyEdit_Total.ReadOnly = true;
			this.moneyEdit_Total.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit_Total.TabIndex = 107;
			this.moneyEdit_Total.TabStop = false;
			// 
			// switchEdit_Reverse
			// 
			this.switchEdit_Reverse.AutoSize = true;
			this.switchEdit_Reverse.Location = new System.Drawing.Point(11, 56);
			this.switchEdit_Reverse.Name = "switchEdit_Reverse";
			this.switchEdit_Reverse.Size = new System.Drawing.Size(285, 17);
			this.switchEdit_Reverse.TabIndex = 4;
			this.switchEdit_Reverse.Text = "Reverse this journal (journal date must be a month end)";
			this.switchEdit_Reverse.UseVisualStyleBackColor = true;
			// 
			// GeneralLedgerJournalEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(811, 579);
			this.Controls.Add(this.moneyEdit_Total);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.grdJournalLines);
			this.Controls.Add(this.btnDeleteLine);
			this.Name = "GeneralLedgerJournalEdit";
			this.Text = "General Ledger Journal Edit";
			this.Load += new System.EventHandler(this.GeneralLedgerJournalEdit_Load);
			this.Controls.SetChildIndex(this.btnDeleteLine, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.grdJournalLines, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.moneyEdit_Total, 0);
			this.tabControl1.ResumeLayout(false);
			this.tbpgJournalDetails.ResumeLayout(false);
			this.tbpgJournalDetails.PerformLayout();
			this.grpLineAdd.ResumeLayout(false);
			this.grpLineAdd.PerformLayout();
			this.tbpgImport.ResumeLayout(false);
			this.tbpgHeadOfficeAlloc.ResumeLayout(false);
			this.tbpgHeadOfficeAlloc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdBranch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdJournalLines)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public GeneralLedgerJournalEdit() {
			InitializeComponent();

			// The service obtained here is local to the constructor; the gService field is
			// assigned separately in Load.
			if (!DesignMode) {
				GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR gManagerDR = gService.GetGeneralLedgerManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(gManagerDR.JournalSecurityRole);
			}
		}

		/// <summary>
		/// Takes effect on the grid only when called before Load, because Load keeps a non-null
		/// journalDS and binds the grid to it there.
		/// </summary>
		public void SetTheInitialJournalDS(DataSet dataset) {
			journalDS = dataset;

			GeneralLedgerJournalDR journalDR = new GeneralLedgerJournalDR(dataset);

			edtCode.Text          = journalDR.Code;
			edtDescription.Text   = journalDR.Description;
			dtedtJournalDate.Value = journalDR.JournalDate;
		}

		#region Handlers
		/// <summary>
		/// The order matters: services first, then a journal DataSet if none was supplied, then
		/// binding, then the total, which needs the bound line table.
		/// </summary>
		private void GeneralLedgerJournalEdit_Load(object sender, System.EventArgs e) {
			gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			databaseManagerDR = cService.GetDatabaseManagerDR();

			if (journalDS == null) {
				journalDS = GeneralLedgerJournalDR.ConstructDataSet();
			}
			grdJournalLines.SetDefaultsForADataGridView();
			grdBranch.SetDefaultsForADataGridView();
			
			BindGrids();

			recalculateAndDisplayTotals();
		}

		/// <summary>
		/// The line grid shows only the columns defined in the designer, and rows are added and
		/// removed through the buttons, not the grid.
		/// </summary>
		private void BindGrids() {
			grdJournalLines.AllowUserToAddRows = false;
			grdJournalLines.AllowUserToDeleteRows = false;
			grdJournalLines.AutoGenerateColumns = false;

			grdJournalLines.DataSource = journalDS.Tables["GeneralLedgerJournalLine"];

			// bind columns
			grdJournalLines.Columns["Account"].DataPropertyName = "GeneralLedgerAccountDescription";
			grdJournalLines.Columns["Company"].DataPropertyName = "CompanyCode";
			grdJournalLines.Columns["Branch"].DataPropertyName = "BranchCode";
			grdJournalLines.Columns["Department"].DataPropertyName = "DepartmentCode";
			grdJournalLines.Columns["Currency"].DataPropertyName = "CurrencyCode";
			grdJournalLines.Columns["Reference"].DataPropertyName = "Reference";
			grdJournalLines.Columns["Description"].DataPropertyName = "Description";
			grdJournalLines.Columns["Amount"].DataPropertyName = "Amount";
			grdJournalLines.Columns["LCUAmount"].DataPropertyName = "CurrencyAmount";

			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Allocation and ToPost start as DBNull for every branch until the allocation buttons
			// or the user fill them.
			branchSet = cService.GetDataSetFromSql("SELECT Oid, Code, Description FROM Branch");
			branchSet.Tables["Table"].Columns.Add("Allocation", typeof(decimal));
			branchSet.Tables["Table"].Columns.Add("ToPost", typeof(decimal));
			grdBranch.DataSource = branchSet.Tables["Table"];
			grdBranch.ReadOnly = false;

			// bind columns
			grdBranch.Columns["brCode"].DataPropertyName = "Code";
			// Code and Description stay read-only, while Allocation and ToPost remain editable so
			// figures can be typed or adjusted by hand.
			grdBranch.Columns["brCode"].ReadOnly = true;

			grdBranch.Columns["brDescription"].DataPropertyName = "Description";
			grdBranch.Columns["brDescription"].ReadOnly = true;

			grdBranch.Columns["brAllocation"].DataPropertyName = "Allocation";
			grdBranch.Columns["brToPost"].DataPropertyName = "ToPost";
		}

		/// <summary>
		/// Sums Amount, not the local-currency amount, over the line table. Rows marked Deleted are
		/// skipped because their values can no longer be read as current.
		/// </summary>
		private void recalculateAndDisplayTotals() {
			decimal valueToDisplay = new decimal(0);

			foreach (DataRow workingRow in journalDS.Tables["GeneralLedgerJournalLine"].Rows) {
				if (workingRow.RowState != DataRowState.Deleted) {
					GeneralLedgerJournalLineDR journalLineDR = new GeneralLedgerJournalLineDR(workingRow);
					valueToDisplay += journalLineDR.Amount;
				}
			}
			moneyEdit_Total.DecimalValue = valueToDisplay;
		}

		/// <summary>
		/// A zero Oid is treated as not entered and replaced by the database defaults; a non-zero
		/// value is kept. For example, Company 0 becomes DefaultCompany, while Branch 7 stays 7.
		/// </summary>
		private void defaultLineDetails(GeneralLedgerJournalLineDR journalLineDR) {
			if (journalLineDR.Company == 0) {
				journalLineDR.Company = databaseManagerDR.DefaultCompany;
			}
			if (journalLineDR.Branch == 0) {
				journalLineDR.Branch = databaseManagerDR.DefaultBranch;
			}
			if (journalLineDR.Department == 0) {
				journalLineDR.Department = databaseManagerDR.DefaultDepartment;
			}
			if (journalLineDR.Currency == 0) {
				journalLineDR.Currency = databaseManagerDR.DefaultCurrency;
			}
		}

		private void btnAddToJournal_Click(object sender, System.EventArgs e) {
			try {
				// Moving focus to the button makes the control being typed in lose focus before
				// its values are read.
				btnAddToJournal.Focus();

				if (journalDS.Tables["GeneralLedgerJournalLine"] != null) {
					GeneralLedgerJournalLineDR journalLineDR = new GeneralLedgerJournalLineDR(journalDS.Tables["GeneralLedgerJournalLine"].NewRow());

					journalLineDR.Amount            = edtAmount.DecimalValue;
					journalLineDR.Branch            = lkupBranch.IntValue;
					journalLineDR.Company           = lkupCompany.IntValue;
					journalLineDR.Currency          = lkupCurrency.IntValue;
					journalLineDR.Department        = lkupDepartment.IntValue;
					int generalLedgerAccountOid     = lkupGLAccount.IntValue;

					#region Check GLAccount and Default others if not entered
					// Only the account is mandatory; the thrown message lands in the status strip
					// via the catch below, and no row is added.
					if (generalLedgerAccountOid == 0) {
						throw new Exception("General Ledger Account must be entered");
					}
					defaultLineDetails(journalLineDR);
					#endregion

					#region Set the codes for reference only
					// The code columns are display-only copies for the grid; they are looked up
					// after defaulting so a defaulted Oid still gets its code.
					DataSet ds =  cService.GetCurrencyDataSet(journalLineDR.Currency);
					CurrencyDR currencyDR = new CurrencyDR(ds);
					journalLineDR.Row["CurrencyCode"] = currencyDR.Code;

					ds = cService.GetCompanyDataSet(false, journalLineDR.Company);
					CompanyDR companyDR = new CompanyDR(ds);
					journalLineDR.Row["CompanyCode"] = companyDR.Code;

					ds = cService.GetBranchDataSet(false, journalLineDR.Branch);
					BranchDR branchDR = new BranchDR(ds);
					journalLineDR.Row["BranchCode"] = branchDR.Code;

					ds = cService.GetDepartmentDataSet(journalLineDR.Department);
					DepartmentDR departmentDR = new DepartmentDR(ds);
					journalLineDR.Row["departmentCode"] = departmentDR.Code;
					#endregion

					journalLineDR.CurrencyAmount          = cService.GetLocalCurrencyAmount(journalLineDR.Currency, journalLineDR.Amount);
					journalLineDR.Description             = addDescription.Text;
					journalLineDR.Reference               = addReference.Text;
					journalLineDR.GeneralLedgerAccount    = generalLedgerAccountOid;
					journalLineDR.Row["GeneralLedgerAccountDescription"] = lkupGLAccount.Text;

					// add journalLineDR to journalDS
					journalDS.Tables["GeneralLedgerJournalLine"].Rows.Add(journalLineDR.Row);

					recalculateAndDisplayTotals();

					// Only the amount is cleared, so the account, dimensions and texts carry over
					// to the next quick-add line.
					edtAmount.Value = 0;
					lkupGLAccount.Focus();

				}
			}
			catch (Exception ex) {
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Removes the row behind the grid's current row, if any, then re-sums the total; with no
		/// current row only the total is refreshed.
		/// </summary>
		private void btnDeleteLine_Click(object sender, System.EventArgs e) {
			DataRowView rowView = grdJournalLines.CurrentRow == null ? null : grdJournalLines.CurrentRow.DataBoundItem as DataRowView;
			DataRow dr = rowView == null ? null : rowView.Row;
			if (dr != null) {
				journalDS.Tables["GeneralLedgerJournalLine"].Rows.Remove(dr);
			}
			recalculateAndDisplayTotals();
		}
		#region HelperImport

		/// <summary>
		/// Reads the CSV into a table and checks that all eight required columns exist before
		/// touching any row, so a missing column adds nothing.
		/// </summary>
		private void btnAddJournalCSV_Click(object sender, System.EventArgs e) {
			try {
				DataTable dt = HelperImport.LoadTableFromCSV(edtPathAndFilename.Text, "Table");

				checkColumn(dt, "GeneralLedgerAccount");
				checkColumn(dt, "Company");
				checkColumn(dt, "Branch");
				checkColumn(dt, "Department");
				checkColumn(dt, "Currency");
				checkColumn(dt, "Reference");
				checkColumn(dt, "Description");
				checkColumn(dt, "Amount");
		
				int rowCounter = 0;
				string errorMessage = "";
				int failCounter = 0;

				DataSet ds = null;

				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

				// Each row is validated in turn: the account, company, branch, department and
				// currency codes are looked up, and any failure counts the row, appends a message
				// and skips it. Valid rows are added immediately, so a file with bad rows is
				// imported partly.
				foreach (DataRow dr in dt.Rows) {
				
					rowCounter += 1;

					GeneralLedgerAccountDR generalLedgerAccountDR = null;
					ds = gService.GetGeneralLedgerAccountDataSet(HelperObject.ObjectToString(dr["GeneralLedgerAccount"]));
					if (ds != null) {
						generalLedgerAccountDR = new GeneralLedgerAccountDR(ds.Tables[0].Rows[0]);
						
						// Control posting accounts cannot be posted to from the import, so such a
						// row is rejected like an unknown code.
						if (generalLedgerAccountDR.InputIndicator == enumGeneralLedgerInputIndicator.CONTROL_POSTING) {
							failCounter += 1;
							errorMessage += "General Ledger Account with code " + HelperObject.ObjectToString(dr["GeneralLedgerAccount"]) +
								" is a control posting account" + "\r\n";
							continue;
						}
						ds = null;
					}
					else {
						failCounter += 1;
						errorMessage += "General Ledger Account with code " + HelperObject.ObjectToString(dr["GeneralLedgerAccount"]) +
							" not found in database" + "\r\n";
						continue;
					}

					CompanyDR companyDR = null;
					ds = cService.GetCompanyDataSet(HelperObject.ObjectToString(dr["Company"]));
					if (ds != null) {
						companyDR = new CompanyDR(ds.Tables[0].Rows[0]);
						ds = null;
					}
					else {
						failCounter += 1;
						errorMessage += "Company with code " + HelperObject.ObjectToString(dr["Company"]) +
							" not found in database" + "\r\n";
						continue;
					}
					
					BranchDR branchDR = null;
					ds = cService.GetBranchDataSet(HelperObject.ObjectToString(dr["Branch"]));
					if (ds != null) {
						branchDR = new BranchDR(ds.Tables[0].Rows[0]);
						ds = null;
					}
					else {
						failCounter += 1;
						errorMessage += "Branch with code " + HelperObject.ObjectToString(dr["Branch"]) +
							" not found in database" + "\r\n";
						continue;
					}

					DepartmentDR departmentDR = null;
					ds = cService.GetDepartmentDataSet(HelperObject.ObjectToString(dr["Department"]));
					if (ds != null) {
						departmentDR = new DepartmentDR(ds.Tables[0].Rows[0]);
						ds = null;
					}
					else {
						failCounter += 1;
						errorMessage += "Department with code " + HelperObject.ObjectToString(dr["Department"]) +
							" not found in database" + "\r\n";
						continue;
					}

					CurrencyDR currencyDR = null;
					ds = cService.GetCurrencyDataSet(HelperObject.ObjectToString(dr["Currency"]));
					if (ds != null) {
						currencyDR = new CurrencyDR(ds.Tables[0].Rows[0]);
						ds = null;
					}
					else {
						failCounter += 1;
						errorMessage += "Currency with code " + HelperObject.ObjectToString(dr["Currency"]) +
							" not found in database" + "\r\n";
						continue;
					}

					string reference = HelperObject.ObjectToString(dr["Reference"]);
					string description = HelperObject.ObjectToString(dr["Description"]);
					// Amount is converted by HelperObject and stored as given, without a sign
					// change.
					decimal amount = HelperObject.ObjectToDecimal(dr["Amount"]);


					GeneralLedgerJournalLineDR newLine = new GeneralLedgerJournalLineDR(journalDS.Tables["GeneralLedgerJournalLine"].NewRow());

					newLine.GeneralLedgerAccount = generalLedgerAccountDR.Oid;
					newLine.Row["GeneralLedgerAccountDescription"] = generalLedgerAccountDR.Description;

					newLine.Currency = currencyDR.Oid;
					newLine.Row["CurrencyCode"] = currencyDR.Code;

					newLine.Company = companyDR.Oid;
					newLine.Row["CompanyCode"] = companyDR.Code;

					newLine.Branch = branchDR.Oid;
					newLine.Row["BranchCode"] = branchDR.Code;

					newLine.Department = departmentDR.Oid;
					newLine.Row["DepartmentCode"] = departmentDR.Code;
			
					newLine.Amount = amount;
					newLine.Reference = reference;
					newLine.Description = description;
					
					decimal? localAmount = cService.GetLocalCurrencyAmount(newLine.Currency, newLine.Amount);
					if (localAmount != null) {
						newLine.CurrencyAmount = (decimal)localAmount;
					}
					else {
						// This throws out of the loop, ending the import at this row; rows added
						// before it remain in the journal.
						throw new Exception("Could not determine local currency value");
					}
					journalDS.Tables["GeneralLedgerJournalLine"].Rows.Add(newLine.Row);
				}
				// The total is refreshed before any error report, so it includes every line that
				// was added.
				recalculateAndDisplayTotals();

				if(errorMessage != ""){
					// The combined message ends with the count, for example two bad rows give "2
					// lines not added to the Journal", and is shown through DisplayException.
					errorMessage += failCounter + " lines not added to the Journal";
					throw new Exception(errorMessage);
				}
			}
			catch (Exception ex) {
				DisplayException(ex);
			}
		}
		#endregion
		#endregion

		#region Allocation
		/// <summary>
		/// Splits Total To Post over the branches in proportion to their Allocation. For example,
		/// with allocations 60 and 40 and a total of 500, the ratio is 5, so ToPost is 300 and 200.
		/// </summary>
		private void btnLoadAndDisplay_Click(object sender, System.EventArgs e) {
			try {
				decimal amountToPost = (decimal)mnedtTotalToPost.Value;
				// This is 0.0, a decimal zero with scale 1.
				decimal totalAllocation = new decimal(0, 0, 0, false, 1);

				foreach (DataRow dr in branchSet.Tables["Table"].Rows) {
					// A branch with a blank Allocation makes this cast fail, and the error is
					// shown by the catch without changing ToPost.
					totalAllocation = totalAllocation + (decimal)(dr["Allocation"]);
				}

				decimal ratio;
				decimal thisToPost;
				// A zero total allocation raises a divide-by-zero exception here, which is shown
				// and leaves ToPost unchanged.
				ratio = amountToPost / totalAllocation;

				foreach (DataRow dr in branchSet.Tables["Table"].Rows) {
					thisToPost = decimal.Multiply((decimal)(dr["Allocation"]), ratio);
					dr["ToPost"] = thisToPost;
				}
			}
			catch (Exception ex) {
				DisplayException(ex);
			}
		}

		/// <summary>
		/// Fills each branch's Allocation with its month actual for the chosen account and month
		/// end; the account and date are checked first.
		/// </summary>
		private void btnLoadAllocTotals_Click(object sender, System.EventArgs e) {
			try {
				int generalLedgerAccountOid = (int)lkupAccountForAlloc.Value;
				DateTime monthEnd = (DateTime)dtedtMonthEnd.Value;

				if (generalLedgerAccountOid == 0) {
					throw new Exception("General Ledger Account must be entered");
				}
				if (monthEnd == DateTime.MinValue) {
					throw new Exception("Month End for finding totals to allocate must be entered");
				}

				GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				ArrayList generalLedgerSummaryDRArray = gService.GetSummariesForMonthEnding(generalLedgerAccountOid, 0, 0, 0, 0, monthEnd, 0, 0, true);
			
				// Set all the allocations to 0
				foreach (DataRow dr in branchSet.Tables["Table"].Rows) {
					dr["Allocation"] = 0;
				}

				// Each summary is matched to a branch row by Oid; a summary whose branch is not in
				// branchSet is ignored.
				foreach (GeneralLedgerSummaryDR generalLedgerSummaryDR in generalLedgerSummaryDRArray) {

					int branchOid = generalLedgerSummaryDR.BranchDR.Oid;
					foreach (DataRow dr in branchSet.Tables["Table"].Rows) {
						if ((int)dr["Oid"] == branchOid) {
							dr["Allocation"] = generalLedgerSummaryDR.ThisYearMonthActual;
							break;
						}
					}
					
				}
			}
			catch (Exception ex) {
				DisplayException(ex);
			}
		}

		/// <summary>
		/// Adds one line per branch with a positive ToPost, then a balancing line for the head
		/// office branch carrying the negated sum, so the added lines net to zero.
		/// </summary>
		private void btnAddLineDetails_Click(object sender, System.EventArgs e) {
			try {
				int headOfficeBranchOid = (int)lkupHeadOffice.Value;
				int generalLedgerAccountOid = (int)lkupAccountToPost.Value;

				if (headOfficeBranchOid == 0) {
					throw new Exception("Head Office Branch must be entered");
				}
				if (generalLedgerAccountOid == 0) {
					throw new Exception("General Ledger Account must be entered");
				}

				GeneralLedgerJournalLineDR journalLineDR = null;
				decimal totalOfPosted = new decimal(0, 0, 0, false, 1);
			
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				decimal? localAmount = null;

				foreach (DataRow dr in branchSet.Tables["Table"].Rows) {
					// The comparison value is 0.00, so zero and negative amounts are skipped; a
					// blank ToPost cell fails the cast and the error is shown.
					if ((decimal)dr["ToPost"] > new decimal(0, 0, 0, false, 2)) {
						journalLineDR = new GeneralLedgerJournalLineDR(journalDS.Tables["GeneralLedgerJournalLine"].NewRow());
						journalLineDR.Amount = (decimal)(dr["ToPost"]);
						journalLineDR.Branch = (int)(dr["Oid"]);
						// Each line's company is taken from its branch record before
						// defaultLineDetails fills the remaining zero fields.
						journalLineDR.Company = new BranchDR(cService.GetBranchDataSet(false, journalLineDR.Branch)).Company;
						defaultLineDetails(journalLineDR);
						journalLineDR.Row["BranchCode"] = dr["Code"];

						localAmount = cService.GetLocalCurrencyAmount(journalLineDR.Currency, journalLineDR.Amount);
						if (localAmount != null) {
							journalLineDR.CurrencyAmount = (decimal)localAmount;
						}
						else {
							throw new Exception("Could not determine local currency value");
						}

						journalLineDR.Row["GeneralLedgerAccountDescription"] = lkupAccountToPost.Text;
						journalLineDR.GeneralLedgerAccount = generalLedgerAccountOid;
						// add journalLineDR to journalDS
						journalDS.Tables["GeneralLedgerJournalLine"].Rows.Add(journalLineDR.Row);
						totalOfPosted = totalOfPosted + (decimal)(dr["ToPost"]);
					}
				}
				journalLineDR = new GeneralLedgerJournalLineDR(journalDS.Tables["GeneralLedgerJournalLine"].NewRow());
				// With 300 and 200 posted above, the head office line gets -500.
				journalLineDR.Amount = -totalOfPosted;
				journalLineDR.Branch = headOfficeBranchOid;
				journalLineDR.Company = new BranchDR(cService.GetBranchDataSet(false, journalLineDR.Branch)).Company;
				defaultLineDetails(journalLineDR);
				journalLineDR.Row["BranchCode"] = lkupHeadOffice.Code;
				journalLineDR.GeneralLedgerAccount = generalLedgerAccountOid;
				journalLineDR.Row["GeneralLedgerAccountDescription"] = lkupHeadOffice.Text;

				localAmount = cService.GetLocalCurrencyAmount(journalLineDR.Currency, journalLineDR.Amount);
				if (localAmount != null) {
					journalLineDR.CurrencyAmount = (decimal)localAmount;
				}
				else {
					throw new Exception("Could not determine local currency value");
				}
				// add journalLineDR to journalDS;
				journalDS.Tables["GeneralLedgerJournalLine"].Rows.Add(journalLineDR.Row);
			}
			catch (Exception ex) {
				DisplayException(ex);
			}
		}
		#endregion

		#region HandleAccept and Cancel
		/// <summary>
		/// Header fields are written into journalDS before validation, so a failed save leaves them
		/// already copied.
		/// </summary>
		public override bool HandleAccept() {
			GeneralLedgerJournalDR journalDR = new GeneralLedgerJournalDR(journalDS);
			journalDR.Code = edtCode.Text;
			journalDR.Description = edtDescription.Text;
			journalDR.JournalDate = (DateTime)dtedtJournalDate.Value;
			journalDR.EnterByStaff = ClientApplicationManager.Instance.StaffOid;
			journalDR.EnteredDateTime = DateTime.Now;
			try {
				// A reversing journal needs a month-end date. For example, a date of the 14th is
				// moved to that month's end, the date box is focused, and false is returned so the
				// user can accept again.
				if (HelperDate.GetMonthEndDate(journalDR.JournalDate) != journalDR.JournalDate && switchEdit_Reverse.Checked) {
					dtedtJournalDate.DateTimeValue = HelperDate.GetMonthEndDate(journalDR.JournalDate);
					dtedtJournalDate.Focus();
					throw new Exception("When posting a reversing journal the journal date must be a month end date. (Date changed to month end)");
				}
				// The save returns a new DataSet, which replaces journalDS so the Oid read below
				// is the saved one.
				journalDS = gService.SaveGeneralLedgerJournal(journalDS, switchEdit_Reverse.Checked);
				
			}
			catch (Exception ex) {
				DisplayException(ex);
				return false;
			}
			journalDR = new GeneralLedgerJournalDR(journalDS);
			GeneralLedgerJournalReport report = new GeneralLedgerJournalReport();
			report.Init(journalDR.Oid);
			report.ShowPreview();


			// When reversing, a second report is previewed for the saved journal's Oid plus one.
			if(switchEdit_Reverse.Checked){

				journalDR = new GeneralLedgerJournalDR(journalDS);
				GeneralLedgerJournalReport reportReverse = new GeneralLedgerJournalReport();
				reportReverse.Init(journalDR.Oid + 1);
				reportReverse.ShowPreview();
			}


			return true;
		}

		/// <summary>
		/// Returns true to let the form close. With lines present, Yes saves and closes only if the
		/// save succeeds, No closes and discards, and Cancel keeps the form open.
		/// </summary>
		public override bool HandleCancel() {
			try {
				bool rowsExist = false;
				// Count includes every row still in the table, whichever way it was added.
				if (journalDS.Tables["GeneralLedgerJournalLine"].Rows.Count > 0) {
					rowsExist = true;
				}
				if (rowsExist) {
					DialogResult dialogResult = MessageBox.Show("Closing when journal lines have been entered. Save Journal?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
					if (dialogResult == DialogResult.Yes) {
						return HandleAccept();
					}
					if (dialogResult == DialogResult.No) {
						return true;
					}
					if (dialogResult == DialogResult.Cancel) {
						return false;
					}
				} else {
					return true;
				}
			}
			catch (Exception ex) {
				StatusStripText = ex.Message;
			}
			return false;
		}
		#endregion

		#region HelperMethods
		/// <summary>
		/// A missing column name gives null from the columns indexer, which is turned into an
		/// exception naming the column.
		/// </summary>
		private void checkColumn(DataTable dt, string columnName) {
			DataColumn dc = dt.Columns[columnName];
			if (dc == null) {
				throw new Exception("Column " + columnName + " not found in table");
			}
		}
		#endregion
	}
}
