/*
 * Edits a fixed asset held in a DataSet, binding the "FixedAsset" table to the fields and listing
 * "FixedAssetTransaction" rows in a grid. The constructor checks the view security role, and Load
 * makes the form read-only for users without the maintenance role. Accept sends the whole DataSet
 * through the fixed asset service and hands the DataSet it returns to AcceptHandler. Cancel lists
 * unsaved changes and lets the user save, stay or discard. DataSet must be set before Load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A fixed asset: what and where it is, its cost and expiry dates, its sale or write off, and the
	/// transactions that moved its value.
	/// </summary>
	public class FixedAssetEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.BindingSource bindingSource1;
		private DataGridViewTextBoxColumn TransactionDate;
		private DataGridViewTextBoxColumn TransactionTypeString;
		private DataGridViewTextBoxColumn Amount;
		private DataGridViewTextBoxColumn TransactionDescription;
		private DataGridViewCheckBoxColumn PostedToGeneralLedger;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label2;
		private NameEdit nameEdit_Description;
		private System.Windows.Forms.Label label3;
		private BaseCombo baseCombo_Status;
		private System.Windows.Forms.Label label4;
		private FixedAssetTypeLookUp fixedAssetTypeLookUp1;
		private System.Windows.Forms.Label label5;
		private BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label6;
		private DepartmentLookUp departmentLookUp1;
		private System.Windows.Forms.Label label7;
		private GeneralTextEdit generalTextEdit_SerialNumber;
		private System.Windows.Forms.Label label8;
		private DateEdit dateEdit_PurchaseDate;
		private System.Windows.Forms.Label label9;
		private MoneyEdit moneyEdit_PurchasePrice;
		private System.Windows.Forms.Label label10;
		private MoneyEdit moneyEdit_DepreciationProvision;
		private System.Windows.Forms.Label label11;
		private DateEdit dateEdit_LastDepreciationDate;
		private System.Windows.Forms.Label label12;
		private DateEdit dateEdit_SaleDate;
		private System.Windows.Forms.Label label13;
		private MoneyEdit moneyEdit_SalePrice;
		private System.Windows.Forms.Label label14;
		private DateEdit dateEdit_InsuranceExpiryDate;
		private System.Windows.Forms.Label label15;
		private DateEdit dateEdit_RegistrationExpiryDate;
		private System.Windows.Forms.Label label16;
		private DateEdit dateEdit_WarrantyExpiryDate;
		private System.Windows.Forms.Label label17;
		private DateEdit dateEdit_WOFExpiryDate;
		private System.Windows.Forms.Label label18;
		private MemoEdit memoEdit_Notes;
		private System.Windows.Forms.Label label19;
		private DataGridViewBase dataGridViewBase_Transactions;

		/// <summary>
		/// Must hold the "FixedAsset" and "FixedAssetTransaction" tables before Load; HandleAccept
		/// sends it whole to the service.
		/// </summary>
		public DataSet DataSet;

		public FixedAssetEdit()
		{
			this.InitializeComponent();
			this.baseCombo_Status.InitialiseComboUsingEnum(typeof(enumFixedAssetStatus), enumFixedAssetStatus.Active);
			// Skips the service call and role check when the designer builds the form.
			if (!this.DesignMode)
			{
				FixedAssetManagerDR fixedAssetManagerDR = ClientApplicationManager.Instance.Factory.GetFixedAssetService().GetFixedAssetManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(fixedAssetManagerDR.ViewSecurityRole);
			}
		}

		private void FixedAssetEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["FixedAsset"];
			DataTable transactions = this.DataSet.Tables["FixedAssetTransaction"];
			// Adds the display column that the grid's Type column binds to, filled from each row's
			// TransactionType name through ExplodePascalCaseString.
			VeldazoDR.AddColumnToTable(transactions, "TransactionTypeString", typeof(string));
			foreach (DataRow row in transactions.Rows)
			{
				row["TransactionTypeString"] = HelperString.ExplodePascalCaseString(new FixedAssetTransactionDR(row).TransactionType.ToString());
			}
			// Leaves no row marked changed by the display column alone; it also accepts any change
			// already pending on these transaction rows.
			transactions.AcceptChanges();
			this.dataGridViewBase_Transactions.SetDefaultsForADataGridView();
			this.dataGridViewBase_Transactions.DataSource = transactions;
			FixedAssetDR fixedAssetDR = new FixedAssetDR(this.DataSet);
			// An Oid of zero or less marks an unsaved asset, so no Oid goes to the status panel.
			if (fixedAssetDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + fixedAssetDR.Description;
				this.SetStatusPanelOid(fixedAssetDR.Oid.ToString());
			}
			FixedAssetManagerDR fixedAssetManagerDR = ClientApplicationManager.Instance.Factory.GetFixedAssetService().GetFixedAssetManagerDR();
			// Users who passed the view check but lack the maintenance role can still open the
			// form, but only read it.
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(fixedAssetManagerDR.MaintenanceSecurityRole))
			{
				this.SetFormReadOnly();
				this.StatusStripText = "You may view but not change fixed assets";
			}
		}

		public override bool HandleAccept()
		{
			// Commits the last bound edit into the FixedAsset table before the DataSet is saved.
			this.bindingSource1.EndEdit();
			try
			{
				FixedAssetService fixedAssetService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
				// The service's returned DataSet, not the form's own, goes to AcceptHandler; any
				// exception is shown in the status strip and false keeps the form open.
				DataSet dataSet = fixedAssetService.SetFixedAssetDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(dataSet);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Commits pending edits first so the change check sees the last field typed.
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			// Yes returns the save's result, so a failed save keeps the form open; Cancel returns
			// false to stay; No falls through to close.
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			// The DataSet passed here still holds any edits the user chose not to save; nothing in
			// this method rolls them back.
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoGenerateColumns is off, so the grid shows only the five columns added here;
		/// TransactionTypeString relies on the column Load adds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.baseCombo_Status = new Veldazo.BaseCombo();
			this.label4 = new System.Windows.Forms.Label();
			this.fixedAssetTypeLookUp1 = new Veldazo.FixedAssetTypeLookUp();
			this.label5 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.label6 = new System.Windows.Forms.Label();
			this.departmentLookUp1 = new Veldazo.DepartmentLookUp();
			this.label7 = new System.Windows.Forms.Label();
			this.generalTextEdit_SerialNumber = new Veldazo.GeneralTextEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.dateEdit_PurchaseDate = new Veldazo.DateEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.moneyEdit_PurchasePrice = new Veldazo.MoneyEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.moneyEdit_DepreciationProvision = new Veldazo.MoneyEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.dateEdit_LastDepreciationDate = new Veldazo.DateEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.dateEdit_SaleDate = new Veldazo.DateEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.moneyEdit_SalePrice = new Veldazo.MoneyEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.dateEdit_InsuranceExpiryDate = new Veldazo.DateEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.dateEdit_RegistrationExpiryDate = new Veldazo.DateEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.dateEdit_WarrantyExpiryDate = new Veldazo.DateEdit();
			this.label17 = new System.Windows.Forms.Label();
			this.dateEdit_WOFExpiryDate = new Veldazo.DateEdit();
			this.label18 = new System.Windows.Forms.Label();
			this.memoEdit_Notes = new Veldazo.MemoEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.dataGridViewBase_Transactions = new Veldazo.DataGridViewBase();
			this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransactionTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransactionDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PostedToGeneralLedger = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Transactions)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(522, 492);
			this.button_Accept.Location = new System.Drawing.Point(406, 492);
			this.bindingSource1.DataSource = typeof(Veldazo.FixedAssetDR);
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 18);
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 28);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(120, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.label2.Location = new System.Drawing.Point(140, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 18);
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(140, 28);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(300, 20);
			this.nameEdit_Description.TabIndex = 2;
			this.label3.Location = new System.Drawing.Point(452, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(170, 18);
			this.label3.Text = "Status";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "FixedAssetStatus", true));
			this.baseCombo_Status.Location = new System.Drawing.Point(452, 28);
			this.baseCombo_Status.Name = "baseCombo_Status";
			this.baseCombo_Status.Size = new System.Drawing.Size(170, 20);
			this.baseCombo_Status.TabIndex = 3;
			this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.label4.Location = new System.Drawing.Point(12, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(300, 18);
			this.label4.Text = "Fixed Asset Type";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.fixedAssetTypeLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FixedAssetType", true));
			this.fixedAssetTypeLookUp1.Location = new System.Drawing.Point(12, 68);
			this.fixedAssetTypeLookUp1.Name = "fixedAssetTypeLookUp1";
			this.fixedAssetTypeLookUp1.Size = new System.Drawing.Size(300, 20);
			this.fixedAssetTypeLookUp1.TabIndex = 4;
			this.label5.Location = new System.Drawing.Point(322, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(300, 18);
			this.label5.Text = "Branch";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
			this.branchLookUp1.Location = new System.Drawing.Point(322, 68);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.Size = new System.Drawing.Size(300, 20);
			this.branchLookUp1.TabIndex = 5;
			this.label6.Location = new System.Drawing.Point(12, 90);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(300, 18);
			this.label6.Text = "Department";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.departmentLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Department", true));
			this.departmentLookUp1.Location = new System.Drawing.Point(12, 108);
			this.departmentLookUp1.Name = "departmentLookUp1";
			this.departmentLookUp1.Size = new System.Drawing.Size(300, 20);
			this.departmentLookUp1.TabIndex = 6;
			this.label7.Location = new System.Drawing.Point(322, 90);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(300, 18);
			this.label7.Text = "Serial Number";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.generalTextEdit_SerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SerialNumber", true));
			this.generalTextEdit_SerialNumber.Location = new System.Drawing.Point(322, 108);
			this.generalTextEdit_SerialNumber.Name = "generalTextEdit_SerialNumber";
			this.generalTextEdit_SerialNumber.Size = new System.Drawing.Size(300, 20);
			this.generalTextEdit_SerialNumber.TabIndex = 7;
			this.label8.Location = new System.Drawing.Point(12, 130);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 18);
			this.label8.Text = "Purchase Date";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_PurchaseDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PurchaseDate", true));
			this.dateEdit_PurchaseDate.Location = new System.Drawing.Point(12, 148);
			this.dateEdit_PurchaseDate.Name = "dateEdit_PurchaseDate";
			this.dateEdit_PurchaseDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_PurchaseDate.TabIndex = 8;
			this.label9.Location = new System.Drawing.Point(140, 130);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 18);
			this.label9.Text = "Purchase Price";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.moneyEdit_PurchasePrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PurchasePrice", true));
			this.moneyEdit_PurchasePrice.Location = new System.Drawing.Point(140, 148);
			this.moneyEdit_PurchasePrice.Name = "moneyEdit_PurchasePrice";
			this.moneyEdit_PurchasePrice.Size = new System.Drawing.Size(120, 20);
			this.moneyEdit_PurchasePrice.TabIndex = 9;
			this.label10.Location = new System.Drawing.Point(268, 130);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(140, 18);
			this.label10.Text = "Depreciation Provision";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.moneyEdit_DepreciationProvision.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DepreciationProvision", true));
			this.moneyEdit_DepreciationProvision.Location = new System.Drawing.Point(268, 148);
			this.moneyEdit_DepreciationProvision.Name = "moneyEdit_DepreciationProvision";
			this.moneyEdit_DepreciationProvision.Size = new System.Drawing.Size(140, 20);
			this.moneyEdit_DepreciationProvision.TabIndex = 10;
			this.moneyEdit_DepreciationProvision.ReadOnly = true;
			this.label11.Location = new System.Drawing.Point(416, 130);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 18);
			this.label11.Text = "Last Depreciated";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_LastDepreciationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LastDepreciationDate", true));
			this.dateEdit_LastDepreciationDate.Location = new System.Drawing.Point(416, 148);
			this.dateEdit_LastDepreciationDate.Name = "dateEdit_LastDepreciationDate";
			this.dateEdit_LastDepreciationDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_LastDepreciationDate.TabIndex = 11;
			this.dateEdit_LastDepreciationDate.ReadOnly = true;
			this.label12.Location = new System.Drawing.Point(12, 170);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 18);
			this.label12.Text = "Sale or Write Off Date";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_SaleDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SaleDate", true));
			this.dateEdit_SaleDate.Location = new System.Drawing.Point(12, 188);
			this.dateEdit_SaleDate.Name = "dateEdit_SaleDate";
			this.dateEdit_SaleDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_SaleDate.TabIndex = 12;
			this.label13.Location = new System.Drawing.Point(140, 170);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(120, 18);
			this.label13.Text = "Sale Price";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.moneyEdit_SalePrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalePrice", true));
			this.moneyEdit_SalePrice.Location = new System.Drawing.Point(140, 188);
			this.moneyEdit_SalePrice.Name = "moneyEdit_SalePrice";
			this.moneyEdit_SalePrice.Size = new System.Drawing.Size(120, 20);
			this.moneyEdit_SalePrice.TabIndex = 13;
			this.label14.Location = new System.Drawing.Point(12, 210);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(120, 18);
			this.label14.Text = "Insurance Expiry";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_InsuranceExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InsuranceExpiryDate", true));
			this.dateEdit_InsuranceExpiryDate.Location = new System.Drawing.Point(12, 228);
			this.dateEdit_InsuranceExpiryDate.Name = "dateEdit_InsuranceExpiryDate";
			this.dateEdit_InsuranceExpiryDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_InsuranceExpiryDate.TabIndex = 14;
			this.label15.Location = new System.Drawing.Point(140, 210);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(120, 18);
			this.label15.Text = "Registration Expiry";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_RegistrationExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "RegistrationExpiryDate", true));
			this.dateEdit_RegistrationExpiryDate.Location = new System.Drawing.Point(140, 228);
			this.dateEdit_RegistrationExpiryDate.Name = "dateEdit_RegistrationExpiryDate";
			this.dateEdit_RegistrationExpiryDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_RegistrationExpiryDate.TabIndex = 15;
			this.label16.Location = new System.Drawing.Point(268, 210);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(120, 18);
			this.label16.Text = "Warranty Expiry";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_WarrantyExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "WarrantyExpiryDate", true));
			this.dateEdit_WarrantyExpiryDate.Location = new System.Drawing.Point(268, 228);
			this.dateEdit_WarrantyExpiryDate.Name = "dateEdit_WarrantyExpiryDate";
			this.dateEdit_WarrantyExpiryDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_WarrantyExpiryDate.TabIndex = 16;
			this.label17.Location = new System.Drawing.Point(396, 210);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(120, 18);
			this.label17.Text = "WOF Expiry";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_WOFExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "WOFExpiryDate", true));
			this.dateEdit_WOFExpiryDate.Location = new System.Drawing.Point(396, 228);
			this.dateEdit_WOFExpiryDate.Name = "dateEdit_WOFExpiryDate";
			this.dateEdit_WOFExpiryDate.Size = new System.Drawing.Size(120, 20);
			this.dateEdit_WOFExpiryDate.TabIndex = 17;
			this.label18.Location = new System.Drawing.Point(12, 250);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(610, 18);
			this.label18.Text = "Notes";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.memoEdit_Notes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Notes", true));
			this.memoEdit_Notes.Location = new System.Drawing.Point(12, 268);
			this.memoEdit_Notes.Name = "memoEdit_Notes";
			this.memoEdit_Notes.TabIndex = 18;
			this.memoEdit_Notes.Size = new System.Drawing.Size(610, 60);
			this.label19.Location = new System.Drawing.Point(12, 330);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(610, 18);
			this.label19.Text = "Transactions";
			this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dataGridViewBase_Transactions.Location = new System.Drawing.Point(12, 348);
			this.dataGridViewBase_Transactions.Name = "dataGridViewBase_Transactions";
			this.dataGridViewBase_Transactions.TabIndex = 19;
			this.dataGridViewBase_Transactions.Size = new System.Drawing.Size(610, 150);
			this.dataGridViewBase_Transactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_Transactions.AutoGenerateColumns = false;
			this.dataGridViewBase_Transactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.TransactionDate, this.TransactionTypeString, this.Amount, this.TransactionDescription, this.PostedToGeneralLedger });
			this.TransactionDate.DataPropertyName = "TransactionDate";
			this.TransactionDate.HeaderText = "Date";
			this.TransactionDate.Name = "TransactionDate";
			this.TransactionTypeString.DataPropertyName = "TransactionTypeString";
			this.TransactionTypeString.HeaderText = "Type";
			this.TransactionTypeString.Name = "TransactionTypeString";
			this.Amount.DataPropertyName = "Amount";
			this.Amount.HeaderText = "Amount";
			this.Amount.Name = "Amount";
			this.TransactionDescription.DataPropertyName = "Description";
			this.TransactionDescription.FillWeight = 300F;
			this.TransactionDescription.HeaderText = "Description";
			this.TransactionDescription.Name = "TransactionDescription";
			this.PostedToGeneralLedger.DataPropertyName = "PostedToGeneralLedger";
			this.PostedToGeneralLedger.HeaderText = "Posted";
			this.PostedToGeneralLedger.Name = "PostedToGeneralLedger";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 540);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.baseCombo_Status);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.fixedAssetTypeLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.departmentLookUp1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.generalTextEdit_SerialNumber);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.dateEdit_PurchaseDate);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.moneyEdit_PurchasePrice);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.moneyEdit_DepreciationProvision);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.dateEdit_LastDepreciationDate);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.dateEdit_SaleDate);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.moneyEdit_SalePrice);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.dateEdit_InsuranceExpiryDate);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.dateEdit_RegistrationExpiryDate);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.dateEdit_WarrantyExpiryDate);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.dateEdit_WOFExpiryDate);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.memoEdit_Notes);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.dataGridViewBase_Transactions);
			this.Controls.Add(this.label19);
			this.Name = "FixedAssetEdit";
			this.Text = "Fixed Asset";
			this.Load += new System.EventHandler(this.FixedAssetEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Transactions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
