using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Browse of the stock lists (named lists of items and quantities) by code, keywords and
	/// active flag. In a look-up Accept hands back the highlighted list as a StockListDR;
	/// otherwise it edits it in a StockListEdit, as Add does a new one.
	/// </summary>
	public class StockListBrowse : CodeTableBrowse
	{
		public StockListBrowse()
		{
			this.TableName = "StockList";
			this.MakeDR = row => new StockListDR(row);
			this.Name = "StockListBrowse";
			this.Text = "Stock List Browse";
		}

		/// <summary>
		/// The code and keyword boxes under the names the stock list look-up gives them.
		/// </summary>
		public UpperCaseEdit upperCaseEditCode
		{
			get { return this.upperCaseEdit_Code; }
		}

		public UpperCaseEdit upperCaseEditKeywords
		{
			get { return this.upperCaseEdit_Keywords; }
		}

		public override void HandleEdit()
		{
			try
			{
				if (this.SelectedOid == 0)
				{
					throw new Exception("Highlight a stock list first");
				}
				this.ShowEdit(ClientApplicationManager.Instance.Factory.GetStockService().GetStockListDataSet(this.SelectedOid));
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
				DataSet dataSet = ClientApplicationManager.Instance.Factory.GetStockService().GetStockListDataSet(0);
				DataTable list = dataSet.Tables["StockList"];
				DataRow row = list.NewRow();
				row["Oid"] = 0;
				row["Active"] = true;
				list.Rows.Add(row);
				this.ShowEdit(dataSet);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void ShowEdit(DataSet dataSet)
		{
			StockListEdit form = new StockListEdit();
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
					throw new Exception("Highlight a stock list first");
				}
				if (MessageBox.Show("Delete this stock list?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					ClientApplicationManager.Instance.Factory.GetStockService().DeleteStockList(this.SelectedOid);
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
