/*
 * Shows the latest dispatches of one stock item in a read-only grid, optionally limited to one
 * receivable account, and opens a row's sales order for editing on double-click. Each constructor
 * runs CheckSecurity before InitializeComponent, then loads the stock record and passes it to
 * GetLastSold, which builds a SQL query, binds the first result table to the grid and extends the
 * window title. The double-click handler checks the order's edit lock, may clear it after
 * confirmation, and opens a SalesOrderEdit window. HandleAccept and HandleCancel do no work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Veldazo;
using System.Data;

namespace Veldazo
{
    public partial class StockLastSoldForm : BaseEditForm
    {
        /// <summary>
        /// Receives the out message from DoesUserContainSecurityRole and becomes the text of the
        /// exception thrown on refusal.
        /// </summary>
        string securityError = "";
        DataTable dt = new DataTable();

        /// <summary>
        /// Uses the first StockManager row; a ViewSecurityRole of 0 means no check at all.
        /// Otherwise both the view and maintenance roles are passed to DoesUserContainSecurityRole,
        /// and a false result throws, so the calling constructor fails and no form is created.
        /// </summary>
        private void CheckSecurity()
        {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            DataSet ds = stockService.GetStockManagerDataSet();
            StockManagerDR stockManagerDR = new StockManagerDR(ds.Tables["StockManager"].Rows[0]);

            if (stockManagerDR.ViewSecurityRole == 0)
                return;    // No Security set

            securityError = "";

            List<int> roles = new List<int>();
            roles.Add(stockManagerDR.ViewSecurityRole);
            roles.Add(stockManagerDR.MaintenanceSecurityRole);

            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(roles, out securityError))
            {
                throw new Exception(securityError);
            }
        }

        public StockLastSoldForm(int stockOid)
        {
            // Security runs before InitializeComponent, so a refused user gets the exception
            // before any controls are built.
            if (!DesignMode)
                CheckSecurity();

            InitializeComponent();

            SetDefaultsForADataGridView(dataGridViewBase1);

            // With a stockOid of 0 the grid stays unbound and the title keeps its designer text.
            if (stockOid == 0)    // Nothing to show...
                return;

            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            DataSet stockDS = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
            StockDR stockDR = new StockDR(stockDS);

            GetLastSold(stockDR, null, null);
        }


        /// <summary>
        /// Same as the single-argument constructor when receivableAccountOid is 0; otherwise the
        /// rows are limited to that account and the title names its client.
        /// </summary>
        public StockLastSoldForm(int stockOid, int receivableAccountOid)
        {
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                      
            if (!DesignMode)
                CheckSecurity();

            InitializeComponent();

            SetDefaultsForADataGridView(dataGridViewBase1);

            if (stockOid == 0)    // Nothing to show...
                return;

            // Get Stock
            DataSet stockDS = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
            StockDR stockDR = new StockDR(stockDS);

            // Get Receivable Account
            AccountDR accountDR = null;
            EntityDR entityDR = null;
            if (receivableAccountOid != 0)
            {
                DataSet accountDS = accountService.GetAccountDataSet(receivableAccountOid);
                accountDR = new AccountDR(accountDS);

                // Get Entity
                DataSet entityDS = commonService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
                entityDR = new EntityDR(entityDS);
            }

            GetLastSold(stockDR, accountDR, entityDR);
        }

        /// <summary>
        /// Get Last Sold from StockHistory and show it
        /// </summary>
        /// <param name="stockDR"></param>
        private void GetLastSold(StockDR stockDR, AccountDR receivableAccountDR, EntityDR entityDR)
        {
            // With an account, the filter goes into the middle query's {1} slot, the title gains "
            // to <entity> <account>", and the Client column is hidden because every row would show
            // the same client.
            if (stockDR == null)
                return;

            string whereClauseForReceivableAccount = "";
            if (receivableAccountDR != null)
            {
                whereClauseForReceivableAccount = string.Format("WHERE SO.ReceivableAccount = {0}", receivableAccountDR.Oid);
                Text += " to " + entityDR.Description + " " + receivableAccountDR.Description;
                dataGridViewBase1.Columns["colClient"].Visible = false;
            }


			// The innermost query takes packing slip lines for stock {0} joined to their order
			// lines, so each row is one dispatch, including negative quantities. NettPrice is
			// Price*(100-DiscountPercent)/100; for example price 20 with 15% discount gives
			// 20*85/100 = 17. The middle query joins each dispatch to its sales order for account,
			// branch and code, and applies the optional account filter.
			string customSql = string.Format(
			"SELECT TOP 100 --JQP 15Oct08 was 10, but KT needs more\r\n" +
				"E.Code As Client,\t\t\t\t\t\t\t\r\n" +
				"SB.Code As Brn,\r\n" +
				"Orders.Code As SalesOrderCode,\t\t\t\t\r\n" +
				"Orders.SalesOrder As SalesOrderOid,\t\t\t\t\r\n" +
				"SS.Code As Staff,\t\t\t\t\r\n" +
				"Orders.DispatchedDateTime as [Date],\t\t\t\t\r\n" +
				"Orders.Quantity, \r\n" +
                "Orders.Price,\r\n" +
                "Orders.DiscountPercent,\r\n" +
                "Orders.NettPrice,\r\n" +
                "Orders.ClientNotes\t\t\t\r\n" +
                "FROM \r\n" +
                "(SELECT \r\n" +
                "SO.ReceivableAccount,\r\n" +
                "SO.Branch As Branch,\r\n" +
                "SO.Code,\r\n" +
                "Supplied.SalesOrder,\r\n" +
                "Supplied.Staff As Staff,\t\t\t\t\t\r\n" +
                "Supplied.DispatchedDateTime,\r\n" +
                "Supplied.Quantity As Quantity,\r\n" +
                "Supplied.Price As Price,\t\t\t\t\r\n" +
                "Supplied.DIscountPercent As DiscountPercent,\t\t\t\t\r\n" +
                "Supplied.NettPrice As NettPrice,\t\t\t\t\r\n" +
                "Supplied.ClientNotes As ClientNotes\t\t\t\t\r\n" +
                "FROM dbo.SalesOrder SO\r\n" +
                "INNER JOIN\r\n" +
                "(SELECT\t\t\t\t\r\n" +
                "SOL.SalesOrder,\r\n" +
                "PS.DispatchedDateTime,\t\t\t\t\r\n" +
                "PS.Staff,\r\n" +
                "PSL.Quantity,\r\n" +
                "SOL.Price As Price,\r\n" +
                "SOL.DiscountPercent As DiscountPercent,\r\n" +
                "SOL.Price*(100-SOL.DiscountPercent)/100 As NettPrice,\r\n" +
                "SOL.ClientNotes\t\t\t\t\r\n" +
                "FROM dbo.PackingSlipLine PSL\r\n" +
                "INNER JOIN dbo.PackingSlip PS ON PSL.PackingSlip = PS.OID\r\n" +
                "INNER JOIN dbo.SalesOrderLine SOL ON PSL.SalesOrderLine = SOL.OID\r\n" +
                "INNER JOIN dbo.SalesOrder SO ON SOL.SalesOrder = SO.OID\r\n" +
                "INNER JOIN dbo.Stock S On SOL.Stock = S.OID\t\t\t\t\t\t\r\n" +
                "WHERE SOL.Stock = {0}\r\n" +
                "--AND PSL.Quantity > 0 // JQP 16Oct08 Show returns too, now that 100 are presented\t\r\n" +
                "--AND S.StockControl = 0 //JQP 15Oct08 - allow non-stock\t\t\r\n" + 
				") Supplied\r\n" +
				"ON Supplied.SalesOrder = SO.OID\r\n" +
				"{1}\r\n" +
				") Orders \r\n" +
				"INNER JOIN ReceivableAccount RA ON Orders.ReceivableAccount = RA.OID\r\n" +
				"INNER JOIN Account A ON RA.OID = A.OID\r\n" +
				"INNER JOIN Entity E ON A.MainEntity = E.OID\r\n" +
				"INNER JOIN Branch SB ON Orders.Branch = SB.OID\r\n" +
				"LEFT  JOIN Staff SS ON Orders.Staff = SS.OID\t\t\t\t\t\t\t\r\n" +
				"ORDER BY Orders.DispatchedDateTime Desc", stockDR.Oid, whereClauseForReceivableAccount);

			// The outer query adds client, branch and staff codes; staff is a left join so
			// dispatches without staff stay listed. Only the 100 newest by dispatch date are
			// returned. SalesOrderOid has no grid column but stays in the bound row for the
			// double-click handler. A null result leaves the grid empty and skips the title
			// suffix.
			DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(customSql);
			if (ds == null)
			{
				return;
			}

			dataGridViewBase1.DataSource = ds.Tables[0];

			// Appended after any account suffix, so the title reads "<form text> to <entity>
			// <account> (<code>: <description>)".
			Text += " (" + stockDR.Code + ": " + stockDR.FullDescription + ")";
		}

        #region Event Overrides

        /// <summary>
        /// The form only displays data, so Accept and Cancel both return true with no other work.
        /// </summary>
        public override bool HandleAccept()
        {
            return true;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        #endregion

        private void StockLastSoldForm_Load(object sender, System.EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Any failure here, such as no highlighted row or a missing order, is caught and shown as
        /// status strip text rather than in a dialog.
        /// </summary>
        private void dataGridViewBase1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataRow selected = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                int OrderOid = (Int32)selected["SalesOrderOid"];
                bool AllowEdit = true;
                string message;

					 CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The left outer join keeps the order row even when no matching user is found, so
                // the lock fields can still be read.
                DataSet ds = commonService.GetDataSetFromSql(
                    @"Select EditLockByUser, EditLockDateTime, U.Description from .[dbo].[SalesOrder] SO
			left outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid 
			WHERE SO.Oid=" + OrderOid);

                if (ds == null || ds.Tables.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataTable dt = ds.Tables[0];
                if (dt == null || dt.Rows.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataRow dr = dt.Rows[0];
                int editlock = HelperObject.ObjectToInt(dr["EditLockByUser"]);
                DateTime editdate = HelperObject.ObjectToDateTime(dr["EditLockDateTime"]);

                // A non-zero EditLockByUser means locked. If the receivable manager allows only
                // administrators to reset orders and the user is not one, only the warning is
                // shown and editing is refused. Otherwise a Yes/No prompt defaulting to No is
                // shown; Yes clears the lock and then opens the order.
                if (editlock != 0)
                {
                    // Its locked, warn user, and allow if they really want to to continue
                    message = "Sales Order is currently being edited by " + HelperObject.ObjectToString(dr["Description"])
                                + ".\r\n" + "The edit was started " + editdate.ToLongDateString() + " at " + editdate.ToLongTimeString()+ ".\r\n";
                    // True means the user may continue past the lock; it is cleared only for
                    // non-admins when the manager setting limits unlocking to administrators.
                    bool canContinue = true;

                    // Some customers have a strict control over allowing the unlocking of SO's
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

                    if (receivableManagerDR.OnlyAdministratorsCanResetSalesOrders && !ClientApplicationManager.Instance.IsUserAdmin)
                    {
                        message = message + "Only an Administrator can reset the Sales Order and free it for Editing.";
                        canContinue = false;  // Don't allow non Admin to continue 
                    }

                    if (canContinue)
                    {   // Administrator - can continue....

								message = message + "Are you sure you wish to continue?";

							if (MessageBox.Show(message, "WARNING", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
								 {
									AllowEdit = true;
									clearEditLock(OrderOid);
								 }
								 else
								 {
									AllowEdit = false;
								 }
					  }
					  else
					  {
						  AllowEdit = false;
						  MessageBox.Show(message);	// Just the warning,
					  }

                }


                // AllowEdit starts true, so an unlocked order opens directly. The edit window
                // joins the same MDI parent and starts with focus on its packing slip staff
                // lookup.
                if (AllowEdit)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    DataSet SOds = receivableService.GetSalesOrderDataSet(true, OrderOid);
                    SalesOrderEdit soe = new SalesOrderEdit();
                    soe.MdiParent = MdiParent;
                    soe.DataSet = SOds;
                    soe.MaximiseHeight = true;
                    soe.Show();
                    soe.staffLookup_PackingSlipStaff.Focus();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

		  /// <summary>
		  /// An OrderOid of 0 makes no service call; otherwise UnlockSalesOrder is called before
		  /// the edit window loads the order.
		  /// </summary>
		  private void clearEditLock(int OrderOid)
		  {
			  if (OrderOid != 0)
			  {
				  ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesOrder(OrderOid);
			  }
		  }

    }
}
