/*
 * Browses stock transfers through the shared code-table browse. It shows the Notes column as the
 * description, and the Active switch, relabelled "Not Received", limits the list by status. Add
 * builds a new transfer in a DataSet fetched for Oid 0, stamped with the user's branch and staff,
 * and Edit fetches the selected transfer's DataSet. Both open StockTransferEdit as a child of the
 * same MDI parent and rerun the search after it is accepted.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Browse of the stock transfers by number and notes (open and in transit ones, unless all
	/// are asked for); adds a transfer from the user's branch and opens one in StockTransferEdit
	/// to send, receive or change it.
	/// </summary>
	public class StockTransferBrowse : CodeTableBrowse
	{
		public StockTransferBrowse()
		{
			this.TableName = "StockTransfer";
			this.DescriptionColumn = "Notes";
			// Wraps each browse row so the base class can read the record, such as its Oid.
			this.MakeDR = row => new StockTransferDR(row);
			this.switchEdit_Active.Text = "Not Received";
			this.Text = "Stock Transfer Browse";
		}

		protected override string ActiveCondition
		{
			// This depends on the numeric order of enumStockTransferStatus: every status whose
			// value is not above StockGoodsInTransit counts as not received.
			get { return "Status <= " + (int)enumStockTransferStatus.StockGoodsInTransit; }
		}

		public override void HandleAdd()
		{
			try
			{
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				// Throws when the user lacks the transfer maintenance role, so no DataSet is
				// fetched and the message goes to the status strip.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockService.GetStockManagerDR().StockTransferMaintenanceSecurityRole);
				DataSet dataSet = stockService.GetStockTransferDataSet(0);
				DataTable table = dataSet.Tables["StockTransfer"];
				// Makes sure both tables have the columns the record wrappers use before the new
				// row's fields are written.
				VeldazoDR.AddColumnsToTable(table, StockTransferDR.DBColumnDefinitions);
				VeldazoDR.AddColumnsToTable(dataSet.Tables["StockTransferLine"], StockTransferLineDR.DBColumnDefinitions);
				StockTransferDR transferDR = new StockTransferDR(table.NewRow());
				transferDR.Status = enumStockTransferStatus.Open;
				transferDR.FromBranch = ClientApplicationManager.Instance.StaffBranchOid;
				transferDR.RequestedByStaff = ClientApplicationManager.Instance.StaffOid;
				// The row is added only after its defaults are set, so it joins the table already
				// filled.
				table.Rows.Add(transferDR.Row);
				this.ShowEdit(dataSet);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				if (this.SelectedOid <= 0)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				this.ShowEdit(ClientApplicationManager.Instance.Factory.GetStockService().GetStockTransferDataSet(this.SelectedOid));
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void ShowEdit(DataSet dataSet)
		{
			StockTransferEdit form = new StockTransferEdit();
			form.MdiParent = this.MdiParent;
			form.DataSet = dataSet;
			// The saved object passed back is ignored; the browse just searches again so the list
			// shows the change.
			form.AcceptHandler = callbackObject => this.HandleSearch();
			form.Show();
		}
	}
}
