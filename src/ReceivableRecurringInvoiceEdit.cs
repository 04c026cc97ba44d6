using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Allows user to edit a Receivable Recurring Invoice
	/// </summary>
	public partial class ReceivableRecurringInvoiceEdit : BaseEditForm
	{		
		/// <summary>
		/// DataSet containing primary table to Edit.
		/// </summary>
		public DataSet DataSet;
		/// <summary>
		/// Created in the constructor and fetched again on Load, so HandleAccept has a service even
		/// when the form is shown without going through the constructor's non-design branch.
		/// </summary>
		private ReceivableService rService;
	
		/// <summary>
		/// Create a new instance that allows editing of a <see cref="ReceivableRecurringInvoiceDR"/>.
		/// </summary>
		public ReceivableRecurringInvoiceEdit()
		{
			InitializeComponent();
			// The combo lists every enumFrequency value with Monthly as the default before any row
			// is bound to it.
			baseCombo1.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Monthly);
			if (!DesignMode)
			{
				rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();
				// Runs on construction, so a user without the maintenance role is stopped before
				// the form is ever shown.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rmDR.MaintenanceSecurityRole);
			}
		}

		private void ReceivableRecurringInvoiceEdit_Load(object sender, EventArgs e)
		{
			rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			bindingSource1.DataSource = DataSet.Tables["ReceivableRecurringInvoice"];
			// Only the first row is read for the caption; an Oid of zero or less marks a record
			// not yet saved.
			ReceivableRecurringInvoiceDR ridr = new ReceivableRecurringInvoiceDR(DataSet.Tables["ReceivableRecurringInvoice"].Rows[0]);
			if (ridr.Oid <= 0)
			{
				Text += " - NEW";
			}
			else
			{
				Text += " - " + ridr.Reference;
				SetStatusPanelOid(ridr.Oid.ToString());
			}
		}

		/// <summary>
		/// Overloaded Version to allow the main datatable to be read only,
		/// if user does not have permission.
		/// Public version of Show, that will limit access to the DataTable.
		/// This is used when the user does not have appropriate security rights to UPDATE the table.
		/// </summary>
		new public void Show()
		{
			DataTable securityDataTable = null;
			// With no SecurityCrud table the form opens fully editable. No read right throws
			// before showing; no update right opens it read only with the reason in the status
			// strip.
			if (DataSet.Tables.Contains("SecurityCrud"))
			{
				securityDataTable = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityDataTable.Rows[0]);
				if (!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if (!securityCrudDR.Update)
				{
					SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		/// <summary>
		/// Event handler activated when user accepts. Updates database and commits changes.
		/// </summary>
		public override bool HandleAccept()
		{
			// EndEdit pushes the value still being typed into the row, otherwise the last edited
			// field would not be saved.
			bindingSource1.EndEdit();
			try
			{
				DataSet changes = rService.SetReceivableRecurringInvoiceDataSet(DataSet);
				if (AcceptHandler != null) AcceptHandler(changes);
				return true;
			}
			catch (Exception ex)
			{
				// On failure the form stays open with the message shown, and false keeps it from
				// closing.
				StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Event handler activated when user cancels. Notifies daddy of what happened
		/// </summary>
		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			// An empty change summary means nothing was edited, so the form closes without asking.
			string updateText = HelperDataSet.GetMemberChangedDetails(DataSet);
			if (!String.IsNullOrEmpty(updateText))
			{
				string text = updateText + "\r\n\r\nSave Changes?";
				DialogResult result = MessageBox.Show(text, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					// Yes closes only if the save succeeds; a failed save keeps the form open.
					if (HandleAccept()) return true;		//Save changes
					return false;
				}
				else
				{
					if (result == DialogResult.Cancel)
					{
						return false;
					}
					else
					{
						if (result == DialogResult.No)
						{
							if (CancelHandler != null) CancelHandler(DataSet);		//Notify daddy of the problem
							return true;											//Force Exit
						}
					}
				}
			}
			return true;
		}
	}
}
