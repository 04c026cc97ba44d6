/*
 * Records goods received against a purchase order, and goods returned from it, then creates the
 * resulting delivery and return notes. Leaving the purchase order lookup loads the order into
 * purchaseOrderDS and zeroes each line's ReceivedToday and ReturnedToday. The lines are then bound
 * to two grids, both views over the one line table, so an edit in either grid changes the same
 * DataRow. Accept checks the entries and asks the payable service to create the notes, then prints
 * or previews the packing slips, invoices and return note that result, and may email packing
 * slips. The form is then cleared for the next order. The freight button and the quick-entry
 * fields also work on the loaded order, and a null purchaseOrderDS means no order is loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public partial class PayableReceiveGoodsInEdit : BaseEditForm
    {
        /// <summary>
        /// Stock service fetched once when the form is built and used for buying-instruction
        /// lookups; button_AddFreight_Click declares a local of the same name that hides this field
        /// inside that method.
        /// </summary>
        private StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
        /// <summary>
        /// Dataset of the loaded purchase order. Null means no order is loaded: HandleAccept,
        /// CheckCanCreatePackingSlipsForSalesOrders and button_AddFreight_Click throw on null, and
        /// ClearFormDetails sets it back to null.
        /// </summary>
        private DataSet purchaseOrderDS;
        /// <summary>
        /// The "PurchaseOrderLine" table that both grids view. Its ReceivedToday and ReturnedToday
        /// columns hold this session's entries. A null value makes IsSomeReceivedTodayOrReturned
        /// report that nothing was entered.
        /// </summary>
        private DataTable purchaseOrderLineDT;

        public PayableReceiveGoodsInEdit()
        {
            InitializeComponent();
            // The lookup setting is applied only at run time, not while the form is hosted in the
            // designer.
            if (!DesignMode)
            {
                purchaseOrderLookUp1.RestrictStaffInputBranch = true;
            }
        }

        /// <summary>
        /// Loads the order selected in the lookup. An IntValue of 0 means nothing is selected, and
        /// the method then returns without touching the dataset, the memo or the grids, so any
        /// previously loaded order stays in place. Otherwise it fetches the order, shows its
        /// internal notes in the read-only memo, zeroes the per-line entry columns and rebinds both
        /// grids.
        /// </summary>
        private void CheckAndSetUpPurchaseOrderDetails()
        {
            int poid = purchaseOrderLookUp1.IntValue;
            if (poid != 0)
            {
                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                purchaseOrderDS = pService.GetPurchaseOrderDataSet(poid);
                PurchaseOrderDR poDR = new PurchaseOrderDR(purchaseOrderDS);
                // PurchaseOrderDR is built over the whole dataset here, so its properties come
                // from the order header and not from a line.
                memoEdit1.Text = poDR.InternalNotes;
                purchaseOrderLineDT = purchaseOrderDS.Tables["PurchaseOrderLine"];
                foreach (System.Data.DataRow dr in purchaseOrderLineDT.Rows)
                {
                    PurchaseOrderLineDR poldr = new PurchaseOrderLineDR(dr);
                    // Each load starts with no receipts or returns. IsSomeReceivedTodayOrReturned,
                    // HandleCancel and HandleAccept then see only what the user types after this
                    // point.
                    poldr.ReceivedToday = 0;
                    poldr.ReturnedToday = 0;
                }

                // Binding happens after the zeroing, so the grids never show stale quantities from
                // an earlier load.
                BindDataGridsToViews();
            }
        }

        /// <summary>
        /// Splits the line table into two DataViews on NotYetSuppliedQuantity. A line whose value
        /// is, say, 6 appears only in the top grid, and a line with 0 appears only in the bottom
        /// "Already Received" grid. Both views share the same rows, so setting a quantity through
        /// either grid writes the same DataRow that HandleAccept later reads.
        /// </summary>
        private void BindDataGridsToViews()
        {
            DataView notYetReceived = new DataView(purchaseOrderLineDT);
            notYetReceived.RowFilter = "NotYetSuppliedQuantity <> 0";

            dataGridViewBase_NotYetReceived.DataSource = notYetReceived;

            DataView alreadyReceived = new DataView(purchaseOrderLineDT);
            alreadyReceived.RowFilter = "NotYetSuppliedQuantity = 0";

            dataGridViewBase_AlreadyReceived.DataSource = alreadyReceived;
        }

        private void ClearFormDetails()
        {
            purchaseOrderLookUp1.IntValue = 0;
            branchLookUp1.IntValue = 0;
            // The grid sources are detached before the dataset fields are nulled, so neither grid
            // keeps views over rows that are being dropped.
            dataGridViewBase_AlreadyReceived.DataSource = null;
            dataGridViewBase_NotYetReceived.DataSource = null;
            upperCaseEdit_SupplierDeliveryNoteNo.Text = "";
            upperCaseEdit_SupplierGoodsReturnNotes.Text = "";
            upperCaseEdit_SupplierGoodsReturnMethodNotes.Text = "";
            upperCaseEdit_SupplierGRA.Text = "";
            memoEdit1.Text = "";
            moneyEdit_FreightPurchaseOrder.DecimalValue = 0;
            moneyEdit_FreightSalesOrder.DecimalValue = 0;
            // Focus returns to the purchase order lookup so the next order can be entered at once.
            // Its Leave handler then reloads when the user moves on.
            purchaseOrderLookUp1.Focus();

            // With both fields null, IsSomeReceivedTodayOrReturned returns false, so a later
            // Cancel closes without the save prompt. The staff lookup, both switches and the
            // quick-entry fields are not reset here and keep their values.
            purchaseOrderDS = null;
            purchaseOrderLineDT = null;
        }

        /// <summary>
        /// Decides whether a cancel may go ahead: true lets it proceed and false keeps the form
        /// open. If nothing has been entered it returns true at once. Otherwise it asks
        /// Yes/No/Cancel: No discards the entries and returns true, Cancel returns false, and Yes
        /// runs HandleAccept.
        /// </summary>
        public override bool HandleCancel()
        {
            if (!IsSomeReceivedTodayOrReturned())
            {
                return true;
            }

            string strMessage = "Save Changes?";

            DialogResult dr = MessageBox.Show(strMessage, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            //Decide what to do 
            if (dr == DialogResult.Yes)
            {
                // The result of HandleAccept is ignored and the form stays open either way. After
                // a successful save the form has already been cleared; after a failure the error
                // sits in the status strip.
                HandleAccept();
                return false;
            }
            else
            {
                if (dr == DialogResult.Cancel)   //cancel the closing.
                {
                    return false;
                }
                else
                {
                    if (dr == DialogResult.No)    //don't save, close, leave
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Scans the line table and returns true at the first line whose ReturnedToday or
        /// ReceivedToday is non-zero, so a negative receipt counts too. For example, if every line
        /// is zero except one with ReceivedToday of -2, it returns true. It returns false when no
        /// order is loaded or every line is zero.
        /// </summary>
        private bool IsSomeReceivedTodayOrReturned()
        {
            if (purchaseOrderLineDT != null)
            {
                foreach (System.Data.DataRow dr in purchaseOrderLineDT.Rows)
                {
                    PurchaseOrderLineDR poldr = new PurchaseOrderLineDR(dr);
                    if (poldr.ReturnedToday != 0)
                    {
                        return true;
                    }
                    if (poldr.ReceivedToday != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stops Accept while any sales order supplied from this purchase order is open for
        /// editing. The query follows the allocations from this order's lines to sales order lines
        /// and then to their sales orders. It keeps only orders with an EditLockDateTime and names
        /// the staff member through the lock's user record. Because those joins are inner joins, a
        /// lock whose user has no staff row is not listed. The thrown exception reaches
        /// HandleAccept's catch, so nothing has been created at that point.
        /// </summary>
        private void CheckCanCreatePackingSlipsForSalesOrders()
        {
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            if (purchaseOrderDS == null) { throw new Exception("Purchase order details not selected"); }
            PurchaseOrderDR poDR = new PurchaseOrderDR(purchaseOrderDS);
            System.Text.StringBuilder msg = new System.Text.StringBuilder();
            // The order's Oid is formatted into the SQL text as its placeholder value. DISTINCT
            // collapses several allocated lines on the same sales order into one row.
            string sql = string.Format(@"
						SELECT DISTINCT
						SO.Code As SalesOrderCode,
						SO.EditLockDateTime,
						STF.Code As StaffCode
						FROM PurchaseOrderLineAllocation POLA
						INNER JOIN PurchaseOrderLine POL ON POLA.PurchaseOrderLine = POL.Oid
						INNER JOIN SalesOrderLine SOL ON POLA.SalesOrderLine = SOL.Oid
						INNER JOIN SalesOrder SO ON SOL.SalesOrder = SO.Oid
						INNER JOIN [User] USR ON SO.EditLockByUser = USR.Oid --ABC 11May09 USER, Not Staff, so extra join
						INNER JOIN Staff STF ON USR.Staff = STF.Oid						
						WHERE 
						SO.EditLockDateTime IS NOT NULL
						AND POL.PurchaseOrder = {0}
						", poDR.Oid.ToString());
            DataSet ds = cService.GetDataSetFromSql(sql);
            // No tables or no rows means no locks, so Accept may continue.
            if (ds.Tables.Count==0 || ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                // One line is added per locked order, in the form "staff started editing order
                // time".
                msg.Append("\r\n" + HelperObject.ObjectToString(dr["StaffCode"]) + " started editing " + HelperObject.ObjectToString(dr["SalesOrderCode"]) + " " + HelperObject.ObjectToDateTime(dr["EditLockDateTime"]));
            }
            // Every row appends text, so any returned row leads to this throw. The user is told
            // who to ask to save before accepting again.
            if (msg.Length > 0)
            {
                throw new Exception("Ask staff to SAVE their Sales Orders, then choose Accept again" + msg.ToString());
            }
        }

        /// <summary>
        /// Warns when a delivery note for this order has already been received today. It returns
        /// true only when the user answers No, and the callers then clear the form. It returns
        /// false when there is no match or the user confirms this is a different delivery. The
        /// query adds to each note its staff code, its branch (the note's own branch, else the
        /// order's), its line count and total quantity, and its packing slip count. Because the
        /// line totals use an inner join, notes with no lines are not found.
        /// </summary>
        private bool AlreadyReceivedInToday()
        {
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PurchaseOrderDR poDR = new PurchaseOrderDR(purchaseOrderDS);

            string sql = @"
SELECT 
DN.*,
S.Code As StaffCode,
B.Code As BranchCode,
DNL.Lines,
DNL.Quantity,
ISNULL(PS.PackingSlips,0) As PackingSlips
FROM 
DeliveryNote DN
INNER JOIN PurchaseOrder PO On DN.PurchaseOrder = PO.Oid
INNER JOIN Staff S On DN.ReceivedInByStaff = S.Oid
LEFT JOIN Branch B On COALESCE(DN.Branch,PO.Branch) = B.OID
LEFT JOIN 
(SELECT 
DeliveryNote, 
COUNT(*) As PackingSlips 
FROM PackingSlip 
GROUP BY DeliveryNote
)
PS ON PS.DeliveryNote = DN.Oid
INNER JOIN 
(
SELECT 
DeliveryNote,
COUNT(*) As Lines, 
SUM(Quantity) As Quantity 
FROM DeliveryNoteLine
GROUP BY DeliveryNote
)
DNL ON DNL.DeliveryNote = DN.OID
WHERE ";
            // The order filter and the day filter are appended after the WHERE keyword ending the
            // base query.
            sql += " PurchaseOrder = " + poDR.Oid;
            // DATEADD(Day,0,DATEDIFF(Day,0,x)) cuts the time off ReceivedDateTime. A value of
            // 14:35 becomes midnight of the same day, so it matches today's formatted date
            // whatever the time of receipt.
            sql += " AND DATEADD(Day,0,DATEDIFF(Day, 0, ReceivedDateTime)) = " + HelperDate.FormatSQLDate(DateTime.Today);

            DataTable dt = cService.GetDataTableFromSql(sql);
            // A null table and an empty table both mean no earlier receipt today.
            if (dt == null)
            {
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                return false;
            }

            string message = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                DeliveryNoteDR dnDR = new DeliveryNoteDR(dr);
                // Each non-empty reference or note is added after a space, so the user can
                // recognise which delivery it was.
                if (!string.IsNullOrEmpty(dnDR.SupplierDeliveryNote)) { message += ' ' + dnDR.SupplierDeliveryNote; }
                if (!string.IsNullOrEmpty(dnDR.InternalNotes)) { message += ' ' + dnDR.InternalNotes; }
                if (!string.IsNullOrEmpty(dnDR.SupplierGoodsReturnAuthority)) { message += ' ' + dnDR.SupplierGoodsReturnAuthority; }
                if (!string.IsNullOrEmpty(dnDR.SupplierGoodsReturnedNotes)) { message += ' ' + dnDR.SupplierGoodsReturnedNotes; }
                // The aggregate columns may be null, for example PackingSlips when ISNULL did not
                // apply. They are read through the HelperObject converters rather than cast
                // directly.
                int packingSlips = HelperObject.ObjectToInt(dr["PackingSlips"]);
                int lines = HelperObject.ObjectToInt(dr["Lines"]);
                decimal quantity = HelperObject.ObjectToDecimal(dr["Quantity"]);
                // Produces, for example, "Received By JS at <time> for Branch MAIN" followed by "3
                // lines, total quantity 12.0" on the next line.
                message += "\r\n Received By " + HelperObject.ObjectToString(dr["StaffCode"]) + " at " + dnDR.ReceivedDateTime + " for Branch " + HelperObject.ObjectToString(dr["BranchCode"])
                    + "\r\n" + lines + " lines, total quantity " + quantity.ToString("n1");
                // The packing slip count is mentioned only when the earlier delivery already
                // created slips.
                if (packingSlips > 0)
                {
                    message += ", " + packingSlips + " sales order packing slip(s) created";
                }
                message += "\r\n";
            }
            message += "\r\n Continue? You should only choose Yes if you are sure this is a different delivery.";
            
                // Button2 (No) is the default, so pressing Enter treats the delivery as a
                // duplicate and cancels.
                DialogResult dr1 = MessageBox.Show(message, "WARNING : Delivery Note already received in today", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr1 == DialogResult.Yes)
                {
                    return false;
                }
                return true;
        }



        /// <summary>
        /// Saves the session's receipts and returns. Every path returns false, both after a
        /// successful save and when an exception is caught, so the form stays open. The steps run
        /// in this order: order loaded, something entered, today's-duplicate prompt, sales order
        /// edit locks, per-line quantity rules, then note creation. Nothing is written before all
        /// of these checks pass. After creation it handles packing slips, invoices and the return
        /// note, then clears the form.
        /// </summary>
        public override bool HandleAccept()
        {
            bool retVal = true;
            try
            {
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
                // Moving focus off the grids ends any open cell edit. The last typed value is then
                // validated and written into its DataRow before the lines are read below.
                button_Accept.Focus();//stop focus issues with grids
                // The payable manager settings are read once here. They decide whether packing
                // slips and invoices are printed or only previewed.
                PayableManagerDR pmDR = pService.GetPayableManagerDR();

                if (purchaseOrderDS == null) { throw new Exception("Purchase order details not selected"); }
                if (!IsSomeReceivedTodayOrReturned()) { throw new Exception("Received or Returned must be entered"); }
                // When the user declines a repeat delivery, the form is cleared before the throw.
                // The message contains "Delivery Note", so the catch then focuses the delivery
                // note number box.
                if (AlreadyReceivedInToday())
                {
                    ClearFormDetails();
                    throw new Exception("Cancelled as Delivery Note was already Received In");
                }
                // This throws when any linked sales order is being edited, aborting Accept before
                // any note is created.
                CheckCanCreatePackingSlipsForSalesOrders();   

                foreach (System.Data.DataRow dr in purchaseOrderLineDT.Rows)
                {
                    PurchaseOrderLineDR poldr = new PurchaseOrderLineDR(dr);
                    // Returns must be zero or positive; receipts may be negative.
                    if (poldr.ReturnedToday < 0)
                    {
                        throw new Exception("Returned cannot be negative - " + poldr.StockFullDescription);
                    }
                    // A return is capped at what has arrived, but only for lines whose ordered
                    // Quantity is not negative. For example, with SuppliedQuantity 5 and
                    // ReceivedToday 2, a return of 8 fails because 8 is more than 7, while a
                    // return of 7 passes.
                    if (poldr.Quantity >= 0 && poldr.ReturnedToday!=0 && poldr.ReturnedToday > poldr.ReceivedToday + poldr.SuppliedQuantity)
                    {
                        throw new Exception("Returned cannot be more than Already+Received - " + poldr.StockFullDescription);
                    }
                    // A negative receipt may not take back more than was already supplied. For
                    // example, with SuppliedQuantity 2, a ReceivedToday of -3 fails and -2 passes.
                    if (poldr.ReceivedToday < 0 && (-poldr.ReceivedToday) > poldr.SuppliedQuantity)
                    {
                        throw new Exception("Negative Received cannot be more than Already - " + poldr.StockFullDescription);
                    }
                }

                enumPurchaseOrderReturnsType rType;

                // The Replacement Goods Required switch chooses the returns type: Initial when it
                // is checked, FinalConsumption otherwise.
                if (switchEdit_ReplacementRequired.Checked)
                {
                    rType = enumPurchaseOrderReturnsType.Initial;
                }
                else
                {
                    rType = enumPurchaseOrderReturnsType.FinalConsumption;
                }

                PurchaseOrderDR poDR = new PurchaseOrderDR(purchaseOrderDS);
                // The exchange rate is that of the supplier's payable account currency on today's
                // date. It is passed to the service creating the notes.
                DataSet ads = aService.GetAccountDataSet(poDR.PayableAccount);
                AccountDR aDR = new AccountDR(ads);
                decimal exchangeRate = cService.GetCurrencyExchangeRate(aDR.Currency, DateTime.Today); 
                
                // The returned list is read by position. The first entry is taken as the delivery
                // note Oid and the second as the goods return note Oid, and 0 in a position means
                // that note was not created. The empty second argument is passed as given.
                List<int> retVal1=pService.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(purchaseOrderDS, staffLookup1.IntValue, upperCaseEdit_SupplierDeliveryNoteNo.Text, "", 
                    upperCaseEdit_SupplierGRA.Text, upperCaseEdit_SupplierGoodsReturnNotes.Text, upperCaseEdit_SupplierGoodsReturnMethodNotes.Text, rType, branchLookUp1.IntValue, exchangeRate);
                // Packing slips, invoices and the negative-line check apply only when a delivery
                // note was created; a return with no receipt skips straight to the return note
                // block.
                if (retVal1.Count>0 && retVal1[0] != 0)
                {
                    int deliveryNote = retVal1[0];
                    int returnNote = retVal1[1];
                    //get a predefined packing slip window message
                    List<int> packingSlipOids = null;
                    List<int> invoiceOids = null;
                    // The service creates any packing slips and invoices for this delivery and
                    // returns their Oids through the out lists. Its message is shown last, after
                    // any email failures added to it below.
                    string packingSlipWindowMessage = pService.DeliveryNoteCheckMakePackingSlipsAndInvoices(deliveryNote, returnNote, out packingSlipOids, out invoiceOids);
                    //check negative lines
                    DataSet dnds = pService.GetDeliveryNoteDataSet(deliveryNote);
                    System.Data.DataTable dnDT = dnds.Tables["DeliveryNoteLine"];
                    string negativeLines = "";
                    foreach (System.Data.DataRow dr in dnDT.Rows)
                    {
                        DeliveryNoteLineDR dnlDR = new DeliveryNoteLineDR(dr);
                        // Negative delivery note lines come from negative receipts. Each one is
                        // listed as code, description and quantity, for example "ABC123 Widget
                        // -2.0", so the user can correct its allocation.
                        if (dnlDR.Quantity < 0)
                        {
                            negativeLines += dnlDR.StockCode + " " + dnlDR.StockFullDescription + " " + dnlDR.Quantity.ToString("N1") + "\r\n";
                        }
                    }
                    if (negativeLines.Length>0)
                    {
                        MessageBox.Show(this, "You must review the Purchase Order Line Allocation for these lines\r\n"
                            + "Edit the Purchase Order, Double Click the Purchase Order Line, then the Purchase Order Line Allocation\r\nand if necessary adjust the Quantity Required and/or Quantity Supplied\r\n\r\n" + negativeLines,"Negative Delivery Note Lines");
                    }

                    // Each new packing slip is loaded together with its sales order, receivable
                    // account and account. That gives the entity name for the summary and the hold
                    // text printed on the slip.
                    if (packingSlipOids != null && packingSlipOids.Count > 0)
                    {
                        //need to print off packing slips
                        string packSlipCodes = "";
                        foreach (int oid in packingSlipOids)
                        {
                            DataSet pds = cService.GetDataSetFromSql("SELECT * FROM PackingSlip WHERE Oid = " + oid);
                            // The slip, sales order and account lookups index row 0 directly, so
                            // each of those records must exist.
                            PackingSlipDR psDR = new PackingSlipDR(pds.Tables[0].Rows[0]);

                            DataSet soDS = rService.GetSalesOrderDataSet(false, psDR.SalesOrder);
                            SalesOrderDR soDR = new SalesOrderDR(soDS.Tables[0].Rows[0]);

                            DataSet rads = rService.GetReceivableAccountDataSet(false, soDR.ReceivableAccount, false, false);
                            ReceivableAccountDR raDR = new ReceivableAccountDR(rads);

                            DataSet adss = aService.GetAccountDataSet(soDR.ReceivableAccount);
                            AccountDR adDR = new AccountDR(adss);
                            string mainEntity = cService.GetEntityDescription(adDR.MainEntity);

                            // Builds one summary line per slip, for example "SO100-2 for Customer
                            // Name".
                            packSlipCodes = HelperString.AddLine(packSlipCodes, soDR.Code + "-" + psDR.PackingSlipNo + " for " + mainEntity);

                            //update hold status
                            string hold = "";
                            // The hold text is built line by line from the stopped-account flag,
                            // the hold-until-complete state, any watermark choice and the
                            // cash-sale flag.
                            if (adDR.AccountStopped) { hold = HelperString.AddLine(hold, "Account Stopped"); }

                            // The hold-until-complete text depends on status: AllSupplied gives
                            // the release note, PartiallySupplied gives the hold note, and any
                            // other status adds nothing.
                            if (soDR.HoldDeliveryUntilComplete)
                            {
                                if (soDR.Status == enumSalesOrderStatus.AllSupplied)
                                {
                                    hold = HelperString.AddLine(hold, "All Supplied - Release Goods For Delivery Now");
                                }
                                else if (soDR.Status == enumSalesOrderStatus.PartiallySupplied)
                                {
                                    hold = HelperString.AddLine(hold, "Hold Delivery Until Complete");
                                }
                            }
                            // Any watermark other than unassigned adds its enum name, passed
                            // through HelperString.ExplodePascalCaseString, to the hold text.
                            if (soDR.SalesOrderBackOrderPackingSlipWatermarkText != enumSalesOrderBackOrderPackingSlipWatermarkText.unassigned)
                            {
                                string str = soDR.SalesOrderBackOrderPackingSlipWatermarkText.ToString();
                                hold = HelperString.AddLine(hold, HelperString.ExplodePascalCaseString(str));

                            }
                            if (raDR.CashSaleAccount)
                            {
                                hold= HelperString.AddLine(hold, "Cash Sale - Payment Required");
                            }
                            Veldazo.Report.PackingSlipReport rpt = new Veldazo.Report.PackingSlipReport();
                            
                            List<int> l=new List<int>(1);
                            l.Add(oid);
                            // The report covers this one slip only. The hold text is set before
                            // printing, so the printed copy does not carry the "Office Copy" line
                            // added later for the email.
                            rpt.Init(l, false, hold, false,false);
                            
                            // A single manager setting decides print or preview for both packing
                            // slips and invoices.
                            if (pmDR.ShouldReceivedInPrintPackingSlips)
                            {
                                rpt.Print();
                            }
                            else { rpt.ShowPreview(); }

                            // Emailing needs a non-zero contact point on the receivable account
                            // and the send-on-receive flag. The contact point must also be of
                            // email address type.
                            if (raDR.PackingSlipCreationEmailContactPoint > 0 && raDR.PackingSlipCreationSendOnReceiveGoodsIn)
                            {
                                DataSet cpds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
                                    string.Format(@"
						        Select * from Contactpoint where Oid = {0}"
                                    , raDR.PackingSlipCreationEmailContactPoint));
                                // The contact point is loaded by Oid and row 0 is indexed
                                // directly, so the configured contact point must exist.
                                ContactPointDR cpDR = new ContactPointDR(cpds.Tables[0].Rows[0]);
                                if ( cpDR.Type == enumContactPointType.EmailAddress )
                                {
                                    DatabaseManagerDR mDR =ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
                                    // The subject reads, for example, "Packing Slip for Sales
                                    // Order SO100, PO55, REF9 from <company>". The client order
                                    // number and reference are added only when present.
                                    string subject = "Packing Slip for Sales Order " + soDR.Code;
                                    if(!string.IsNullOrEmpty(soDR.ClientOrderNo))
                                    {
                                        subject +=", " + soDR.ClientOrderNo;
                                    }
                                    if(!string.IsNullOrEmpty(soDR.ClientOrderReference))
                                    {
                                        subject +=", " + soDR.ClientOrderReference;
                                    }
                                    subject += " from " + mDR.Name;

                                    // The communication is made visible to a staff member chosen
                                    // in turn: the current user, then the order's EnteredByStaff
                                    // if set, then ThisPackingSlipStaff if set. The last non-zero
                                    // value is used.
                                    int visibleForStaff = ClientApplicationManager.Instance.StaffOid;

                                    if (soDR.EnteredByStaff != 0) { visibleForStaff = soDR.EnteredByStaff; }
                                    if (soDR.ThisPackingSlipStaff != 0) { visibleForStaff = soDR.ThisPackingSlipStaff; }
                                    

                                    // The email address is checked on the logged-in staff member,
                                    // not on visibleForStaff. A missing address is raised inside
                                    // the try block, so it becomes a failure note rather than
                                    // stopping Accept.
                                    DataSet staffds = cService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false,false,false );
                                    StaffDR staffDR = new StaffDR(staffds);
                                    string emailAddress = StaffDR.GetEmailAddress(staffds);
                                    try
                                    {
                                        if (string.IsNullOrEmpty(emailAddress)) { throw new Exception(string.Format("Staff {0} {1} does not have an email address", staffDR.Code, staffDR.Description)); }
                                        string mailMessageDescription = "Packing Slip attached";
                                        if (!string.IsNullOrEmpty(soDR.OrderedBy))
                                        {
                                            mailMessageDescription = HelperString.AddLine(mailMessageDescription, "Ordered By " + soDR.OrderedBy);
                                        }

                                        Veldazo.Report.PackingSlipReport rpt1 = new Veldazo.Report.PackingSlipReport();
                                        List<int> l1 = new List<int>(1);
                                        l1.Add(oid);

                                        // "Office Copy" is added only to the emailed PDF; the copy
                                        // already printed or previewed does not include it.
                                        hold = HelperString.AddLine(hold, "Office Copy");

                                        rpt1.Init(l1, true, hold, true,false);
                                        
                                        cService.MakePdfCommunicationAndSend(visibleForStaff, subject, mailMessageDescription,
                                           rpt1.GetPDF(),0,raDR.Oid,raDR.PackingSlipCreationEmailContactPoint, true);
                                                
                                    }
                                    catch (Exception ex)
                                    {

                                        // An email failure is added to the service message shown
                                        // at the end. The remaining slips and invoices are still
                                        // processed.
                                        packingSlipWindowMessage = HelperString.AddLine(packingSlipWindowMessage, "FAILED emailing Packing Slip to " + cpDR.Description + "[" + cpDR.DeliveryAddress + "] " + ex.Message);

                                    }
                                }
                            }
                        }
                        string message = "The following packing slips have automatically been created ";
                        // "and printed." is added only when printing is configured; otherwise the
                        // reports were only previewed.
                        if (pmDR.ShouldReceivedInPrintPackingSlips)
                        {
                            message += "and printed.";
                        }
                        
                        message = HelperString.AddLine(message, packSlipCodes);
                        message = HelperString.AddLine(message, "Please ensure these goods are delivered as they have been recorded as being sent");
                        MessageBox.Show(message);
                    }
                    // Each new invoice is loaded with its account transaction and account, which
                    // give the reference and entity for the summary. It is printed or previewed,
                    // then marked as sent straight away.
                    if (invoiceOids != null && invoiceOids.Count > 0)
                    {
                        string invCodes = "";
                        foreach (int oid in invoiceOids)
                        {
                            DataSet pds = cService.GetDataSetFromSql("SELECT * FROM ReceivableInvoice WHERE Oid = " + oid);
                            ReceivableInvoiceDR riDR = new ReceivableInvoiceDR(pds);
                            DataSet atds=aService.GetAccountTransactionDataSet(riDR.AccountTransaction);
                            AccountTransactionDR atDR = new AccountTransactionDR(atds);
                            DataSet rads = rService.GetReceivableAccountDataSet(false, riDR.ReceivableAccount, false,false);
                            ReceivableAccountDR raDR = new ReceivableAccountDR(rads);

                            DataSet adss = aService.GetAccountDataSet(atDR.Account);
                            AccountDR adDR = new AccountDR(adss);
                            string mainEntity = cService.GetEntityDescription(adDR.MainEntity);

                            invCodes = HelperString.AddLine(invCodes, atDR.OurReference + " for " + mainEntity);

                            Veldazo.Report.ReceivableInvoiceReport rpt = new Veldazo.Report.ReceivableInvoiceReport();

                            List<int> l = new List<int>(1);
                            l.Add(oid);
                            rpt.Init(l, false, "");

                            if (pmDR.ShouldReceivedInPrintPackingSlips)
                            {
                                rpt.Print();
                            }
                            else { rpt.ShowPreview(); }
                            // Invoices are marked as sent one at a time, each right after its own
                            // print or preview.
                            rService.MarkInvoicesAsSent(l);
                        }
                        string message = "The following invoices have automatically been created ";
                        if (pmDR.ShouldReceivedInPrintPackingSlips)
                        {
                            message += "and printed.";
                        }
                        message = HelperString.AddLine(message, invCodes);
                        message = HelperString.AddLine(message, "Please ensure these goods are delivered as they have been recorded and invoiced");
                        MessageBox.Show(message);
                    }
                    // Shows the service's own packing slip message, together with any email
                    // failures added to it.
                    if (!string.IsNullOrEmpty(packingSlipWindowMessage))
                    {
                        MessageBox.Show(packingSlipWindowMessage);
                    }
                }
                // The goods return note is always sent to the printer, whatever the preview
                // setting, and the user is reminded to attach it to the goods.
                if (retVal1.Count > 1 && retVal1[1]!=0)
                {
                    int returnedNote = retVal1[1];
                    Veldazo.Report.DeliveryNoteReport rpt = new Veldazo.Report.DeliveryNoteReport();
                    rpt.Init(returnedNote, false,"");
                    rpt.Print();
                    string message = HelperString.AddLine("", "A Goods returned note has been printed.  Please ensure this is attached to the goods being returned as they have been recorded as being returned.");
                    MessageBox.Show(message);
                }
                // Clearing after success readies the form for the next delivery and drops the
                // entries, so a following Cancel closes without prompting.
                this.ClearFormDetails();
                retVal = false;
            }
            catch (Exception exception)
            {
                // Every failure, including a user's "No" to a prompt and an error from the
                // service, appears in the status strip.
                StatusStripText = exception.Message;

                // Focus is chosen by matching text in the message. For example, "Cancelled as
                // Delivery Note was already Received In" focuses the delivery note number box, so
                // rewording a message changes which field gets focus.
                if (exception.Message.Contains("Delivery Note"))
                {
                    upperCaseEdit_SupplierDeliveryNoteNo.Focus();
                }
                else if (exception.Message.Contains("Goods Return Authority"))
                {
                    upperCaseEdit_SupplierGRA.Focus();
                }
                else if (exception.Message.Contains("Goods Return Notes"))
                {
                    upperCaseEdit_SupplierGoodsReturnNotes.Focus();
                }
                else if (exception.Message.Contains("Goods Return Method"))
                {
                    upperCaseEdit_SupplierGoodsReturnMethodNotes.Focus();
                }
                return false;
            }

            return retVal;
        }

        /// <summary>
        /// Runs when the purchase order lookup loses focus. While its browse dialog is open the
        /// handler does nothing, because the browse itself takes focus away. Otherwise it loads the
        /// order and, unless InHandleEdit is set, runs the today's-delivery check. If the user
        /// declines, it clears the form and puts focus back on the lookup.
        /// </summary>
        private void purchaseOrderLookUp1_Leave_1(object sender, EventArgs e)
        {
            if (!purchaseOrderLookUp1.InHandleBrowse)
            {
                CheckAndSetUpPurchaseOrderDetails();
                if (purchaseOrderDS != null)
                {
                    if (!purchaseOrderLookUp1.InHandleEdit)
                    {
                        if (AlreadyReceivedInToday())
                        {
                            ClearFormDetails();
                            purchaseOrderLookUp1.Focus();
                            // The same text that HandleAccept uses is set here; because this is
                            // not an exception, no field other than the lookup gets focus.
                            StatusStripText = "Cancelled as Delivery Note was already Received In";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures the form once it loads. The staff lookup defaults to the current user unless
        /// the payable manager requires it to be entered by hand. In both grids every column is
        /// made read-only except the two today columns, with cell-level selection, so users can
        /// only type receipts and returns.
        /// </summary>
        private void PayableReceiveGoodsInEdit_Load_1(object sender, EventArgs e)
        {
            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR pmDR = pService.GetPayableManagerDR();
            if (!pmDR.ReceiveGoodsInStaffMustBeEntered)
            {
                staffLookup1.IntValue = ClientApplicationManager.Instance.StaffOid;
            }

            branchLookUp1.RestrictStaffInputBranch = true;
            dataGridViewBase_NotYetReceived.SetDefaultsForADataGridView();
            dataGridViewBase_NotYetReceived.ReadOnly = false;
            // The empty string is passed to the grid's KeysToSendWhenEnterPressed property.
            dataGridViewBase_NotYetReceived.KeysToSendWhenEnterPressed = "";
            dataGridViewBase_NotYetReceived.SelectionMode = DataGridViewSelectionMode.CellSelect;
            foreach (DataGridViewColumn dc in dataGridViewBase_NotYetReceived.Columns)
            {
                dc.ReadOnly = true;
            }
            // These column settings come after the loop that makes all columns read-only, so these
            // two are the only ones left editable in the top grid.
            ReceivedToday.ReadOnly = false;
            ReturnedToday.ReadOnly = false;

            dataGridViewBase_AlreadyReceived.SetDefaultsForADataGridView();
            dataGridViewBase_AlreadyReceived.ReadOnly = false;
            dataGridViewBase_AlreadyReceived.KeysToSendWhenEnterPressed = "";
            dataGridViewBase_AlreadyReceived.SelectionMode = DataGridViewSelectionMode.CellSelect;
            foreach (DataGridViewColumn dc in dataGridViewBase_AlreadyReceived.Columns)
            {
                dc.ReadOnly = true;
            }
            // These two settings come after the read-only loop, so these two are the only editable
            // columns of the bottom grid.
            ARReceivedToday.ReadOnly = false;
            ARReturnedToday.ReadOnly = false;
            purchaseOrderLookUp1.BrowseShouldSetStatusToNotAllReceived = true;

            //set data grid to receivedtoday column
            focusDataGridsToReceivedTodayColumns();
        }

        /// <summary>
        /// Entering either grid moves the current cell in both grids to their received-today
        /// columns.
        /// </summary>
        private void dataGridViewBase_NotYetReceived_Enter_1(object sender, EventArgs e)
        {
            focusDataGridsToReceivedTodayColumns();
        }


        private void dataGridViewBase_AlreadyReceived_Enter(object sender, EventArgs e)
        {
            focusDataGridsToReceivedTodayColumns();
        }


        /// <summary>
        /// In each grid that has rows, puts the current cell on the received-today column at the
        /// first visible row. The columns are found by the Name set in the designer,
        /// "ReceivedToday" and "ARReceivedToday". Any exception, such as a renamed column or no
        /// displayed row, is swallowed and leaves the current cell where it was.
        /// </summary>
        private void focusDataGridsToReceivedTodayColumns()
        {
            try
            {
                if (dataGridViewBase_NotYetReceived.Rows.Count > 0)
                {
                    int rowIndex = dataGridViewBase_NotYetReceived.FirstDisplayedScrollingRowIndex;
                    dataGridViewBase_NotYetReceived.CurrentCell = this.dataGridViewBase_NotYetReceived["ReceivedToday", rowIndex];
                }
                if (dataGridViewBase_AlreadyReceived.Rows.Count > 0)
                {
                    int rowIndex = dataGridViewBase_AlreadyReceived.FirstDisplayedScrollingRowIndex;
                    dataGridViewBase_AlreadyReceived.CurrentCell = this.dataGridViewBase_AlreadyReceived["ARReceivedToday", rowIndex];
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Validates an edit to the top grid's today columns before it is saved. Received must
        /// parse as a decimal and may be negative. Returned must parse and be zero or more. Both
        /// allow at most one decimal place. Setting e.Cancel keeps the user in the cell, and the
        /// reason goes to the status strip.
        /// </summary>
        private void dataGridViewBase_NotYetReceived_CellValidating_1(object sender, DataGridViewCellValidatingEventArgs e)
        {
            dataGridViewBase_NotYetReceived.Rows[e.RowIndex].ErrorText = "";

            if (e.ColumnIndex == ReceivedToday.Index)
            {
                // The new-row placeholder holds no line, so its cells are not checked.
                if (dataGridViewBase_NotYetReceived.Rows[e.RowIndex].IsNewRow) { return; }

                decimal quantity;

                // When parsing fails, quantity is 0, so the decimal-place check below passes and
                // the numeric message stays in the status strip.
                if (!Decimal.TryParse(e.FormattedValue.ToString(), out quantity))
                {
                    e.Cancel = true;
                    StatusStripText = "The received today quantity has to be a numeric value";
                }

                // This is the one-decimal test. For 2.5, 25 - 25 = 0 and the value passes. For
                // 2.55, 25.5 - 25 = 0.5 and the value is rejected. For -1.5, -15 - (-15) = 0 and
                // the value passes.
                if (quantity * 10 - (int)(quantity * 10) != 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The received today quantity must be to one decimal place";
                }
            }
            if (e.ColumnIndex == ReturnedToday.Index)
            {
                if (dataGridViewBase_NotYetReceived.Rows[e.RowIndex].IsNewRow) { return; }

                decimal quantity;

                // A negative return fails here along with text that does not parse.
                if (!Decimal.TryParse(e.FormattedValue.ToString(), out quantity) || quantity < 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The returned today quantity has to be a positive value";
                }

                if (quantity * 10 - (int)(quantity * 10) != 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The returned today quantity must be to one decimal place";
                }

            }
        }

        /// <summary>
        /// Runs the same checks as the top grid, against the bottom grid's AR columns: received is
        /// any decimal, returned is zero or more, and both have at most one decimal place.
        /// </summary>
        private void dataGridViewBase_AlreadyReceived_CellValidating_1(object sender, DataGridViewCellValidatingEventArgs e)
        {
            dataGridViewBase_AlreadyReceived.Rows[e.RowIndex].ErrorText = "";

            if (e.ColumnIndex == ARReceivedToday.Index)
            {
                if (dataGridViewBase_AlreadyReceived.Rows[e.RowIndex].IsNewRow) { return; }

                decimal quantity;

                if (!Decimal.TryParse(e.FormattedValue.ToString(), out quantity))
                {
                    e.Cancel = true;
                    StatusStripText = "The received today quantity has to be a numeric value";
                }

                // The one-decimal test is the same as above: 2.55 gives 25.5 - 25 = 0.5 and is
                // rejected.
                if (quantity * 10 - (int)(quantity * 10) != 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The received today quantity must be to one decimal place";
                }
            }
            if (e.ColumnIndex == ARReturnedToday.Index)
            {
                if (dataGridViewBase_AlreadyReceived.Rows[e.RowIndex].IsNewRow) { return; }

                decimal quantity;

                if (!Decimal.TryParse(e.FormattedValue.ToString(), out quantity) || quantity < 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The returned today quantity has to be a positive value";
                }

                if (quantity * 10 - (int)(quantity * 10) != 0)
                {
                    e.Cancel = true;
                    StatusStripText = "The returned today quantity must be to one decimal place";
                }

            }
        }

        /// <summary>
        /// After a received-today value is committed in the top grid, warns when the running total
        /// exceeds the order. For example, SuppliedQuantity 8 plus ReceivedToday 4 is 12, against
        /// 10 ordered. This is only a warning and the value is kept. The payable manager settings
        /// are re-read on each change. When the setting is on, the stock item's buying instructions
        /// are shown if it has any.
        /// </summary>
        private void dataGridViewBase_NotYetReceived_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == ReceivedToday.Index)
            {
                // The line is taken from the grid's highlighted row, not from e.RowIndex, so it is
                // the row being edited only if that row is the highlighted one.
                DataRow dr = dataGridViewBase_NotYetReceived.GetHighlightedDataRowFromDataGridView();
                PurchaseOrderLineDR poDR = new PurchaseOrderLineDR(dr);
                decimal total = poDR.SuppliedQuantity + poDR.ReceivedToday;
                if (total > poDR.Quantity)
                {
                    System.Windows.Forms.MessageBox.Show("Receiving in total " + total.ToString("n1") + " is more than was originally ordered " + poDR.Quantity.ToString("n1"),
                        "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                }
                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR pmDR = pService.GetPayableManagerDR();
                if (pmDR.ShowBuyingInstructionsOnReceiveGoodsIn)
                {
                    DataSet sds = this.sService.GetStockDataSet(false,poDR.Stock , false, false, false, false, false, false, false, false);

                    StockDR stockDR = new StockDR(sds);
                    if (!string.IsNullOrEmpty(stockDR.BuyingInstructions))
                    {
                        MessageBox.Show(stockDR.BuyingInstructions, "Please Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the top-grid handler for the bottom grid: it warns when
        /// SuppliedQuantity plus ReceivedToday exceeds the ordered Quantity, and shows buying
        /// instructions when that setting is on.
        /// </summary>
        private void dataGridViewBase_AlreadyReceived_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == ARReceivedToday.Index)
            {
                DataRow dr = dataGridViewBase_AlreadyReceived.GetHighlightedDataRowFromDataGridView();
                PurchaseOrderLineDR poDR = new PurchaseOrderLineDR(dr);
                decimal total = poDR.SuppliedQuantity + poDR.ReceivedToday;
                if (total > poDR.Quantity)
                {

                    System.Windows.Forms.MessageBox.Show("Receiving in total " + total.ToString("n1") + " is more than was originally ordered " + poDR.Quantity.ToString("n1"),
                        "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                }
                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR pmDR = pService.GetPayableManagerDR();
                if (pmDR.ShowBuyingInstructionsOnReceiveGoodsIn)
                {
                    DataSet sds = this.sService.GetStockDataSet(false, poDR.Stock, false, false, false, false, false, false, false, false);

                    StockDR stockDR = new StockDR(sds);
                    if (!string.IsNullOrEmpty(stockDR.BuyingInstructions))
                    {
                        MessageBox.Show(stockDR.BuyingInstructions, "Please Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Zeroes both ReceivedToday and ReturnedToday on every line of the loaded order, across
        /// both grids. It does nothing when no order is loaded.
        /// </summary>
        private void button_SetAllReceivedToZero_Click(object sender, EventArgs e)
        {
            if (purchaseOrderLineDT != null)
            {
                foreach (System.Data.DataRow dr in purchaseOrderLineDT.Rows)
                {
                    PurchaseOrderLineDR poldr = new PurchaseOrderLineDR(dr);
                    poldr.ReceivedToday = 0;
                    poldr.ReturnedToday = 0;
                }
                dataGridViewBase_NotYetReceived.Focus();
            }
        }

        private void switchEdit_ReplacementRequired_CheckedChanged(object sender, EventArgs e)
        {
            button_Accept.Focus();
        }

        /// <summary>
        /// Finds a sales order to charge freight to. It scans the allocations and, at the first one
        /// with a non-zero SalesOrderLine, loads that line and returns its sales order's dataset.
        /// Allocations to any other sales orders are ignored. It returns null when no allocation
        /// points to a sales order line.
        /// </summary>
        private DataSet GetSalesOrderDataSet()
        {
            System.Data.DataTable dt = purchaseOrderDS.Tables["PurchaseOrderLineAllocation"];

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                PurchaseOrderLineAllocationDR poladr = new PurchaseOrderLineAllocationDR(dr);
                if (poladr.SalesOrderLine != 0)
                {
                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    string sql = "SELECT * FROM SalesOrderLine where oid = " + poladr.SalesOrderLine;
                    DataSet ds = cService.GetDataSetFromSql(sql);
                    // The sales order line is indexed at row 0 directly, so the allocated line
                    // must exist.
                    SalesOrderLineDR solDR = new SalesOrderLineDR(ds.Tables[0].Rows[0]);
                    ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    DataSet soDS = rService.GetSalesOrderDataSet(false, solDR.SalesOrder);
                    return soDS;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a freight line to the loaded purchase order, and to a linked sales order when there
        /// is one. First it checks the stock manager's freight items, the loaded order, a non-zero
        /// purchase order freight amount, a supplier, that there is no existing freight line and
        /// that the delivery type is not Will Collect. It compares the amounts with the supplier's
        /// agreed values, asking the user to confirm any mismatch. It then calls the service and
        /// carries today's entries into the returned dataset. Any failure or refusal goes to the
        /// status strip.
        /// </summary>
        private void button_AddFreight_Click(object sender, EventArgs e)
        {
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
            try
            {
                StockManagerDR smDR = sService.GetStockManagerDR();
                if (smDR.FreightInwardsChargeStock == 0) { throw new Exception("Stock Manager must contain a Freight Inwards Charge Stock item"); }
                if (smDR.FreightRecoveredStock==0){ throw new Exception("Stock Manager must contain a Freight Recovered Stock item");}
                if (purchaseOrderDS == null) { throw new Exception("Cannot add freight as no purchase order entered"); }
                PurchaseOrderDR pDR = new PurchaseOrderDR(purchaseOrderDS);
                if (moneyEdit_FreightPurchaseOrder.DecimalValue == 0) { throw new Exception("There is no freight amount to add to the purchase order"); }
                if (pDR.PayableAccount == 0) { throw new Exception("There is no Supplier on the purchase order"); }
                DataSet ds = pService.GetPayableAccountDataSet(false, pDR.PayableAccount);
                PayableAccountDR paDR = new PayableAccountDR(ds);
                if (smDR.FreightInwardsChargeStock == 0) { throw new Exception("The Stock manager has no freight for inwards goods defined"); }
                System.Data.DataTable dt = purchaseOrderDS.Tables["PurchaseOrderLine"];
                decimal total = 0.00m;
                // Deleted rows are skipped, because reading a deleted DataRow's values would
                // throw.
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    if (dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        PurchaseOrderLineDR pldr = new PurchaseOrderLineDR(dr);
                        // Each line that is not deleted adds its amount excluding tax, so the total
                        // is the order's.
                        total += pldr.ExcludingTaxAmount;
                        // Only one freight line is allowed: a line already using the freight
                        // inwards stock item stops the add.
                        if (pldr.Stock == smDR.FreightInwardsChargeStock)
                        {
                            throw new Exception("There is already a freight amount on the purchase order");
                        }
                    }
                }
                if (pDR.PurchaseOrderDeliveryType==enumPurchaseOrderDeliveryType.WillCollect) {throw new Exception("The purchse Order dewlivery type is Will Collect");} 
                string message="";
                {
                    // The urgent rules apply when the order's delivery type is urgent or the
                    // Urgent switch is on, and only if the supplier has an urgent freight value.
                    if ((pDR.PurchaseOrderDeliveryType == enumPurchaseOrderDeliveryType.Urgent
                         || pDR.PurchaseOrderDeliveryType == enumPurchaseOrderDeliveryType.UrgentSoRecoverFreightButPassOn
                         || switchEdit_Urgent.Checked)
                        && paDR.UrgentFreightValue >0.00M)
                    {
                            decimal freightToCharge = moneyEdit_FreightPurchaseOrder.DecimalValue;
                            decimal salesOrderFreight = moneyEdit_FreightSalesOrder.DecimalValue;
                            if (freightToCharge == 0.00M)
                            {
                                freightToCharge = paDR.UrgentFreightValue;
                            }
                            // A blank sales order amount is treated as urgent plus receivable
                            // extra. For example, with urgent 20 and extra 5 it becomes 25, which
                            // fully recovers and raises no prompt.
                            if (salesOrderFreight==0.00M)
                            {
                                salesOrderFreight = paDR.UrgentFreightValue + paDR.ReceivableExtraFreightValue;
                            }
                            if (freightToCharge > paDR.UrgentFreightValue)
                            {
                                message = "Urgent freight exceeds agreed value " + paDR.UrgentFreightValue.ToString();
                                if (MessageBox.Show(message, "Accept?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    throw new Exception("Chose not to add freight as urgent order exceeds agreed value " + paDR.UrgentFreightValue.ToString());
                                }
                            }

                            // With the same figures, a sales order amount of 22 is below 25, so
                            // the user must confirm. Button2 (No) is the default, and No aborts
                            // with an exception.
                            if (salesOrderFreight < paDR.UrgentFreightValue + paDR.ReceivableExtraFreightValue)
                            {
                                message = "Sales Order freight value " + salesOrderFreight + " does not fully recover " + (paDR.UrgentFreightValue + paDR.ReceivableExtraFreightValue).ToString();
                                if (MessageBox.Show(message, "Accept?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    throw new Exception("Chose not to add freight as Sales Order freight value " + salesOrderFreight + " does not fully recover " + (paDR.UrgentFreightValue + paDR.ReceivableExtraFreightValue).ToString());
                                }
                            }
                    }
                    else if (paDR.MinimumValueFreightFree > 0.00M)
                    {
                        // An order total of at least the minimum should ship free. For example, a
                        // total of 620 against a minimum of 500 asks the user to confirm before
                        // freight is charged anyway.
                        if (total >= paDR.MinimumValueFreightFree)
                        {
                                message = "Non-urgent order exceeds agreed Freight Free Minimum " + paDR.MinimumValueFreightFree.ToString();
                                if (MessageBox.Show(message, "Accept?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    throw new Exception("Chose not to add freight as as non-urgent order exceeds agreed Freight Free Minimum " + paDR.MinimumValueFreightFree.ToString());
                                }
                        }
                        //only get charged if they entered a value or the normal value
                        decimal freightToCharge = moneyEdit_FreightPurchaseOrder.DecimalValue;
                        // A blank sales order amount becomes FreightValue plus
                        // ReceivableExtraFreightValue before the recovery check below.
                        decimal salesOrderFreight = moneyEdit_FreightSalesOrder.DecimalValue;
                        if (freightToCharge == 0.00M)
                        {
                            freightToCharge = paDR.FreightValue;
                        }
                        if (salesOrderFreight == 0.00M)
                        {
                            salesOrderFreight = paDR.FreightValue + paDR.ReceivableExtraFreightValue;
                        }
                            if (freightToCharge > paDR.FreightValue)
                            {
                                message = "Non-urgent freight exceeds agreed value " + paDR.FreightValue.ToString();
                                if (MessageBox.Show(message, "Accept?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    throw new Exception("Chose not to add freight as non-urgent order exceeds agreed value " + paDR.FreightValue.ToString());
                                }
                            }

                            // Sales order freight below FreightValue plus
                            // ReceivableExtraFreightValue does not fully recover the cost. For
                            // example, 12 against 10 + 5 asks for confirmation.
                            if (salesOrderFreight < paDR.FreightValue + paDR.ReceivableExtraFreightValue)
                            {
                                message = "Sales Order freight value " + salesOrderFreight + " does not fully recover " + (paDR.FreightValue + paDR.ReceivableExtraFreightValue).ToString();
                                if (MessageBox.Show(message, "Accept?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    throw new Exception("Chose not to add freight as Sales Order freight value " + salesOrderFreight + " does not fully recover " + (paDR.FreightValue + paDR.ReceivableExtraFreightValue).ToString());
                                }
                            }
                        
                    }

                }

                    DataSet soDS = GetSalesOrderDataSet();
                    // If the order is allocated to a sales order, the user confirms on-charging to
                    // that order's code; Cancel aborts with an exception.
                    if (soDS != null)
                    {
                        SalesOrderDR soDR = new SalesOrderDR(soDS.Tables[0].Rows[0]);
                        if (MessageBox.Show("Freight will be oncharged to sales order " + soDR.Code, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) { throw new Exception("Freight not added as user cancelled"); }
                    }
                    int soOid = 0;
                    // soOid stays 0 when no sales order is linked; that 0 goes to the service.
                    if (soDS != null ) 
                    {
                        SalesOrderDR soDR = new SalesOrderDR(soDS.Tables[0].Rows[0]);
                        soOid = soDR.Oid;
                    }
                    int poOid = pDR.Oid;
                    // The service call receives the two amounts as typed in the freight fields,
                    // and returns a fresh purchase order dataset.
                    DataSet purchaseOrderDS2 = pService.AddFreightToPurchaseOrderAndSalesOrder(poOid, soOid, moneyEdit_FreightPurchaseOrder.DecimalValue, moneyEdit_FreightSalesOrder.DecimalValue);
                    DataTable dt2 = purchaseOrderDS2.Tables["PurchaseOrderLine"];
                    //but retain values already on any existing purchase order line
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                    // Today's receipt and return entries are copied from each old line to the new
                    // line with the same Oid, so adding freight does not wipe what the user has
                    // typed. The new freight line has no old match and keeps its own values.
                    PurchaseOrderLineDR oldPurchaseOrderLineDR = new PurchaseOrderLineDR(dr);
                        foreach (System.Data.DataRow dr2 in dt2.Rows)
                        {
                            PurchaseOrderLineDR newPurchaseOrderLineDR = new PurchaseOrderLineDR(dr2);
                        if (newPurchaseOrderLineDR.Oid == oldPurchaseOrderLineDR.Oid)
                        {
                            newPurchaseOrderLineDR.ReceivedToday = oldPurchaseOrderLineDR.ReceivedToday;
                            newPurchaseOrderLineDR.ReturnedToday = oldPurchaseOrderLineDR.ReturnedToday;
                        }
                    }
                    }
                    // The returned dataset becomes the loaded order, and BindDataGridsToViews
                    // rebuilds both grid views.
                    purchaseOrderDS = purchaseOrderDS2;
                    dt = dt2;
                    BindDataGridsToViews();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Runs when the user leaves the quick-entry quantity field. A zero quantity does nothing.
        /// A quantity with no stock item sends focus to the stock lookup. A negative quantity is
        /// reset to 0. In these cases the message goes to the status strip. With both a stock item
        /// and a positive quantity, the quantity is added to the matching line. Both fields are
        /// then cleared and focus returns to the stock lookup, ready for the next item.
        /// </summary>
        private void quantityEdit_QuickIn_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal quantity = quantityEdit_QuickIn.DecimalValue;
                int stockOid = stockLookUp_QuickIn.IntValue;
                if (quantity != 0 && stockOid == 0)
                {
                    stockLookUp_QuickIn.Focus();
                    throw new Exception("Enter Stock Code and then enter the quantity received in");
                }
                if (quantity < 0)
                {
                    quantityEdit_QuickIn.DecimalValue = 0;
                    quantityEdit_QuickIn.Focus();
                    throw new Exception("Enter Stock Code and then enter the quantity received in");
                }
                if (quantity != 0 && stockOid != 0)
                {
               updateStockIn(stockOid, quantity);
                stockLookUp_QuickIn.IntValue = 0;
            quantityEdit_QuickIn.DecimalValue = 0;
            stockLookUp_QuickIn.Focus();
        }
    }
            catch(Exception ex)
            {
            StatusStripText = ex.Message;
        }
        }

        /// <summary>
        /// Adds a quick-entry quantity to the first line in the top grid's view with the same stock
        /// item. Lines already fully supplied are not searched. The amount is added to
        /// ReceivedToday, so entering the same item twice counts twice. With no order loaded,
        /// DataSource is null and the resulting exception reaches the caller's catch.
        /// </summary>
        private void updateStockIn(int stockOid, decimal quantity)
        {
            DataView dv = dataGridViewBase_NotYetReceived.DataSource as System.Data.DataView;
            foreach (DataRowView drv in dv)
            {
                System.Data.DataRow dr=drv.Row;
                PurchaseOrderLineDR poldr=new PurchaseOrderLineDR(dr);
                if (poldr.Stock == stockOid)
                {
                    // For example, on a line with SuppliedQuantity 6, ordered 10 and ReceivedToday
                    // 3, entering 2 makes ReceivedToday 5. The total is then 11, more than 10, so
                    // the warning below is shown.
                    poldr.ReceivedToday += quantity;
                    decimal total = poldr.SuppliedQuantity + poldr.ReceivedToday;
                    if (total > poldr.Quantity)
                    {
                        System.Windows.Forms.MessageBox.Show("Receiving in total " + total.ToString("n1") + " is more than was originally ordered " + poldr.Quantity.ToString("n1"),
                            "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    }
                    StatusStripText = "Stock item found and receipted in";
                    // Only the first matching line is updated; other lines for the same stock item
                    // are left alone.
                    return;
                }
            }
            // This is reached only when no line in the top grid's view has this stock item.
            System.Windows.Forms.MessageBox.Show("Stock Item Not Found on Purchase Order",
                "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Runs when the user leaves the quick-entry stock lookup. When the manager setting is on,
        /// it shows the chosen item's buying instructions, skipping this while the lookup's browse
        /// dialog is open. Any exception is swallowed, so a failed lookup never blocks moving on to
        /// the quantity field.
        /// </summary>
        private void stockLookUp_QuickIn_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!stockLookUp_QuickIn.InHandleBrowse)
                {
                    PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    PayableManagerDR pmDR = pService.GetPayableManagerDR();
                    if (pmDR.ShowBuyingInstructionsOnReceiveGoodsIn)
                    {
                        int stockOid = stockLookUp_QuickIn.IntValue;

                        if (stockOid != 0)
                        {
                            DataSet sds = this.sService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);

                            StockDR stockDR = new StockDR(sds);
                            if (!string.IsNullOrEmpty(stockDR.BuyingInstructions))
                            {
                                MessageBox.Show(stockDR.BuyingInstructions, "Please Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void purchaseOrderLookUp1_Enter(object sender, EventArgs e)
        {
            // Clears the lookup's InHandleEdit flag when it gains focus. While that flag is true
            // the Leave handler skips the today's-delivery check.
            purchaseOrderLookUp1.InHandleEdit = false;
        }
    }
}
