/*
 * Shows one packing slip taken from a DataSet that the caller sets before the form loads. Its
 * editable columns bind to the "PackingSlip" table through one binding source, while the customer
 * text, the lines and the order code in the title are filled separately at load time. Loading
 * locks the whole form once the slip carries an invoice. Accepting sends the whole DataSet to the
 * receivable service, copies the saved slip row back onto a caller's row kept elsewhere, and then
 * calls the accept handler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A packing slip of a sales order: the customer it went to, who dispatched it, its notes and
	/// its lines; the staff member, taken by and notes may be changed while it is not invoiced.
	/// </summary>
	public class PackingSlipEdit : BaseEditForm
	{
		/// <summary>
		/// Must be set before Load runs; the first row of its "PackingSlip" table is the slip shown
		/// and saved.
		/// </summary>
		public DataSet DataSet;
		/// <summary>
		/// Optional row owned by the caller, refreshed from the saved result only when it lies
		/// outside this DataSet.
		/// </summary>
		public DataRow DataRow;
		/// <summary>
		/// Shown as-is in the read-only customer box; it is neither bound nor saved.
		/// </summary>
		public string CustomerNameAndAddress = "";

		private BindingSource bindingSource1;
		private MemoEdit memoEdit_Customer;
		private DateEdit dateEdit_Dispatched;
		private StaffLookup staffLookup_Staff;
		private NameEdit nameEdit_TakenBy;
		private MemoEdit memoEdit_PackingSlipNotes;
		private MemoEdit memoEdit_InternalNotes;
		private DataGridViewBase dataGridViewBase_Lines;

		public PackingSlipEdit()
		{
			this.InitializeComponent();
		}

		private void PackingSlipEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["PackingSlip"];
			PackingSlipDR slip = new PackingSlipDR(this.DataSet.Tables["PackingSlip"].Rows[0]);
			this.memoEdit_Customer.Text = this.CustomerNameAndAddress;
			// The lines are read fresh from the database by the slip's Oid rather than from the
			// DataSet, so the grid is display-only and never saved back.
			DataTable lines = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(
				"SELECT Stock.Code AS StockCode, Stock.FullDescription AS StockDescription, PackingSlipLine.Quantity FROM PackingSlipLine "
				+ "LEFT JOIN Stock ON Stock.Oid = PackingSlipLine.Stock WHERE PackingSlipLine.PackingSlip = @p0 ORDER BY PackingSlipLine.Oid", slip.Oid);
			this.dataGridViewBase_Lines.DataSource = lines;
			string code = ClientApplicationManager.Instance.Factory.GetCommonService().GetStringFromSql("SELECT Code FROM SalesOrder WHERE Oid = @p0", slip.SalesOrder);
			this.Text += " - " + code + "-" + slip.PackingSlipNo;
			this.SetStatusPanelOid(slip.Oid.ToString());
			// A nonzero ReceivableInvoice means the slip has been invoiced, so every field is
			// locked.
			if (slip.ReceivableInvoice != 0)
			{
				this.SetFormReadOnly();
				this.StatusStripText = "Packing slip has been invoiced";
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetReceivableService().SetPackingSlipDataSet(this.DataSet);
				// When DataRow belongs to this DataSet, binding has already changed it and the
				// copy is skipped; a row from another DataSet would otherwise keep its old values.
				if (this.DataRow != null && this.DataRow.Table.DataSet != this.DataSet)
				{
					VeldazoDR.CopyFromOneRowToAnotherRow(saved.Tables["PackingSlip"].Rows[0], this.DataRow);
				}
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(saved.Tables["PackingSlip"].Rows[0]);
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
			this.bindingSource1.CancelEdit();
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataRow);
			}
			return true;
		}

		/// <summary>
		/// Adds an 18-pixel caption label at (x, y) and puts the control just below it; for
		/// example, x 12 and y 86 put the label at 86 and the editor at 104. A null column leaves
		/// the control unbound, as for the customer box.
		/// </summary>
		private T Place<T>(T control, string name, string caption, int x, int y, int width, int height, string property, string column) where T : Control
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
			this.SuspendLayout();
			this.memoEdit_Customer = this.Place(new MemoEdit(), "memoEdit_Customer", "Customer", 12, 8, 460, 56, null, null);
			this.memoEdit_Customer.ReadOnly = true;
			this.memoEdit_Customer.TabStop = false;
			this.dateEdit_Dispatched = this.Place(new DateEdit(), "dateEdit_Dispatched", "Dispatched", 12, 86, 100, 20, "Value", "DispatchedDateTime");
			this.dateEdit_Dispatched.ReadOnly = true;
			this.staffLookup_Staff = this.Place(new StaffLookup(), "staffLookup_Staff", "Packing Slip Staff", 118, 86, 200, 20, "Value", "Staff");
			this.nameEdit_TakenBy = this.Place(new NameEdit(), "nameEdit_TakenBy", "Taken By", 324, 86, 148, 20, "Text", "TakenBy");
			this.memoEdit_PackingSlipNotes = this.Place(new MemoEdit(), "memoEdit_PackingSlipNotes", "Packing Slip Notes", 12, 126, 228, 40, "Text", "PackingSlipNotes");
			this.memoEdit_InternalNotes = this.Place(new MemoEdit(), "memoEdit_InternalNotes", "Internal Notes", 246, 126, 226, 40, "Text", "InternalNotes");
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(12, 190);
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(460, 160);
			this.dataGridViewBase_Lines.ReadOnly = true;
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.button_Cancel.Location = new System.Drawing.Point(372, 360);
			this.button_Accept.Location = new System.Drawing.Point(266, 360);
			this.ClientSize = new System.Drawing.Size(484, 394);
			this.Name = "PackingSlipEdit";
			this.Text = "Packing Slip";
			this.Load += new EventHandler(this.PackingSlipEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
