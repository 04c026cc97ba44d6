/*
 * Runs the stock month close from a window that logs each step in a list box. The constructor
 * throws when the user lacks the maintenance role, and otherwise shows the month ending about to
 * close. Accept passes the list box's display method to CloseMonth as the progress sink, then
 * reads the stock manager again to show the new month ending. A failure is listed in the same box.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Closes the stock month the stock manager is on (Stock.StockCloseMonth), listing its progress.
	/// Needs the stock maintenance role.
	/// </summary>
	public class StockCloseMonthForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private BaseListBox baseListBox1;
		/// <summary>
		/// Set for the whole close: a second Accept does nothing, and Cancel is refused.
		/// </summary>
		private bool running;

		public StockCloseMonthForm()
		{
			this.InitializeComponent();
			if (!this.DesignMode)
			{
				StockManagerDR stockManagerDR = ClientApplicationManager.Instance.Factory.GetStockService().GetStockManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
				this.baseListBox1.DisplayProgressInListBox("Accept closes the stock month ending " + stockManagerDR.MonthEndingDate.ToString("dd-MMM-yy"));
			}
		}

		public override bool HandleAccept()
		{
			if (this.running)
			{
				return false;
			}
			this.running = true;
			try
			{
				new Stock.StockCloseMonth().CloseMonth(this.baseListBox1.DisplayProgressInListBox);
				this.baseListBox1.DisplayProgressInListBox("Stock month closed; now on the month ending "
					+ ClientApplicationManager.Instance.Factory.GetStockService().GetStockManagerDR().MonthEndingDate.ToString("dd-MMM-yy"));
			}
			catch (Exception ex)
			{
				this.baseListBox1.DisplayProgressInListBox(ex.Message);
			}
			finally
			{
				this.running = false;
			}
			// False whether the close succeeded or failed.
			return false;
		}

		public override bool HandleCancel()
		{
			// Cancel is allowed only when no close is running.
			return !this.running;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.SuspendLayout();
			this.baseListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.baseListBox1.Location = new System.Drawing.Point(12, 12);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(560, 300);
			this.baseListBox1.TabIndex = 0;
			this.button_Cancel.Location = new System.Drawing.Point(497, 325);
			this.button_Accept.Location = new System.Drawing.Point(381, 325);
			this.ClientSize = new System.Drawing.Size(584, 360);
			this.Controls.Add(this.baseListBox1);
			this.Name = "StockCloseMonthForm";
			this.Text = "Stock Close Month";
			this.ResumeLayout(false);
		}
	}
}
