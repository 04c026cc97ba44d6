/*
 * Records a manual on-shelf quantity and average cost adjustment for one stock item at one branch,
 * and can also change that item's stock policy. Leaving the stock or branch lookup refreshes the
 * read-only on-shelf quantity from the current month's branch summary, and HandleAccept adds a
 * relative adjustment to that quantity. HandleAccept validates the entries, saves any policy
 * change, records the adjustment, then clears the fields so another item can be entered.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Stock Adjustment Edit Form
	/// </summary>
	public partial class NewStockAdjustmentEdit : BaseEditForm
	{
        /// <summary>
        /// Constructor
        /// </summary>
		public NewStockAdjustmentEdit()
		{
			InitializeComponent();

            // Fills the policy list from enumStockPolicy, defaulting to StockOnBehalfSupplier
            // until a stock item is chosen.
            cmbStockPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicy), enumStockPolicy.StockOnBehalfSupplier);

            if (!this.DesignMode)
			{
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = service.GetStockManagerDR();
                // Opening the form requires the quantity adjustment role; the separate average
                // cost role is checked in the Load handler.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockAdjustmentQuantitySecurityRole);
                lkupBranch.RestrictStaffInputBranch = true;
			}
		}

        private void GetOnShelfQuantity()
        {
            // Resets first, so the shown quantity drops to zero when the stock or branch is unset,
            // when the stock has no record at that branch, or when no summary exists this month.
            edtOnShelfQuantity.DecimalValue = 0.0M;
            if (lkupStock.IntValue > 0 && lkupBranch.IntValue > 0)
            {
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                StockBranchDR stockBranchDR = service.GetStockBranchDRFromStockAndBranch(lkupStock.IntValue, lkupBranch.IntValue);
                if (stockBranchDR != null)
                { 
                    // Asks for the summaries of this stock and branch for the month containing
                    // today, with the other filters zero, and uses the first one's on-shelf
                    // quantity.
                    System.Collections.ArrayList list = service.GetBranchSummariesForEitherStockAndBranchForParticularMonth(0, 0, 0, lkupStock.IntValue, lkupBranch.IntValue, 0, DateTime.Today);
                    if (list.Count > 0)
                    {
                        StockBranchSummaryDR stockBranchSummaryDR = (StockBranchSummaryDR)list[0];
                        edtOnShelfQuantity.DecimalValue = stockBranchSummaryDR.OnShelfQuantity;
                    }
                }
            }
        }

        private void lkupStock_Leave(object sender, EventArgs e)
        {
            // Skipped while the lookup is in its browse handling; otherwise the item's saved
            // policy is shown and the on-shelf quantity is reloaded.
            if (!lkupStock.InHandleBrowse)
            {
                try
                {
                    int stockOid = lkupStock.IntValue;
                    StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                    System.Data.DataSet ds = service.GetStockDataSet(false, stockOid,false, false, false, false, false, false, false, false);
                    StockDR stockDR = new StockDR(ds.Tables[0].Rows[0]);
                    if (stockDR != null)
                    {
                        cmbStockPolicy.SelectedValue = stockDR.StockPolicy;
                        GetOnShelfQuantity();
                    }
                }
                catch (Exception ex)
                {
                    // A failed lookup, such as an unknown stock, only shows in the status strip;
                    // the previous policy and quantity stay on screen.
                    StatusStripText = ex.Message;
                }
            }
        }

        private void lkupBranch_Leave(object sender, EventArgs e)
        {
            if (!lkupBranch.InHandleBrowse)
            {
                GetOnShelfQuantity();
            }
        }

        private void edtNewOnShelfQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                // A non-zero count moves focus past the Adjust By field to the average cost,
                // because only one of the two quantity fields may be used.
                if (edtNewOnShelfQuantity.DecimalValue != 0)
                {
                    edtNewAverageCost.Focus();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Handle Accept
        /// </summary>
		public override bool HandleAccept()
		{
			bool result = false;

			try
			{
                int stockOid = lkupStock.IntValue;
                int branchOid = lkupBranch.IntValue;

                if (stockOid <= 0)
                {
                    throw(new Exception("No stock item entered"));
                }
                if (branchOid <= 0)
                {
                    throw(new Exception("No branch code entered"));
                }
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                System.Data.DataSet ds = service.GetStockDataSet(false, stockOid,false, false, false, true, false, false, false, false);
                StockDR stockDR = new StockDR(ds.Tables[0].Rows[0]);

                // A policy change is saved here, before the checks below, so it is kept even if
                // the quantity entries are then rejected; the later message tells the user to
                // ignore that case.
                if (stockDR.StockPolicy != (enumStockPolicy)cmbStockPolicy.SelectedValue)
                {
                    stockDR.StockPolicy = (enumStockPolicy)cmbStockPolicy.SelectedValue;
                    service.SetStockDataSet(stockDR.Row.Table.DataSet);
                }

                // The component check reads the StockComponent table from the data set loaded
                // above.
                if (ds.Tables["StockComponent"].Rows.Count > 0)
                {
                    throw (new Exception("Stock items with components must have their components adjusted instead"));
                }

                decimal onShelfQuantity = edtNewOnShelfQuantity.DecimalValue;
                decimal averageCost = edtNewAverageCost.DecimalValue;
                decimal adjustQuantity = edtAdjustQuantityBy.DecimalValue;
                decimal newOnShelfQuantity = 0.0M;

                // Zero means a field was left empty, so a count and a relative adjustment cannot
                // both be given. It also means a count of zero cannot be entered as a new
                // quantity.
                if (onShelfQuantity != 0M && adjustQuantity != 0M)
                {
                    throw (new Exception("Enter EITHER New On Shelf Quantity OR Adjust On Shelf Quantity BY +-"));
                }

                if (onShelfQuantity == 0M && adjustQuantity == 0M && averageCost == 0M)
                {
                    throw (new Exception("Must Enter one of the On Shelf Quantity fields and/or Average Cost - (ignore this message if just changing Stock Policy)"));
                }

                if (onShelfQuantity != 0M)
                {
                    newOnShelfQuantity = onShelfQuantity;
                }
                else
                {
                    // In the relative case, with 10 on shelf and -3 entered, the new quantity is
                    // 7. When only a cost is entered, this yields the current quantity, so the
                    // shelf count stays as shown.
                    newOnShelfQuantity = adjustQuantity + edtOnShelfQuantity.DecimalValue;
                }

                string description = edtDescription.Text;
                if (string.IsNullOrEmpty(description))
                {
                    // Without a typed reason, the description becomes "Counted" or "Adjustment"
                    // followed by the entered number.
                    if (onShelfQuantity != 0M)
                    {
                        description = "Counted " + onShelfQuantity.ToString();
                    }
                    else
                    {
                        description = "Adjustment " + adjustQuantity.ToString();
                    }
                }
                service.RecordManualAdjustment(description, stockOid, branchOid, DateTime.Today, averageCost, newOnShelfQuantity,false,true);

                // Clears the entries and the stock lookup and returns focus there; the branch and
                // policy are left unchanged for the next item.
                edtNewOnShelfQuantity.DecimalValue = 0.0M;
                edtNewAverageCost.DecimalValue = 0.0M;
                edtAdjustQuantityBy.DecimalValue = 0.0M;
                edtOnShelfQuantity.DecimalValue = 0.0M;
                lkupStock.IntValue = 0;
                lkupStock.Focus();
            }
			catch ( Exception exception )
			{
				result = false;
				this.StatusStripText = exception.Message;
			}

			// result is never set to true, so this method returns false after a recorded
			// adjustment as well as after an error.
			return result;
		}

        /// <summary>
        /// Handle Cancel
        /// </summary>
		public override bool HandleCancel()
		{
			bool result = false;

			try
			{
				result = true;
			}
			catch ( Exception exception )
			{
				result = false;
				StatusStripText = exception.Message;
			}

			return result;

		}

        private void NewStockAdjustmentEdit_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = service.GetStockManagerDR();
                // Hides the average cost field and its label from users without the average cost
                // role; a hidden field keeps its zero, and HandleAccept then passes zero as the
                // cost.
                if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(stockManagerDR.StockAdjustmentAverageCostSecurityRole))
                {
                    edtNewAverageCost.Visible = false;
                    label_NewAverageCost.Visible = false;
                }
            }
        }
    }
}
