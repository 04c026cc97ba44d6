using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Browse of the stock categories by code, keywords and active flag. In a look-up Accept
	/// hands back the highlighted category as a StockCategoryDR; otherwise it edits it in a
	/// StockCategoryEdit, as Add does a new one. Delete deletes a category no group uses.
	/// </summary>
	public class StockCategoryBrowse : CodeTableBrowse
	{
		public StockCategoryBrowse()
		{
			this.TableName = "StockCategory";
			this.MakeDR = row => new StockCategoryDR(row);
			this.Name = "StockCategoryBrowse";
			this.Text = "Stock Category Browse";
		}

		public override void HandleEdit()
		{
			try
			{
				if (this.SelectedOid == 0)
				{
					throw new Exception("Highlight a stock category first");
				}
				this.ShowEdit(ClientApplicationManager.Instance.Factory.GetStockService().GetStockCategoryDataSet(this.SelectedOid));
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(service.GetStockManagerDR().MaintenanceSecurityRole);
				this.ShowEdit(RecordDataSet.Construct("StockCategory", StockCategoryDR.DBColumnDefinitions));
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void ShowEdit(DataSet dataSet)
		{
			StockCategoryEdit form = new StockCategoryEdit();
			form.MdiParent = this.MdiParent;
			form.DataSet = dataSet;
			form.AcceptHandler = delegate { if (!this.IsDisposed) { this.HandleSearch(); } };
			form.Show();
		}

		public override void HandleDelete()
		{
			try
			{
				if (this.SelectedOid == 0)
				{
					throw new Exception("Highlight a stock category first");
				}
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(service.GetStockManagerDR().MaintenanceSecurityRole);
				if (MessageBox.Show("Delete this stock category?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					service.DeleteStockCategory(this.SelectedOid, false);
					this.HandleSearch();
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
