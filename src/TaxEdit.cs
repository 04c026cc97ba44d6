/*
 * Edits the single tax row in the first table of the DataSet set by the caller.
 * InitializeComponent builds the controls and binds each one through Bind to bindingSource1. The
 * source gets its table only on Load, after the needed columns are added. HandleAccept saves
 * through CommonService.SetTaxDataSet; HandleCancel leaves without asking about changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a tax code (table V7Tax): code, description, its three rates with their decimal places
	/// and whether the later ones are charged on the earlier, and the account its tax posts to.
	/// </summary>
	public class TaxEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;

		public TaxEdit()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 10, 120, 0), "Text", "Code");
			this.Bind(ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 140, 10, 300, 1), "Text", "Description");
			SwitchEdit active = this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Active", 450, 28, 80, 2), "Checked", "Active");
			active.Text = "Active";
			for (int i = 1; i <= 3; i++)
			{
				int y = 48 + (i - 1) * 40;
				this.Bind(ScreenLayout.Field(this, new RateEdit(), "rateEdit_TaxRate" + i, "Tax rate " + i + " (%)", 12, y, 120, i * 4), "Value", "TaxRate" + i);
				this.Bind(ScreenLayout.Field(this, new IntegerEdit(), "integerEdit_TaxDecimalPlace" + i, "Decimal places", 140, y, 100, i * 4 + 1), "Value", "TaxDecimalPlace" + i);
			}
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Tax2IncludesTax1", 250, 106, 200, 9), "Checked", "Tax2IncludesTax1").Text = "Tax 2 charged on tax 1";
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Tax3IncludesTax1", 250, 146, 140, 13), "Checked", "Tax3IncludesTax1").Text = "Tax 3 on tax 1";
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Tax3IncludesTax2", 390, 146, 140, 14), "Checked", "Tax3IncludesTax2").Text = "Tax 3 on tax 2";
			this.Bind(ScreenLayout.Field(this, new GeneralLedgerAccountLookUp(), "generalLedgerAccountLookUp_Tax", "General ledger account the tax posts to", 12, 170, 428, 16),
				"Value", "GeneralLedgerAccount");
			this.ClientSize = new System.Drawing.Size(550, 260);
			this.Name = "TaxEdit";
			this.Text = "Tax";
			this.Load += new EventHandler(this.TaxEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private T Bind<T>(T control, string property, string column) where T : Control
		{
			// Binds to bindingSource1 with formatting enabled and returns the control, so the
			// caller can keep setting it in one expression.
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		private void TaxEdit_Load(object sender, EventArgs e)
		{
			// Only the first table is used, and row 0 is the tax being edited.
			DataTable table = this.DataSet.Tables[0];
			VeldazoDR.AddColumnsToTable(table, TaxDR.DBColumnDefinitions);
			ScreenLayout.EmptyFlagsFalse(table);
			this.bindingSource1.DataSource = table;
			TaxDR taxDR = new TaxDR(table.Rows[0]);
			if (taxDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + taxDR.Description;
				this.SetStatusPanelOid(taxDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetCommonService().SetTaxDataSet(this.DataSet);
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
			// Unlike Accept, this neither ends the pending edit nor checks for unsaved changes.
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
