/*
 * Edit form for one general ledger account type. ScreenLayout places the controls and Bind ties
 * them to bindingSource1. Load attaches the "GeneralLedgerAccountType" table and applies the
 * security row, and Accept saves the set through the general ledger service.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a general ledger account type: code, description, the group its accounts report in and
	/// the account its profit or loss closes into at the financial year end.
	/// </summary>
	public class GeneralLedgerAccountTypeEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;
		private BaseCombo baseCombo_Group;

		public GeneralLedgerAccountTypeEdit()
		{
			this.InitializeComponent();
			// The group list comes from enumGeneralLedgerAccountGroup, with Asset as the default
			// entry.
			this.baseCombo_Group.InitialiseComboUsingEnum(typeof(enumGeneralLedgerAccountGroup), enumGeneralLedgerAccountGroup.Asset);
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 10, 120, 0), "Text", "Code");
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Active", 150, 28, 80, 1), "Checked", "Active").Text = "Active";
			this.Bind(ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 12, 48, 420, 2), "Text", "Description");
			this.baseCombo_Group = this.Bind(ScreenLayout.Field(this, new BaseCombo(), "baseCombo_Group", "Account group", 12, 86, 200, 3), "SelectedValue", "GeneralLedgerAccountGroup");
			this.baseCombo_Group.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Bind(ScreenLayout.Field(this, new GeneralLedgerAccountLookUp(), "generalLedgerAccountLookUp_YearEnding", "Year ending account (profit and loss types)", 12, 124, 420, 4),
				"Value", "GeneralLedgerYearEndingAccount");
			this.ClientSize = new System.Drawing.Size(460, 210);
			this.Name = "GeneralLedgerAccountTypeEdit";
			this.Text = "General Ledger Account Type";
			this.Load += new EventHandler(this.GeneralLedgerAccountTypeEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Adds a formatted binding to a column of bindingSource1 and returns the control, so the
		/// layout calls can chain.
		/// </summary>
		private T Bind<T>(T control, string property, string column) where T : Control
		{
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		private void GeneralLedgerAccountTypeEdit_Load(object sender, EventArgs e)
		{
			DataTable table = this.DataSet.Tables["GeneralLedgerAccountType"];
			// Called on the table before it is attached to the binding source.
			ScreenLayout.EmptyFlagsFalse(table);
			this.bindingSource1.DataSource = table;
			// Rows[0] must exist; it supplies the title and the oid.
			GeneralLedgerAccountTypeDR typeDR = new GeneralLedgerAccountTypeDR(table.Rows[0]);
			// A type not saved yet has no oid, so the title says NEW and no oid goes to the status
			// panel.
			if (typeDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + typeDR.Description;
				this.SetStatusPanelOid(typeDR.Oid.ToString());
			}
			// When a SecurityCrud row is present without update rights, the whole form becomes
			// read-only and the reason is shown in the status strip.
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
				// No role is checked before this save. If the service throws, its message ends up
				// in the status strip.
				DataSet saved = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService().SetGeneralLedgerAccountTypeDataSet(this.DataSet);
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
				// Cancel returns the set unsaved.
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
