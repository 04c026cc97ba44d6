/*
 * Shows one receivable invoice from a caller-supplied DataSet, bound to its invoice row. Only the
 * client and internal notes can be edited. Load binds the row, then uses the common service's SQL
 * calls to fetch the bill-to name, the invoice lines and the transaction's reference. HandleAccept
 * saves the set through the receivable service. The Preview button opens the invoice report for
 * this invoice's Oid. The controls are built in code by Place, which puts a caption label above
 * each text box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// An invoice of a customer: its date, reference, packing slips, amounts and lines; its client and
	/// internal notes may be changed, and it may be previewed.
	/// </summary>
	public class ReceivableInvoiceEdit : BaseEditForm
	{
		public DataSet DataSet;

		private BindingSource bindingSource1;
		private GeneralTextEdit generalTextEdit_Customer;
		private DateEdit dateEdit_InvoiceDate;
		private GeneralTextEdit generalTextEdit_YourReference;
		private GeneralTextEdit generalTextEdit_PackingSlipNos;
		private MoneyEdit moneyEdit_ExcludingTax;
		private MoneyEdit moneyEdit_Tax;
		private MoneyEdit moneyEdit_IncludingTax;
		private MemoEdit memoEdit_ClientNotes;
		private MemoEdit memoEdit_InternalNotes;
		private DataGridViewBase dataGridViewBase_Lines;
		private Button button_Preview;

		public ReceivableInvoiceEdit()
		{
			this.InitializeComponent();
		}

		private DataTable InvoiceTable
		{
			// Falls back to the first table when none is named "ReceivableInvoice"; Load renames
			// that table, so later reads find it by name.
			get { return this.DataSet.Tables.Contains("ReceivableInvoice") ? this.DataSet.Tables["ReceivableInvoice"] : this.DataSet.Tables[0]; }
		}

		private void ReceivableInvoiceEdit_Load(object sender, EventArgs e)
		{
			DataTable table = this.InvoiceTable;
			table.TableName = "ReceivableInvoice";
			this.bindingSource1.DataSource = table;
			ReceivableInvoiceDR invoice = new ReceivableInvoiceDR(table.Rows[0]);
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The bill-to account is used when it is non-zero, otherwise the receivable account.
			// The name is the entity description plus the account description, trimmed so that a
			// missing part leaves no stray space: a null entity with account "Main" gives " Main",
			// which becomes "Main".
			this.generalTextEdit_Customer.Text = service.GetStringFromSql("SELECT LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) "
				+ "FROM Account LEFT JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Oid = @p0",
				invoice.BillToReceivableAccount != 0 ? invoice.BillToReceivableAccount : invoice.ReceivableAccount);
			// The lines go straight into the grid, not into DataSet, so HandleAccept never sends
			// them.
			this.dataGridViewBase_Lines.DataSource = service.GetDataTableFromSql("SELECT * FROM ReceivableInvoiceLine WHERE ReceivableInvoice = @p0 ORDER BY Oid", invoice.Oid);
			this.Text += " - " + service.GetStringFromSql("SELECT OurReference FROM AccountTransaction WHERE Oid = @p0", invoice.AccountTransaction);
			this.SetStatusPanelOid(invoice.Oid.ToString());
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetReceivableService().SetReceivableInvoiceDataSet(this.DataSet);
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
			// Drops pending edits on the current row without asking about unsaved changes or
			// calling CancelHandler, and always returns true.
			this.bindingSource1.CancelEdit();
			return true;
		}

		private void button_Preview_Click(object sender, EventArgs e)
		{
			try
			{
				List<int> oids = new List<int>();
				// The report receives a list holding the single Oid of the first invoice row.
				oids.Add(new ReceivableInvoiceDR(this.InvoiceTable.Rows[0]).Oid);
				Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
				report.Init(oids, false, "");
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Puts an 18-pixel caption at (x, y) and the control just below it at y + 18. For example,
		/// Invoice Date at y 48 has its label from 48 to 66 and its edit from 66. Read-only
		/// controls are left out of the tab order. A null column leaves the control unbound, as for
		/// Bill To, which Load fills.
		/// </summary>
		private T Place<T>(T control, string name, string caption, int x, int y, int width, int height, string property, string column, bool readOnly) where T : TextBox
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(width, 18);
			label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Controls.Add(label);
			control.Name = name;
			control.Location = new System.Drawing.Point(x, y + 18);
			control.Size = new System.Drawing.Size(width, height);
			control.ReadOnly = readOnly;
			control.TabStop = !readOnly;
			if (column != null)
			{
				control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			}
			this.Controls.Add(control);
			return control;
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.dataGridViewBase_Lines = new DataGridViewBase();
			this.button_Preview = new Button();
			this.SuspendLayout();
			this.generalTextEdit_Customer = this.Place(new GeneralTextEdit(), "generalTextEdit_Customer", "Bill To", 12, 8, 460, 20, null, null, true);
			this.dateEdit_InvoiceDate = this.Place(new DateEdit(), "dateEdit_InvoiceDate", "Invoice Date", 12, 48, 100, 20, "Value", "InvoiceDate", true);
			this.generalTextEdit_YourReference = this.Place(new GeneralTextEdit(), "generalTextEdit_YourReference", "Your Reference", 118, 48, 170, 20, "Text", "YourReference", true);
			this.generalTextEdit_PackingSlipNos = this.Place(new GeneralTextEdit(), "generalTextEdit_PackingSlipNos", "Packing Slips", 294, 48, 178, 20, "Text", "PackingSlipNos", true);
			this.moneyEdit_ExcludingTax = this.Place(new MoneyEdit(), "moneyEdit_ExcludingTax", "Excluding Tax", 12, 88, 100, 20, "Value", "ExcludingTaxAmount", true);
			this.moneyEdit_Tax = this.Place(new MoneyEdit(), "moneyEdit_Tax", "Tax", 118, 88, 100, 20, "Value", "TaxAmount", true);
			this.moneyEdit_IncludingTax = this.Place(new MoneyEdit(), "moneyEdit_IncludingTax", "Including Tax", 224, 88, 100, 20, "Value", "IncludingTaxAmount", true);
			this.memoEdit_ClientNotes = this.Place(new MemoEdit(), "memoEdit_ClientNotes", "Client Notes", 12, 128, 228, 40, "Text", "ClientNotes", false);
			this.memoEdit_InternalNotes = this.Place(new MemoEdit(), "memoEdit_InternalNotes", "Internal Notes", 246, 128, 226, 40, "Text", "InternalNotes", false);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(12, 192);
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(460, 160);
			this.dataGridViewBase_Lines.ReadOnly = true;
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.button_Preview.Name = "button_Preview";
			this.button_Preview.Text = "Preview";
			this.button_Preview.Location = new System.Drawing.Point(12, 362);
			this.button_Preview.Size = new System.Drawing.Size(90, 23);
			this.button_Preview.Click += new EventHandler(this.button_Preview_Click);
			this.Controls.Add(this.button_Preview);
			this.button_Cancel.Location = new System.Drawing.Point(372, 362);
			this.button_Accept.Location = new System.Drawing.Point(266, 362);
			this.ClientSize = new System.Drawing.Size(484, 396);
			this.Name = "ReceivableInvoiceEdit";
			this.Text = "Invoice";
			this.Load += new EventHandler(this.ReceivableInvoiceEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
