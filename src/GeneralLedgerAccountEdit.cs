/*
 * Edit form for one general ledger account row. ScreenLayout places the controls and Bind ties
 * them to bindingSource1. Load prepares the "GeneralLedgerAccount" table and attaches it. Accept
 * checks the ledger maintenance role, saves the set, and hands the saved copy to AcceptHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a general ledger account: code, description, accountant's code, type, tax, whether
	/// journals may post to it, the branch and department it is limited to, and its flags.
	/// </summary>
	public class GeneralLedgerAccountEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;
		private BaseCombo baseCombo_InputIndicator;

		public GeneralLedgerAccountEdit()
		{
			this.InitializeComponent();
			// Fills the input indicator list from the enum, with Allowed as the default entry.
			this.baseCombo_InputIndicator.InitialiseComboUsingEnum(typeof(enumGeneralLedgerInputIndicator), enumGeneralLedgerInputIndicator.Allowed);
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 10, 120, 0), "Text", "Code");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_AccountantCode", "Accountant code", 140, 10, 120, 1), "Text", "AccountantCode");
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Active", 280, 28, 80, 2), "Checked", "Active").Text = "Active";
			this.Bind(ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 12, 48, 420, 3), "Text", "Description");
			this.Bind(ScreenLayout.Field(this, new GeneralLedgerAccountTypeLookUp(), "generalLedgerAccountTypeLookUp1", "Account type", 12, 86, 420, 4), "Value", "GeneralLedgerAccountType");
			this.Bind(ScreenLayout.Field(this, new TaxLookUp(), "taxLookUp1", "Tax", 12, 124, 200, 5), "Value", "Tax");
			this.baseCombo_InputIndicator = this.Bind(ScreenLayout.Field(this, new BaseCombo(), "baseCombo_InputIndicator", "Input", 232, 124, 200, 6), "SelectedValue", "InputIndicator");
			this.baseCombo_InputIndicator.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Bind(ScreenLayout.Field(this, new BranchLookUp(), "branchLookUp_OnlyPostBranch", "Only post to branch", 12, 162, 200, 7), "Value", "OnlyPostBranch");
			this.Bind(ScreenLayout.Field(this, new DepartmentLookUp(), "departmentLookUp_OnlyPostDepartment", "Only post to department", 232, 162, 200, 8), "Value", "OnlyPostDepartment");
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_CheckMonthly", 12, 206, 200, 9), "Checked", "CheckMonthly").Text = "Check monthly";
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_RemoteCashBookSelectionPermitted", 232, 206, 220, 10), "Checked", "RemoteCashBookSelectionPermitted").Text = "Remote cash book selection";
			this.ClientSize = new System.Drawing.Size(460, 280);
			this.Name = "GeneralLedgerAccountEdit";
			this.Text = "General Ledger Account";
			this.Load += new EventHandler(this.GeneralLedgerAccountEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Adds a formatted binding from the control's property to a column of bindingSource1. It
		/// returns the same control, so the layout calls can chain and keep a typed reference.
		/// </summary>
		private T Bind<T>(T control, string property, string column) where T : Control
		{
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		private void GeneralLedgerAccountEdit_Load(object sender, EventArgs e)
		{
			DataTable table = this.DataSet.Tables["GeneralLedgerAccount"];
			// Runs before the table is attached, so the columns it adds exist when the bindings
			// look for them.
			VeldazoDR.AddColumnsToTable(table, GeneralLedgerAccountDR.DBColumnDefinitions);
			GeneralLedgerAccountDR accountDR = new GeneralLedgerAccountDR(table.Rows[0]);
			// A row with no input indicator yet starts as Allowed, so the drop-down list has a
			// value to show.
			if (table.Rows[0]["InputIndicator"] == DBNull.Value)
			{
				accountDR.InputIndicator = enumGeneralLedgerInputIndicator.Allowed;
			}
			// Called on the table before it is attached, so the bound switches start from the
			// values it leaves.
			ScreenLayout.EmptyFlagsFalse(table);
			this.bindingSource1.DataSource = table;
			// An oid of zero or less marks an account that is not saved yet.
			if (accountDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + accountDR.Code + " " + accountDR.Description;
				this.SetStatusPanelOid(accountDR.Oid.ToString());
			}
			// Update rights are checked only when the set carries a SecurityCrud row. Without that
			// row the form stays editable.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR securityDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!securityDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityDR.UpdateErrorText;
				}
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				// The role check runs before the save. If it throws, nothing is saved and its
				// message lands in the status strip.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(service.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
				DataSet saved = service.SetGeneralLedgerAccountDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(saved);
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
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
