/*
 * Checks one stock item's branches and, when any holds more on hand plus on order than its set
 * maximum, opens a read-only, non-modal window listing them. The static check runs its query first
 * and builds the form only when rows come back, so a caller gets false and no window when nothing
 * is over.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Warns before more of a stock item is ordered when a branch already holds, with what is on
	/// order, more than its maximum: a window listing those branches.
	/// </summary>
	public class StockOverstockWarningForm : BaseForm
	{
		private DataGridViewBase dataGridViewBase1;
		private Label label1;

		public StockOverstockWarningForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Shows the warning when a branch of the stock holds (on hand and on order) more than its
		/// maximum quantity; returns whether it did.
		/// </summary>
		public static bool CheckAndDisplayIfOverStocked(int stockOid)
		{
			// A maximum of 0 counts as unset, so those branches are never listed, and null
			// quantities count as 0. For example, 8 on hand, 5 on order and a maximum of 10 gives
			// 13 > 10, so that branch is listed.
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(
				"SELECT Stock.Code AS StockCode, Branch.Code AS Branch, StockBranch.OnHand, StockBranch.OnOrderQuantity AS OnOrder, StockBranch.MaximumQuantity AS Maximum "
				+ "FROM StockBranch INNER JOIN Stock ON Stock.Oid = StockBranch.Stock INNER JOIN Branch ON Branch.Oid = StockBranch.Branch "
				+ "WHERE StockBranch.Stock = @p0 AND StockBranch.MaximumQuantity > 0 "
				+ "AND ISNULL(StockBranch.OnHand, 0) + ISNULL(StockBranch.OnOrderQuantity, 0) > StockBranch.MaximumQuantity ORDER BY Branch.Code", stockOid);
			if (table.Rows.Count == 0)
			{
				return false;
			}
			StockOverstockWarningForm form = new StockOverstockWarningForm();
			form.label1.Text = "Stock " + table.Rows[0]["StockCode"] + " is already held above its maximum in these branches";
			form.dataGridViewBase1.DataSource = table;
			foreach (Form open in Application.OpenForms)
			{
				if (open.IsMdiContainer)
				{
					form.MdiParent = open;
					break;
				}
			}
			form.Show();
			return true;
		}

		public override bool HandleAccept()
		{
			return true;
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(382, 231);
			this.button_Accept.Location = new System.Drawing.Point(276, 231);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(476, 20);
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.dataGridViewBase1.Location = new System.Drawing.Point(8, 32);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(476, 190);
			this.dataGridViewBase1.ReadOnly = true;
			this.ClientSize = new System.Drawing.Size(492, 265);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.label1);
			this.Name = "StockOverstockWarningForm";
			this.Text = "WARNING - Stock Over Maximum";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
