/*
 * Edits one StockBranch row from the DataSet the caller sets before loading. Place builds each
 * caption and bound control in code. Accept saves through the stock service only after the current
 * user's reorder role check.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a stock item's row at a branch: shows what is on hand and its average cost, and sets
	/// the reorder level, reorder quantity and most to hold (which need the stock branch reorder
	/// role).
	/// </summary>
	public class StockBranchEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.BindingSource bindingSource1;
		private GeneralTextEdit generalTextEdit_StockCode;
		private QuantityEdit quantityEdit_OnHand;
		private PriceEdit priceEdit_CurrentAverageCost;
		private QuantityEdit quantityEdit_ReorderLevel;
		private QuantityEdit quantityEdit_ReorderQuantity;
		private QuantityEdit quantityEdit_MaximumQuantity;

		public DataSet DataSet;

		public StockBranchEdit()
		{
			this.InitializeComponent();
		}

		private void StockBranchEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["StockBranch"];
			StockBranchDR stockBranchDR = new StockBranchDR(this.DataSet.Tables["StockBranch"].Rows[0]);
			this.Text += " - " + stockBranchDR.StockCode;
			this.SetStatusPanelOid(stockBranchDR.Oid.ToString());
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				// The role check runs before the save, so if it throws, nothing is saved and its
				// message goes to the status strip.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockService.GetStockManagerDR().StockBranchReorderMaintenanceSecurityRole);
				DataSet ds = stockService.SetStockBranchDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Cancel does not check for unsaved changes; it passes the data set to CancelHandler
			// and reports true.
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 140-wide caption above its control on 40-pixel rows: row 2 puts the label at
		/// y 88 and the control at y 104. TabIndex is taken from the control count before the pair
		/// is added, so tab order follows the call order. The read-only flag takes effect only on
		/// TextBox controls.
		/// </summary>
		private void Place(Control control, string caption, string property, string column, int x, int row, bool readOnly)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Location = new System.Drawing.Point(x, 8 + row * 40);
			label.Size = new System.Drawing.Size(140, 16);
			label.Text = caption;
			control.Location = new System.Drawing.Point(x, 24 + row * 40);
			control.Size = new System.Drawing.Size(140, 20);
			control.Name = column;
			control.TabIndex = this.Controls.Count;
			control.DataBindings.Add(new System.Windows.Forms.Binding(property, this.bindingSource1, column, true));
			if (readOnly && control is TextBox)
			{
				((TextBox)control).ReadOnly = true;
			}
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.generalTextEdit_StockCode = new Veldazo.GeneralTextEdit();
			this.quantityEdit_OnHand = new Veldazo.QuantityEdit();
			this.priceEdit_CurrentAverageCost = new Veldazo.PriceEdit();
			this.quantityEdit_ReorderLevel = new Veldazo.QuantityEdit();
			this.quantityEdit_ReorderQuantity = new Veldazo.QuantityEdit();
			this.quantityEdit_MaximumQuantity = new Veldazo.QuantityEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.bindingSource1.DataSource = typeof(Veldazo.StockBranchDR);
			this.Place(this.generalTextEdit_StockCode, "Stock", "Text", "StockCode", 12, 0, true);
			this.Place(this.quantityEdit_OnHand, "On Hand", "Value", "OnHand", 12, 1, true);
			this.Place(this.priceEdit_CurrentAverageCost, "Average Cost", "Value", "CurrentAverageCost", 162, 1, true);
			this.Place(this.quantityEdit_ReorderLevel, "Reorder Level", "Value", "ReorderLevel", 12, 2, false);
			this.Place(this.quantityEdit_ReorderQuantity, "Reorder Quantity", "Value", "ReorderQuantity", 162, 2, false);
			this.Place(this.quantityEdit_MaximumQuantity, "Maximum Quantity", "Value", "MaximumQuantity", 312, 2, false);
			this.button_Cancel.Location = new System.Drawing.Point(377, 140);
			this.button_Accept.Location = new System.Drawing.Point(261, 140);
			this.ClientSize = new System.Drawing.Size(464, 175);
			this.Name = "StockBranchEdit";
			this.Text = "Stock Branch";
			this.Load += new System.EventHandler(this.StockBranchEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
