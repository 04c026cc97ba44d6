/*
 * Lets a user with the invoice-creation security role create receivable invoices for sales orders
 * whose packing slip has been printed. HandleAccept and the extra button run the same flow: build
 * a SQL query, fetch the matching orders with their account code, and call the receivable service
 * on each order in account-code order, logging progress to the list box. HandleAccept admits only
 * orders whose invoice schedule matches today's weekday. The button ignores the schedule,
 * excluding only on-demand orders. A shared running flag keeps a new run from starting while it is
 * set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;
namespace Veldazo {
    /// <summary>
    /// Creates receivable invoices from sales orders
    /// </summary>
    public partial class ReceivableInvoiceCreateForm : BaseEditForm {
        /// <summary>
        /// constructor
        /// </summary>
        public ReceivableInvoiceCreateForm() {
            // The role check runs only outside the designer, so opening the form in the designer
            // does not call the services. It happens before InitializeComponent, so no controls
            // exist yet when it runs.
            if (!DesignMode) {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.CreateInvoiceSecurityRole);
            }
            InitializeComponent();
        }
        /// <summary>
        /// HandleCancel
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel() {
            // Returns true in every case; the form holds no pending state to undo, because each
            // invoice is created as the loop reaches its order.
            return true;
        }
        /// <summary>
        /// Routes every status line to the list box, which is the only feedback the user gets
        /// during a run.
        /// </summary>
        private void progress(string progress) {
            baseListBox1.DisplayProgressInListBox(progress);
        }
        /// <summary>
        /// HandleAccept
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept() {
            try {
                // While the running guard is set, a second Accept does nothing. The flag is
                // cleared on a normal finish and in the outer catch, so a failure does not leave
                // the form blocked.
                if (!running) {
                    running = true;
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    // Today's weekday is read once and decides which weekly schedules join the OR
                    // group below.
                    DayOfWeek dayOfWeekToday = DateTime.Today.DayOfWeek;

                    progress("Create Invoices from sales orders - Start");
                    // Selects orders whose packing slip has been printed, that no staff member has
                    // locked, that have a good or overridden margin, and that are neither
                    // cancelled nor on-demand. The joined account code feeds both the progress
                    // text and the sort.
                    string sql = "SELECT SalesOrder.*, ";
                    sql += " Account.Code as AccountCode ";
                    sql += " FROM SalesOrder ";
                    sql += " INNER JOIN Account on Account.Oid = SalesOrder.ReceivableAccount";
                    sql += " WHERE SalesOrder.OID is not null ";
                    sql += " AND PackingSlipStatus = " + (int)PackingSlipStatus.APhysicalPackingSlipHasBeenPrinted;
                    sql += " AND LockedByStaff is null ";
                    sql += " AND ( MarginStatus = " + ((int)MarginStatus.Good).ToString();
                    sql += " OR MarginStatus = " + ((int)MarginStatus.GoodOverride).ToString();
                    sql += " ) ";
                    sql += " AND Status <> " + (int)SalesOrderStatus.Cancelled;
                    sql += " AND InvoiceCreateTime <> " + ((int)InvoiceCreateTimeType.OnDemand);
                    // The OR group always admits Daily and Never, and the weekday branches add
                    // their schedules. For example, on Friday the group holds Daily, Never,
                    // OnceAWeekOnFriday, TwiceAWeekOnTuesdayAndFriday and ThreeTimesAWeek. On
                    // Saturday or Sunday only Daily and Never remain.
                    sql += " AND ( InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.Daily).ToString();
                    sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.Never).ToString();
                    if (dayOfWeekToday == DayOfWeek.Monday) {
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.OnceAWeekOnMonday).ToString();
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.TwiceAWeekOnMondayAndThurday).ToString();
                    }
                    if (dayOfWeekToday == DayOfWeek.Tuesday) {
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.OnceAWeekOnTuesday).ToString();
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.TwiceAWeekOnTuesdayAndFriday).ToString();
                    }
                    if (dayOfWeekToday == DayOfWeek.Wednesday) {
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.OnceAWeekOnWednesday).ToString();
                    }
                    if (dayOfWeekToday == DayOfWeek.Thursday) {
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.OnceAWeekOnThursday).ToString();
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.TwiceAWeekOnMondayAndThurday).ToString();
                    }
                    if (dayOfWeekToday == DayOfWeek.Friday) {
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.OnceAWeekOnFriday).ToString();
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.TwiceAWeekOnTuesdayAndFriday).ToString();
                        sql += "	OR InvoiceCreateTime = " + ((int)InvoiceCreateTimeType.ThreeTimesAWeek).ToString();
                    }
                    sql += " ) ";
                    sql += " ORDER BY Account.Code ";
                    DataSet dataSet = commonService.GetDataSetFromSql(sql);
                    // Only the first table of the returned set is read.
                    DataTable dataTable = dataSet.Tables[0];
                    int orderProcessed = 0;
                    foreach (DataRow row in dataTable.Rows) {
                        SalesOrderDR salesOrderDR = new SalesOrderDR(row);
                        orderProcessed += 1;
                        // For example, the third of ten rows logs "Invoicing 3 of 10 Orders.
                        // Sales order " followed by the order code, " for " and the account code.
                        progress("Invoicing " + orderProcessed + " of " + dataTable.Rows.Count + " Orders.  Sales order " + salesOrderDR.Code + " for " + salesOrderDR.Row["AccountCode"]);
                        // Each order has its own try, so a failing order is logged and the loop
                        // carries on with the remaining rows.
                        try {
                            // Passes the order Oid with an empty string, a zero amount and
                            // DateTime.MinValue; the receivable service decides what these
                            // arguments select.
                            receivableService.SalesOrderInvoiceOutstandingPackingSlips(salesOrderDR.Oid, "", 0.0m, DateTime.MinValue);
                        } catch (Exception e) {
                            progress("Exception " + e.Message);
                        }
                    }
                    progress("Create Invoices from sales orders - Finish");
                    running = false;
                }
            } catch (Exception e) {
                // Errors outside the per-order try, such as a failing query, go to
                // DisplayException and end the run.
                DisplayException(e);
                running = false;
            }
            // Returns false on every path, including after a successful run.
            return false;
        }

        private bool running;

        /// <summary>
        /// Runs the same flow as HandleAccept but drops the weekday schedule group. Any order that
        /// passes the other filters is invoiced whatever its InvoiceCreateTime, except OnDemand.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            //Create ALL invoices, no matter what time, even if no time/invoice create time specified
            try {
                // Shares the running flag with HandleAccept, so neither path starts while the flag
                // is set.
                if (!running) {
                    running = true;
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                    progress("Create Invoices from sales orders - Start");
                    string sql = "SELECT SalesOrder.*, ";
                    sql += " Account.Code as AccountCode ";
                    sql += " FROM SalesOrder ";
                    sql += " INNER JOIN Account on Account.Oid = SalesOrder.ReceivableAccount";
                    sql += " WHERE SalesOrder.OID is not null ";
                    sql += " AND PackingSlipStatus = " + (int)PackingSlipStatus.APhysicalPackingSlipHasBeenPrinted;
                    sql += " AND LockedByStaff is null ";
                    sql += " AND ( MarginStatus = " + ((int)MarginStatus.Good).ToString();
                    sql += " OR MarginStatus = " + ((int)MarginStatus.GoodOverride).ToString();
                    sql += " ) ";
                    sql += " AND Status <> " + (int)SalesOrderStatus.Cancelled;
                    sql += " AND InvoiceCreateTime <> " + ((int)InvoiceCreateTimeType.OnDemand);
                    sql += " ORDER BY Account.Code ";
                    DataSet dataSet = commonService.GetDataSetFromSql(sql);
                    DataTable dataTable = dataSet.Tables[0];
                    int orderProcessed = 0;
                    foreach (DataRow row in dataTable.Rows) {
                        SalesOrderDR salesOrderDR = new SalesOrderDR(row);
                        orderProcessed += 1;
                        progress("Invoicing " + orderProcessed + " of " + dataTable.Rows.Count + " Orders.  Sales order " + salesOrderDR.Code + " for " + salesOrderDR.Row["AccountCode"]);
                        try {
                            receivableService.SalesOrderInvoiceOutstandingPackingSlips(salesOrderDR.Oid, "", 0.0m, DateTime.MinValue);
                        } catch (Exception ex) {
                            progress("Exception " + ex.Message);
                        }
                    }
                    progress("Create Invoices from sales orders - Finish");
                    running = false;
                }
            } catch (Exception ex) {
                DisplayException(ex);
                running = false;
            }
        }

        private void button_Accept_Click(object sender, EventArgs e) {

        }
    }
}
