/*
 * Pulls item data from the GarleRix price file database into local stock records and reports what
 * changed. Accept calls UpdateDetails, which picks either one national supplier or every supplier
 * linked in PayableStock (optionally only those changed since a date) and passes each to
 * UpdateThisSupplier. That method feeds the supplier's PayableStock links, up to 50 at a time, to
 * CheckTheseStockItems. CheckTheseStockItems matches each link to a GarleRix row, edits codes,
 * descriptions, prices, obsolete dates, barcodes and groups on the linked stock, and calls
 * DeletePayableStock for links with no match. Flagged items go into a report DataTable that the
 * Load handler creates, and progress lines go to the list box. At the end both are written to
 * files, attached to a communication record marked as sent, and shown in a dialog.
 */
using System;
using Abstractionrealisations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Reports;

namespace Veldazo
{
    /// <summary>
    /// A BaseEditForm whose HandleAccept and HandleCancel overrides drive the update. The inherited
    /// button_Accept and button_Cancel are positioned in InitializeComponent.
    /// </summary>
    public class UpdateFromGarleRixForm : BaseEditForm
    {
        /// <summary>
        /// Designer component container, disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Progress log. When HandleAccept starts a run, every progress message lands here. Its
        /// contents are saved as the -Log.txt attachment at the end of UpdateDetails.
        /// </summary>
        private BaseListBox baseListBox1;
        /// <summary>
        /// IntValue 0 means no supplier is picked. In that case UpdateDetails checks every national
        /// supplier linked in PayableStock.
        /// </summary>
        private NationalSupplierLookUp nationalSupplierLookUp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Entered as a positive percentage. CheckTheseStockItems negates it, so 10 blocks any
        /// selling price drop greater than 10.0%. A zero is replaced by 10 at the start of each
        /// run.
        /// </summary>
        private PercentEdit percentEdit_SellingPriceDownRate;
        /// <summary>
        /// The largest selling price rise, in percent, that still lets a stock record be saved.
        /// Zero becomes 10 at the start of each run.
        /// </summary>
        private PercentEdit percentEdit_SellingPriceUpRate;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// When checked, an item held back by the selling price limits can still have its standard
        /// cost price lowered on its own in CheckTheseStockItems.
        /// </summary>
        private SwitchEdit switchEdit_UpdateLowerCostPrices;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Read only when no national supplier is picked. DateTime.MinValue (no date entered) means
        /// no date filter.
        /// </summary>
        private DateEdit dateEdit_ChangeDateSince;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The report table. Its columns are defined in the Load handler and it is cleared at the
        /// start of UpdateDetails. CheckTheseStockItems adds one row per flagged item, and the
        /// table is written out as the CSV attachment.
        /// </summary>
        private System.Data.DataTable taldazaSignificantChangesDataTable;

        /// <summary>
        /// Disposes the designer container along with the form's own resources when called with
        /// disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. Besides placing controls, it relabels the inherited Accept
        /// button and wires the date box's Leave handler and the form's Load handler. It also
        /// brings each control to the front of the z-order in turn.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.percentEdit_SellingPriceDownRate = new Veldazo.PercentEdit();
            this.percentEdit_SellingPriceUpRate = new Veldazo.PercentEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.switchEdit_UpdateLowerCostPrices = new Veldazo.SwitchEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.dateEdit_ChangeDateSince = new Veldazo.DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(553, 445);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(453, 445);
            this.button_Accept.Text = "Update (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 207);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(665, 238);
            this.baseListBox1.TabIndex = 12;
            // 
            // nationalSupplierLookUp1
            // 
            this.nationalSupplierLookUp1.IntValue = 0;
            this.nationalSupplierLookUp1.Location = new System.Drawing.Point(12, 29);
            this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
            this.nationalSupplierLookUp1.ReadOnly = false;
            this.nationalSupplierLookUp1.Size = new System.Drawing.Size(364, 20);
            this.nationalSupplierLookUp1.TabIndex = 1;
            this.nationalSupplierLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(364, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "National Supplier";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.Location = new System.Drawing.Point(382, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 67);
            this.label2.TabIndex = 2;
            this.label2.Text = "Enter Either a National Supplier to check and update or leave blank to check all." +
    "\r\nWhen blank a date can be entered to choose Suppliers with recently changed dat" +
    "a." ;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "No Update when Selling Price down more than %" ;
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(247, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "No Update when Selling Price up more than %" ;
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_SellingPriceDownRate
            // 
            this.percentEdit_SellingPriceDownRate.Location = new System.Drawing.Point(276, 89);
            this.percentEdit_SellingPriceDownRate.Name = "percentEdit_SellingPriceDownRate";
            this.percentEdit_SellingPriceDownRate.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_SellingPriceDownRate.TabIndex = 6;
            // 
            // percentEdit_SellingPriceUpRate
            // 
            this.percentEdit_SellingPriceUpRate.Location = new System.Drawing.Point(276, 136);
            this.percentEdit_SellingPriceUpRate.Name = "percentEdit_SellingPriceUpRate";
            this.percentEdit_SellingPriceUpRate.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_SellingPriceUpRate.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Info;
            this.label5.Location = new System.Drawing.Point(382, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(283, 64);
            this.label5.TabIndex = 9;
            this.label5.Text = "If either  \'No Update\' field is 0.00 that field defaults to 10%.\r\nExample:\r\nEnteri" +
    "ng .01 in the \'Down\' field protects you from Selling Price decreases until you " +
    "have reviewed Contracts.\r\n" ;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // switchEdit_UpdateLowerCostPrices
            // 
            this.switchEdit_UpdateLowerCostPrices.AutoSize = true;
            this.switchEdit_UpdateLowerCostPrices.Location = new System.Drawing.Point(11, 178);
            this.switchEdit_UpdateLowerCostPrices.Name = "switchEdit_UpdateLowerCostPrices";
            this.switchEdit_UpdateLowerCostPrices.Size = new System.Drawing.Size(288, 17);
            this.switchEdit_UpdateLowerCostPrices.TabIndex = 10;
            this.switchEdit_UpdateLowerCostPrices.Text = "Update Lower Cost Price regardless of Selling Price limit" ;
            this.switchEdit_UpdateLowerCostPrices.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.Location = new System.Drawing.Point(306, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(286, 42);
            this.label6.TabIndex = 11;
            this.label6.Text = "Only if the Payable Account TALDAZA Options has\r\n" +
    "GarleRix will update Standard Cost on Stock record\r\n" +
    "box Checked\r\n" ;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateEdit_ChangeDateSince
            // 
            this.dateEdit_ChangeDateSince.Location = new System.Drawing.Point(276, 56);
            this.dateEdit_ChangeDateSince.Name = "dateEdit_ChangeDateSince";
            this.dateEdit_ChangeDateSince.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_ChangeDateSince.TabIndex = 4;
            this.dateEdit_ChangeDateSince.Leave += new System.EventHandler(this.dateEdit_ChangeDateSince_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(9, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(261, 20);
            this.label7.TabIndex = 3;
            this.label7.Text = "National Suppliers with changes since" ;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UpdateFromGarleRixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 479);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateEdit_ChangeDateSince);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.switchEdit_UpdateLowerCostPrices);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.percentEdit_SellingPriceUpRate);
            this.Controls.Add(this.percentEdit_SellingPriceDownRate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nationalSupplierLookUp1);
            this.Controls.Add(this.baseListBox1);
            this.Name = "UpdateFromGarleRixForm";
            this.Text = "Update Stock File details from GarleRix File" ;
            this.Load += new System.EventHandler(this.UpdateFromGarleRixForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.nationalSupplierLookUp1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.percentEdit_SellingPriceDownRate, 0);
            this.Controls.SetChildIndex(this.percentEdit_SellingPriceUpRate, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.switchEdit_UpdateLowerCostPrices, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dateEdit_ChangeDateSince, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Checks the current user against the maintenance security role held on the stock manager
        /// record.
        /// </summary>
        public UpdateFromGarleRixForm()
        {
            InitializeComponent();

            // The designer also constructs the form. Returning here keeps the service and role
            // calls out of design time.
            if (this.DesignMode)
            {
                return;
            }

            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
        }

        /// <summary>
        /// Builds the in-memory report table once per form load. UpdateDetails only clears it, so
        /// later runs reuse this schema.
        /// </summary>
        private void UpdateFromGarleRixForm_Load(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();

            // These column names must match the ones assigned near the end of
            // CheckTheseStockItems, because a DataRow indexer given an unknown name throws
            // ArgumentException. Decimal and date columns left unset there stay DBNull.
            taldazaSignificantChangesDataTable = new DataTable("taldazaSignificantChangesDataTable");
            taldazaSignificantChangesDataTable.Columns.Add("TaldazaSupplierName", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("TaldazaStockCode", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("Code", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("Description", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("CompanyOnHand", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("OldSellingPrice", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("NewSellingPrice", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("SellingPricePercentChange", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("OldCostPrice", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("NewCostPrice", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("CostPricePercentChange", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("MarginPercentChange", typeof(decimal));
            taldazaSignificantChangesDataTable.Columns.Add("UnitDescription", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("TALDAZAUnitDescription", typeof(string));
            taldazaSignificantChangesDataTable.Columns.Add("TaldazaObsoleteDate", typeof(DateTime));
            taldazaSignificantChangesDataTable.Columns.Add("Comments", typeof(string));
        }   

        /// <summary>
        /// Returns true with no extra work. What the result means is decided by the base form.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Runs the whole update with the list box as the progress sink. Any exception that escapes
        /// UpdateDetails, such as the one raised when no supplier changed since the date, is shown
        /// through DisplayProgress instead of propagating.
        /// </summary>
        public override bool HandleAccept() 
        {
            try
            {
                UpdateDetails(new ProgressDelegate(this.baseListBox1.DisplayProgressInListBox));
            }
            catch (Exception e)
            {
                DisplayProgress(e.Message);
            }

            // Always false - so it does not try to validate tables - we do not need it here.
            return false;
        }

        /// <summary>
        /// Reduces a unit text to one spelling so CheckTheseStockItems can compare the stock's unit
        /// with the feed's. For example, '  per Each ' is trimmed and uppercased to 'PER EACH',
        /// loses 'PER ' and maps to 'EA'. The argument must not be null, because Trim is called on
        /// it.
        /// </summary>
        private string standardisedUnitDescription(string unitDescription)
        {
            string rtn = unitDescription.Trim().ToUpper();
            if (rtn.StartsWith("PER "))
            {
                // Replace removes every 'PER ' in the text, not only the leading one. 'PER PACK'
                // becomes 'PACK' and the switch below then maps it to 'PK'.
                rtn = rtn.Replace("PER ", "");
            }
            // Each group of aliases collapses to one code: EA, MTR, PK, LGTH, PAIR, JAR, ROLL or
            // BOX. Matching is exact after trimming and uppercasing, so a text such as 'METRES' is
            // not mapped.
            switch (rtn)
            {
                case "E":
                case "EA":
                case "EACH":
                case "SNGL":
                case "PIECE":
                case "UNIT":
                    rtn = "EA";
                    break;
                case "M":
                case "MT":
                case "MTR":
                case "METER":
                case "METRE":
                case "METR":
                    rtn = "MTR";
                    break;
                case "PK":
                case "PKT":
                case "PCK":
                case "PKT.":
                case "PACK":
                case "PAC":
                case "PAK":
                    rtn = "PK";
                    break;
                case "LEN":
                case "LTH":
                case "LN":
                case "LT":
                case "LGTH":
                case "L":
                    rtn = "LGTH";
                    break;
                case "PAIR":
                case "PR":
                    rtn = "PAIR";
                    break;
                case "JAR":
                case "JR":
                    rtn = "JAR";
                    break;
                case "ROLL":
                case "ROL":
                case "RL":
                    rtn = "ROLL";
                    break;
                case "BOX":
                case "BX":
                    rtn = "BOX";
                    break;
                // Unknown units come back as they are after trimming, uppercasing and removing
                // 'PER '.
                default:
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// One update pass. It resets the report and log, picks the suppliers and updates each,
        /// syncs the stock link flag, then writes and sends the report. Errors for one supplier are
        /// caught and logged in UpdateThisSupplier, so a bad supplier does not stop the loop.
        /// Exceptions from the other steps go to the caller.
        /// </summary>
        public void UpdateDetails(ProgressDelegate progress)
        {
            // Called first, before the GarleRix database is queried through GarleRixFactory below.
            ClientApplicationManager.Instance.LoginGarleRix();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // Clearing here keeps rows from an earlier run out of this run's CSV file.
            this.taldazaSignificantChangesDataTable.Clear();

            this.baseListBox1.ClearContents();
            progress("GarleRix File - Supplier update started");

            // The defaults are written back into the controls, so the user sees the limits that
            // were used and CheckTheseStockItems reads 10 rather than 0. With both at 0, every
            // non-zero selling price change would fail the limit check.
            if (this.percentEdit_SellingPriceDownRate.DecimalValue == 0)
            {
                this.percentEdit_SellingPriceDownRate.DecimalValue = 10.0M;
            }
            if (this.percentEdit_SellingPriceUpRate.DecimalValue == 0)
            {
                this.percentEdit_SellingPriceUpRate.DecimalValue = 10.0M;
            }

            // A picked supplier bypasses both the date filter and the PayableStock scan.
            if (this.nationalSupplierLookUp1.IntValue != 0)
            {
                UpdateThisSupplier(progress, nationalSupplierLookUp1.IntValue, stockManagerDR);
            }
            else
            {
                // Comma-separated list of GarleRix supplier ids. It stays empty when no date was
                // entered.
                string oidCSL = string.Empty;

                // The date filter runs against the GarleRix database, not the local one. GROUP BY
                // returns each changed supplier once.
                if (this.dateEdit_ChangeDateSince.DateTimeValue != DateTime.MinValue)
                {
                    CommonService nationalCommonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
                    string sql = "SELECT NationalSupplier FROM GarleRix WHERE LastSignificantChangeDateTime >= " +
                        HelperDate.FormatSQLDate(dateEdit_ChangeDateSince.DateTimeValue) +
                        " GROUP BY NationalSupplier";
                    DataTable dt = nationalCommonService.GetDataTableFromSql(sql);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // AddWithComma builds a list such as '12,15,40' from three rows. The
                            // list is placed in the IN clause of the local query below.
                            oidCSL = HelperString.AddWithComma(oidCSL, HelperObject.ObjectToInt(dr[0]).ToString());
                        }
                        progress(dt.Rows.Count.ToString("n0") + " National Suppliers have had changes since " + this.dateEdit_ChangeDateSince.DateTimeValue.ToString("dd-MMM-yy"));
                    }
                    else
                    {
                        // Focus moves to the date so it can be corrected. The exception then ends
                        // the run before any supplier is touched, and HandleAccept shows its
                        // message.
                        dateEdit_ChangeDateSince.Focus();
                        progress("No National Suppliers have had changes since " + this.dateEdit_ChangeDateSince.DateTimeValue.ToString("dd-MMM-yy"));
                        throw new Exception("No National Suppliers have had changes since " + this.dateEdit_ChangeDateSince.DateTimeValue.ToString("dd-MMM-yy"));
                    }
                }
                // Lists the suppliers actually linked through PayableStock; a NationalSupplierOid
                // of zero is skipped. With a date, the IN filter narrows this to suppliers that
                // both changed and are linked.
                string sqlString = "SELECT DISTINCT NationalSupplierOid as Oid FROM [PayableStock]";
                sqlString += " WHERE NationalSupplierOid  <> 0 ";
                if (!string.IsNullOrEmpty(oidCSL))
                {
                    sqlString += "\r\n AND NationalSupplierOid IN (" + oidCSL + ") ";
                }
                sqlString += "\r\n Group by NationalSupplierOid";
                sqlString += "\r\n Order by NationalSupplierOid";
                DataTable dtNationalSupplier = commonService.GetDataTableFromSql(sqlString);
                progress(dtNationalSupplier.Rows.Count + " Locally linked GarleRix Suppliers found to check");
                int progressCounter = 0;
                foreach (DataRow dr in dtNationalSupplier.Rows)
                {
                    progressCounter++;
                    // Unboxing with (int) needs the column to arrive as Int32. Any other numeric
                    // type throws InvalidCastException.
                    int nationalSupplierOid = (int)dr["Oid"];
                    progress("Checking supplier " + progressCounter + " of " + dtNationalSupplier.Rows.Count + " National Supplier Oid " + nationalSupplierOid);
                    UpdateThisSupplier(progress, nationalSupplierOid, stockManagerDR);
                }
            }
            // Runs once, after all suppliers have been checked, including any DeletePayableStock
            // calls they made.
            progress("Checking and syncing Stock IsLinkedToGarleRixFile");
            stockService.SyncIsLinkedToNationalPriceFile();

            // Making reports
            progress("Making Report");
            DataTable dataTable = commonService.GetDataTableFromSql("SELECT Storagepath FROM CommunicationType WHERE Oid = (SELECT OutboundCommunicationType FROM CommunicationManager)");
           
            // The report folder is the communication manager's temp directory, unless the outbound
            // communication type has its own storage path.
            CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
            string tempDir = communicationManagerDR.TempDirectoryPath;
            DataSet tempDS = commonService.GetCommunicationTypeDataSet(communicationManagerDR.OutboundCommunicationType);
            CommunicationTypeDR tempDR = new CommunicationTypeDR(tempDS);
            if (!string.IsNullOrEmpty(tempDR.StoragePath))
            {
                tempDir = tempDR.StoragePath;
            }
            // Paths are joined by plain concatenation, so the folder value must end with a
            // directory separator. The yyMMddHHmmss stamp is 12 digits, from year down to second.
            string csvFile = tempDir + @"TALDAZA-Update-" + DateTime.Now.ToString("yyMMddHHmmss") + ".csv";
            string txtFile = tempDir + @"TALDAZA-Update-" + DateTime.Now.ToString("yyMMddHHmmss") + "-Log.txt";
            // When progress writes to the list box, as it does from HandleAccept, this line is
            // itself part of the log file written next.
            progress ("Error/Warning table " + csvFile + " has " + this.taldazaSignificantChangesDataTable.Rows.Count + " Rows");
            HelperIO.WriteToTextFile(txtFile, this.baseListBox1.GetContents(), true);
            HelperIO.WriteTableToCSVTextFile(csvFile, this.taldazaSignificantChangesDataTable, true);

            // Attachment order is the log text first, then the CSV.
            List<string> files = new List<string>();
            files.Add(txtFile);
            files.Add(csvFile);

            string communicationSubject = "Please review the attached .csv file for ALL price changes and other significant changes made to the database." +
                "\r\n\r\nPay particular attention to very large price percentage changes, as the TALDAZA Supplier's Unit may differ from yours." +
                "\r\n\r\nIn this case update the Buying and Selling Unit of the corresponding Payable Stock Record." +
                "\r\nThen re-run this Supplier's TALDAZA Price Update." +
                "\r\n\r\nUse the comment section to evaluate if you neeed to take action on  individual stock items." +
                "\r\n\r\n";

            // Creates a communication from the current staff member carrying both files. The
            // returned Oid is used to reload it so the transport fields can be set.
            int communicationOid = commonService.MakeCommunicationWithAttachments(ClientApplicationManager.Instance.StaffOid, "TALDAZA Price Update", communicationSubject, files, 0, 0, 0, false);
            DataSet communicationDS = commonService.GetCommunicationDataSet(false, communicationOid);
            CommunicationDR communicationDR = new CommunicationDR(communicationDS);
            // Sent on occured so mark it sent
            communicationDR.TransportMethod = enumCommunicationTransportMethod.DirectToClientDatabase;
            communicationDR.TransportDateTime = DateTime.Now;
            // SetCommunicationDataSet returns the saved dataset. AcceptChanges then clears its row
            // change flags, so the editor opens with no pending edits.
            communicationDS = commonService.SetCommunicationDataSet(communicationDS);
            communicationDS.AcceptChanges();

            // Shown modally, so the completion line is logged only after the user closes the
            // communication.
            CommunicationEdit communicationEdit = new CommunicationEdit();
            communicationEdit.DataSet = communicationDS;
            communicationEdit.ShowDialog();

            progress("GarleRix File - Supplier update completed");
        }

        /// <summary>
        /// Updates all stock linked to one national supplier. There must be exactly one local
        /// payable account for the supplier, and its GarleRix option flags decide which fields
        /// change. Any exception, including one from a batch, is written straight to the list box
        /// and ends only this supplier, so UpdateDetails goes on to the next.
        /// </summary>
        private void UpdateThisSupplier(ProgressDelegate progress, int nationalSupplierOid, StockManagerDR stockManagerDR)
        {
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                string sql = "SELECT * FROM PayableAccount WHERE NationalSupplier = " + nationalSupplierOid;
                DataTable dtPayableAccount = commonService.GetDataTableFromSql(sql);
                // Zero accounts and several accounts both stop this supplier, since the option
                // flags would be missing or could come from more than one account.
                if (dtPayableAccount.Rows.Count != 1)
                {
                    throw new Exception("Payable account for national supplier [" + nationalSupplierOid + "] not found or more than one set up on the payable account");
                }

                PayableAccountDR payableAccountDR = new PayableAccountDR(dtPayableAccount.Rows[0]);
                sql = "SELECT * FROM [PayableStock]";
                sql += " WHERE NationalSupplierOid = " + nationalSupplierOid;
                sql += " Order by SupplierStockCode ";
                // Rows are ordered by supplier code, and batches are taken from the end of this
                // table, so the highest codes are checked first.
                DataTable payableStockDT = commonService.GetDataTableFromSql(sql);

                progress(payableStockDT.Rows.Count + " GarleRix File Items found to check");
                // Each call checks and removes the last 50 rows, or all that remain, so the table
                // shrinks until the loop ends. For 120 rows, firstRow is 70, then 20, then 0,
                // giving batches of 50, 50 and 20. If CheckTheseStockItems stopped removing rows,
                // this loop would never end.
                while (payableStockDT.Rows.Count > 0)
                {
                    int firstRow = payableStockDT.Rows.Count - 50;
                    if (firstRow < 0)
                    {
                        firstRow = 0;
                    }
                    CheckTheseStockItems(progress, nationalSupplierOid, payableAccountDR, payableStockDT, firstRow, stockManagerDR);
                }
                // Only done if the flags are set in the TALDAZA Options for the Payable Account
                // we need the list of payableStock as it has CSL
                if (payableAccountDR.GarleRixUpdateStockGroupAndDiscountDescription)
                {
                    // Group and discount group descriptions are refreshed once per supplier, after
                    // all its batches.
                    UpdateStockGroups(progress, nationalSupplierOid);
                    UpdateDiscountGroups(progress, nationalSupplierOid);
                }
            }
            catch (Exception e)
            {
                baseListBox1.DisplayProgressInListBox(e.Message);
            }
        }

        /// <summary>
        /// Copies descriptions from the supplier's GarleRix groups onto local stock groups with the
        /// same code. Groups are selected by codes that start with the supplier's StockCodeSuffix
        /// and a hyphen. A local group that does not exist is not created here, unlike in
        /// CheckTheseStockItems.
        /// </summary>
        private void UpdateStockGroups(ProgressDelegate progress, int nationalSupplierOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService garleRixCommonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();

            string sql = "SELECT * from NationalSupplier where oid = " + nationalSupplierOid;
            DataTable nationalSupplierTable = garleRixCommonService.GetDataTableFromSql(sql);
            NationalSupplierDR nationalSupplierDR = new NationalSupplierDR(nationalSupplierTable);

            progress("Updating Stock Group Descriptions - TALDAZA Supplier [" + nationalSupplierDR.Name + "] - Started");

            // With suffix 'AB', LIKE 'AB-%' picks codes such as 'AB-100' and 'AB-200' but not
            // 'ABC-1'.
            sql = "SELECT * from GarleRixGroup WHERE Code like '" + HelperString.SqlSafe(nationalSupplierDR.StockCodeSuffix) + "-%'";
            DataTable dtGarleRixGroups = garleRixCommonService.GetDataTableFromSql(sql);
            foreach (DataRow drGarleRixGroup in dtGarleRixGroups.Rows)
            {
                GarleRixGroupDR garleRixGroupDR = new GarleRixGroupDR(drGarleRixGroup);
                sql = "SELECT OID from StockGroup WHERE Code = '" + HelperString.SqlSafe(garleRixGroupDR.Code) + "'";
                DataTable dtStockGroup = commonService.GetDataTableFromSql(sql);
                if (dtStockGroup.Rows.Count > 0)
                {
                    // The first query returns only the Oid. The full group dataset is then loaded
                    // and saved through the stock service.
                    StockGroupDR stockGroupDR = new StockGroupDR(dtStockGroup);
                    DataSet stockGroupDS = stockService.GetStockGroupDataSet(false, stockGroupDR.Oid);
                    stockGroupDR = new StockGroupDR(stockGroupDS);
                    stockGroupDR.Description = garleRixGroupDR.Description;
                    stockService.SetStockGroupDataSet(false, stockGroupDS);
                }
            }

            progress("Updating Stock Group Descriptions - TALDAZA Supplier [" + nationalSupplierDR.Name + "] - Completed");
        }

        /// <summary>
        /// Follows the same pattern as UpdateStockGroups, but for discount groups. Besides the
        /// description, it marks the local group as TALDAZA maintained and copies the high, low,
        /// mean and mode discount percentages.
        /// </summary>
        private void UpdateDiscountGroups(ProgressDelegate progress, int nationalSupplierOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            CommonService garleRixCommonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();

            string sql = "SELECT * from NationalSupplier where oid = " + nationalSupplierOid;
            DataTable nationalSupplierTable = garleRixCommonService.GetDataTableFromSql(sql);
            NationalSupplierDR nationalSupplierDR = new NationalSupplierDR(nationalSupplierTable);

            progress("Updating Discount Group Descriptions - TALDAZA Supplier [" + nationalSupplierDR.Name + "] - Started");

            sql = "SELECT * from GarleRixDiscountGroup WHERE Code like '" + HelperString.SqlSafe(nationalSupplierDR.StockCodeSuffix) + "-%'";
            DataTable dtGarleRixDiscountGroups = garleRixCommonService.GetDataTableFromSql(sql);
            foreach (DataRow drGarleRixDiscountGroup in dtGarleRixDiscountGroups.Rows)
            {
                GarleRixDiscountGroupDR garleRixDiscountGroupDR = new GarleRixDiscountGroupDR(drGarleRixDiscountGroup);
                sql = "SELECT OID from DiscountGroup WHERE Code = '" + HelperString.SqlSafe(garleRixDiscountGroupDR.Code) + "'";
                DataTable dtDiscountGroup = commonService.GetDataTableFromSql(sql);
                if (dtDiscountGroup.Rows.Count > 0)
                {
                    DiscountGroupDR discountGroupDR = new DiscountGroupDR(dtDiscountGroup);
                    // Discount groups are read and written through the receivable service.
                    DataSet discountGroupDS = receivableService.GetDiscountGroupDataSet(discountGroupDR.Oid);
                    discountGroupDR = new DiscountGroupDR(discountGroupDS);
                    discountGroupDR.Description = garleRixDiscountGroupDR.Description;
                    discountGroupDR.TaldazaMaintained = true;
                    discountGroupDR.TaldazaHighDiscountPercent = garleRixDiscountGroupDR.HighDiscountPercent;
                    discountGroupDR.TaldazaLowDiscountPercent = garleRixDiscountGroupDR.LowDiscountPercent;
                    discountGroupDR.TaldazaMeanDiscountPercent = garleRixDiscountGroupDR.MeanDiscountPercent;
                    discountGroupDR.TaldazaModeDiscountPercent = garleRixDiscountGroupDR.ModeDiscountPercent;

                    receivableService.SetDiscountGroupDataSet(false, discountGroupDS);
                }
            }

            progress("Updating Discount Group Descriptions - TALDAZA Supplier [" + nationalSupplierDR.Name + "] - Completed");
        }

        /// <summary>
        /// Checks one batch: rows firstRow to the end of payableStockDT. It fetches the matching
        /// GarleRix rows in one query, applies the account's option flags to each linked stock, and
        /// saves or holds back each stock by the selling price limits. It records flagged items in
        /// the report, deletes unmatched links, and finally removes the batch rows, which
        /// UpdateThisSupplier relies on to end its loop.
        /// </summary>
        private void CheckTheseStockItems(ProgressDelegate progress, int nationalSupplierOid, PayableAccountDR payableAccountDR, DataTable payableStockDT, int firstRow, StockManagerDR stockManagerDR)
        {
            progress("GarleRix File - Checking from row " + firstRow);

            // The inner join adds the supplier name and suffix, so GarleRix rows without a
            // supplier are dropped. The left joins add the group, category and discount group
            // codes, which come back null when missing.
            string sqlString = "SELECT GarleRix.*, ";
            sqlString += " NationalSupplier.Name as NationalSupplierName, ";
            sqlString += " NationalSupplier.StockCodeSuffix as NationalSupplierStockCodeSuffix, ";
            sqlString += " GarleRixDiscountGroup.Code as GarleRixDiscountGroupCode, ";
            sqlString += " GarleRixCategory.Code as GarleRixCategoryCode, ";
            sqlString += " GarleRixGroup.Code as GarleRixGroupCode ";

            sqlString += " FROM GarleRix ";
            sqlString += "\tINNER JOIN NationalSupplier on NationalSupplier.Oid = GarleRix.NationalSupplier ";
            sqlString += "\tLEFT OUTER JOIN GarleRixGroup on GarleRixGroup.Oid = GarleRix.GarleRixGroup ";
            sqlString += "\tLEFT OUTER JOIN GarleRixCategory on GarleRixCategory.Oid = GarleRixGroup.GarleRixCategory ";
            sqlString += "\tLEFT OUTER JOIN GarleRixDiscountGroup on GarleRixDiscountGroup.Oid = GarleRix.GarleRixDiscountGroup ";

            sqlString += " WHERE GarleRix.NationalSupplier=" + nationalSupplierOid + " AND GarleRix.Code in (";
            bool firstItem = true;
            // Starts with every link in the batch. Each link whose code returns from GarleRix is
            // taken out, and whatever is left at the end is deleted.
            List<PayableStockDR> payableStockToRemove = new List<PayableStockDR>();
            // Walks the batch from the last row down to firstRow, adding each quoted code to the
            // IN list and to payableStockToRemove. UpdateThisSupplier calls this only with
            // firstRow below the row count, so the IN list always has at least one code.
            for (int i = payableStockDT.Rows.Count; i > 0; i--)
            {
                if (i - 1 < firstRow)
                {
                    break;
                }
                PayableStockDR payableStockDR = new PayableStockDR(payableStockDT.Rows[i - 1]);
                if (firstItem)
                {
                    firstItem = false;
                }
                else
                {
                    sqlString += ", ";
                }
                sqlString += "'" + HelperString.SqlSafe(payableStockDR.SupplierStockCode) + "'";
                payableStockToRemove.Add(payableStockDR);
            }
            sqlString += " ) ";

            CommonService nationalCommonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            DataTable dt = nationalCommonService.GetDataTableFromSql(sqlString);
            // Negating the down rate lets both limits compare directly with a signed percent
            // change. With limits of 10 and 10, any change from -10.0 to 10.0 inclusive passes.
            decimal sellingPriceDownLimit = -this.percentEdit_SellingPriceDownRate.DecimalValue;
            decimal sellingPriceUpLimit = this.percentEdit_SellingPriceUpRate.DecimalValue;
            
            foreach (DataRow dr in dt.Rows)
            {
                GarleRixDR garleRixDR = new GarleRixDR(dr);
                string nationalSupplierName = HelperObject.ObjectToString(dr["NationalSupplierName"]);

                // Walking downward means removing the current entry does not shift the entries
                // still to be visited. A second local link with the same code is matched as well.
                for (int i = payableStockToRemove.Count; i > 0; i--)
                {
                    PayableStockDR payableStockDR = payableStockToRemove[i - 1];
                    if (payableStockDR.SupplierStockCode == garleRixDR.Code)
                    {
                        // Locate a corresponding entry in PayableStock
                        int stockOid = payableStockDR.Stock;
                        // found it so remove it from the list to be removed from PayableStock,
                        // whether it is updated depends on if the record is locked (Likely New Stock)
                        payableStockToRemove.Remove(payableStockDR);

                        // Later code reads the StockBarcode and PayableStock tables from this
                        // dataset, so this load must include them.
                        DataSet stockDS = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, true, false, true);
                        StockDR stockDR = new StockDR(stockDS);
                        // Check and maintain StockDR array.
                        string stockDRUnitDescription = stockDR.UnitDescription;
                        decimal stockDRSellingPrice = stockDR.SellingPrice;
                        decimal stockDRStandardCostPrice = stockDR.StandardCostPrice;

                        // updatePrices marks the item for a report row and for the selling price
                        // limit check. It is set by a zero feed price, a selling price change, a
                        // cost change, or an obsolete date being set or cleared.
                        string updateComments = "";
                        bool updatePrices = false;

                        decimal newSellingPrice = 0;
                        decimal newCostPrice = 0;

                        decimal costPricePercentChange = 0;
                        decimal sellingPricePercentChange = 0;
                        decimal marginChange = 0;

                        // Stays MinValue unless the obsolete date is set below.
                        DateTime taldazaObsoleteDate = DateTime.MinValue;

                        // The new code is the standardised code, or the raw code when that is
                        // blank, plus ':' and the supplier suffix. For example, 'AB123' with
                        // suffix 'XY' gives 'AB123:XY'.
                        if (payableAccountDR.GarleRixUpdateStockCode)
                        {
                            string suffix = HelperObject.ObjectToString(dr["NationalSupplierStockCodeSuffix"]);
                            string newStockCode = garleRixDR.StandardisedCode;
                            if (string.IsNullOrEmpty(newStockCode))
                            {
                                newStockCode = garleRixDR.Code;
                            }
                            newStockCode += ":" + suffix;
                            // Runs before the code is replaced, so the stock's current code is
                            // kept as its alternate code. It does this only when no alternate code
                            // is set yet.
                            if (payableAccountDR.GarleRixOverwriteAlternateCode && String.IsNullOrEmpty(stockDR.AlternateCode))
                            {
                                if (stockDR.AlternateCode != newStockCode)
                                {
                                    stockDR.AlternateCode = stockDR.Code;
                                    stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                                }
                            }
                            if (stockDR.Code != newStockCode)
                            {
                                stockDR.Code = newStockCode;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // Comes after the stock code step, so a feed replacement alternate code
                        // wins over the old code saved as alternate above.
                        if (payableAccountDR.GarleRixAlternateCodeUpdateAlternateCode && !string.IsNullOrEmpty(garleRixDR.ReplacementAlternateCode))
                        {
                            if (stockDR.AlternateCode != garleRixDR.ReplacementAlternateCode)
                            {
                                stockDR.AlternateCode = garleRixDR.ReplacementAlternateCode;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // A locked description skips this whole block, including the brand and
                        // unit description updates. A non-empty replacement description is used
                        // instead of the plain one.
                        if (payableAccountDR.GarleRixUpdateStockDescription && !stockDR.DescriptionLocked)
                        {
                            if ((stockDR.DescriptionLineOne != garleRixDR.Description)
                                || (!string.IsNullOrEmpty(garleRixDR.ReplacementDescription) && stockDR.DescriptionLineOne != garleRixDR.ReplacementDescription))
                            {
                                stockDR.DescriptionLineOne = garleRixDR.Description;
                                if (!string.IsNullOrEmpty(garleRixDR.ReplacementDescription))
                                {
                                    stockDR.DescriptionLineOne = garleRixDR.ReplacementDescription;
                                }
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                            if (stockDR.Brand != garleRixDR.Brand)
                            {
                                stockDR.Brand = garleRixDR.Brand;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                            // Always update the Unit Description.
                            if (stockDR.UnitDescription != garleRixDR.UnitDescription)
                            {
                                stockDR.UnitDescription = garleRixDR.UnitDescription;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // A blank feed marking falls back to the supplier code.
                        if (payableAccountDR.GarleRixUpdateManufactureMarking)
                        {
                            string manufactureMarking = garleRixDR.ManufactureMarking;
                            if (string.IsNullOrEmpty(manufactureMarking))
                            {
                                manufactureMarking = garleRixDR.Code;
                            }
                            if (stockDR.ManufactureMarking != manufactureMarking)
                            {
                                stockDR.ManufactureMarking = manufactureMarking;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // A zero feed price leaves the selling price alone but still flags the
                        // item, so it appears in the report with this comment.
                        if (payableAccountDR.GarleRixUpdateSellingPrice && garleRixDR.Price == 0 && !stockDR.SellingPriceLocked)
                        {
                            updatePrices = true;
                            updateComments = HelperString.AddWithComma(updateComments, "Selling Price NOT Updated");
                        }
                        if (payableAccountDR.GarleRixUpdateSellingPrice && garleRixDR.Price != 0 && !stockDR.SellingPriceLocked)
                        {
                            newSellingPrice = garleRixDR.Price;

                            // The price is scaled by SellingUnit/BuyingUnit only when both are
                            // positive. For example, 12.00 with selling unit 1 and buying unit 10
                            // gives 1.200. If either unit is 0, the price is left unscaled.
                            if (payableStockDR.SellingUnit > 0 && payableStockDR.BuyingUnit > 0)
                            {
                                newSellingPrice = garleRixDR.Price * payableStockDR.SellingUnit / payableStockDR.BuyingUnit;
                            }
                            // Rounded to three decimals before comparing, so the comparison and
                            // the stored price both use three places.
                            newSellingPrice = Decimal.Round(newSellingPrice, 3);
                            if (stockDR.SellingPrice != newSellingPrice)
                            {
                                updatePrices = true;
                                stockDRSellingPrice = stockDR.SellingPrice;
                                stockDR.SellingPrice = newSellingPrice;
                                stockDR.LastSellingPriceChangeDate = System.DateTime.Today;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // Check for Obsolete date being set or cleared
                        if (garleRixDR.ObsoleteDate != DateTime.MinValue && garleRixDR.ObsoleteDate <= System.DateTime.Today
                            && stockDR.ObsoleteDate == DateTime.MinValue && !stockDR.ObsoleteDateLocked)
                        {
                            // Copies the feed date only when it is today or earlier, and only onto
                            // a stock with no obsolete date and no obsolete date lock. Purchasing
                            // is then set to Never.
                            updatePrices = true;
                            taldazaObsoleteDate = garleRixDR.ObsoleteDate;
                            stockDR.ObsoleteDate = taldazaObsoleteDate;
                            stockDR.PurchaseControl = enumStockPurchaseControl.Never;
                            stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                        }
                        // Restore Purchase Control and clear Obsolete Date but only if it pertains to the preferred Payable Account
                        if (garleRixDR.ObsoleteDate == DateTime.MinValue && stockDR.ObsoleteDate != DateTime.MinValue && !stockDR.ObsoleteDateLocked
                            && stockDR.PreferredPayableAccount == payableStockDR.PayableAccount)
                        {
                            // Clearing needs the feed date to be empty and this link's account to
                            // be the stock's preferred one, so another supplier's link cannot
                            // reopen purchasing. Purchase control goes back to Full, or to the
                            // stock manager's PurchaseControlForRestrictedLinking when that is set
                            // to something else.
                            updatePrices = true;
                            stockDR.ObsoleteDate = DateTime.MinValue;
                            stockDR.PurchaseControl = enumStockPurchaseControl.Full;
                            if (stockManagerDR.PurchaseControlForRestrictedLinking != enumStockPurchaseControl.Full)
                            {
                                stockDR.PurchaseControl = stockManagerDR.PurchaseControlForRestrictedLinking;
                            }
                            stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                        }

                        // Cost updates need both the client flag and the account flag. With no buy
                        // price, a positive discount derives one: price 20.00 at 25% gives 20 × 75
                        // / 100 = 15.000. The result then gets the same unit scaling as the
                        // selling price.
                        if (ClientApplicationManager.Instance.IsDalderoVeldazoClient && payableAccountDR.GarleRixUpdateStandardCostPrice)
                        {
                            newCostPrice = garleRixDR.BuyPrice;
                            if (newCostPrice == 0 && garleRixDR.DiscountPercent > 0)
                            {
                                newCostPrice = Decimal.Round(garleRixDR.Price * (100 - garleRixDR.DiscountPercent) / 100, 3);
                            }
                            if (payableStockDR.SellingUnit > 0 && payableStockDR.BuyingUnit > 0)
                            {
                                newCostPrice = Decimal.Round(newCostPrice * payableStockDR.SellingUnit / payableStockDR.BuyingUnit, 3);
                            }
                            newCostPrice = Decimal.Round(newCostPrice, 3);
                            costPricePercentChange = 0;
                            // The change is measured against the original standard cost and left
                            // at 0 when that cost is 0, which avoids dividing by zero. A cost
                            // going from 12.00 to 15.00 gives 25.0.
                            if (stockDRStandardCostPrice > 0)
                            {
                                costPricePercentChange = ((newCostPrice - stockDRStandardCostPrice) / stockDRStandardCostPrice) * 100;
                                costPricePercentChange = Decimal.Round(costPricePercentChange, 1);
                            }
                            if (stockDR.StandardCostPrice != newCostPrice)
                            {
                                updatePrices = true;
                                // A new cost of 0 is still saved, with its own comment. The fixed
                                // 10% threshold below only chooses a comment and is separate from
                                // the form's selling price limits.
                                if (newCostPrice == 0)
                                {
                                    updateComments = HelperString.AddWithComma(updateComments, "Standard Cost Price Updated to Zero because TALDAZA Supplier does not supply a Buy Price");
                                }
                                else if (costPricePercentChange > 10 || costPricePercentChange < -10)
                                {
                                    updateComments = HelperString.AddWithComma(updateComments, "Standard Cost Price changed by more than 10%");
                                }
                                stockDRStandardCostPrice = stockDR.StandardCostPrice;
                                stockDR.StandardCostPrice = newCostPrice;
                                stockDR.LastPriceFeedStandardCostPriceUpdateDateTime = System.DateTime.Now;

                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // Barcode quantity 1 and the PayableStock supplier codes are synced in the
                        // dataset. These edits are stored only if the stock record is saved below.
                        DataTable stockBarcodeDT = stockDS.Tables["StockBarcode"];
                        if (CheckAndSetBarcode(stockBarcodeDT, garleRixDR.Barcode, (decimal)1.0))
                        {
                            stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                        }
                        if (CheckAndSetPayableStock(stockDS, garleRixDR))
                        {
                            stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                        }

                        string code = garleRixDR.GarleRixGroupCode;
                        // If no local StockGroup has the feed group code, one is created holding
                        // only that code, and the saved dataset's first row supplies the new Oid.
                        // The secondary group step below has no lock check.
                        if (payableAccountDR.GarleRixUpdateStockGroup && code.Length > 0 && !stockDR.StockGroupLocked)
                        {
                            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                            sqlString = "SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(code) + "'";
                            DataTable dt1 = commonService.GetDataTableFromSql(sqlString);
                            StockGroupDR stockGroupDR = null;
                            if (dt1.Rows.Count == 0)
                            {
                                DataSet tmpDS = StockGroupDR.ConstructDataSet();
                                stockGroupDR = new StockGroupDR(tmpDS);
                                stockGroupDR.Code = code;
                                tmpDS = stockService.SetStockGroupDataSet(false, tmpDS);
                                dt1 = tmpDS.Tables[0];
                            }
                            stockGroupDR = new StockGroupDR(dt1.Rows[0]);
                            if (stockDR.StockGroup != stockGroupDR.Oid)
                            {
                                stockDR.StockGroup = stockGroupDR.Oid;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // Uses the same GarleRix group code and the same lookup-or-create step as
                        // the primary group.
                        if (payableAccountDR.GarleRixUpdateSecondaryStockGroup && code.Length > 0)
                        {
                            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                            sqlString = "SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(code) + "'";
                            DataTable dt1 = commonService.GetDataTableFromSql(sqlString);
                            StockGroupDR stockGroupDR = null;
                            if (dt1.Rows.Count == 0)
                            {
                                DataSet tmpDS = StockGroupDR.ConstructDataSet();
                                stockGroupDR = new StockGroupDR(tmpDS);
                                stockGroupDR.Code = code;
                                tmpDS = stockService.SetStockGroupDataSet(false, tmpDS);
                                dt1 = tmpDS.Tables[0];
                            }
                            stockGroupDR = new StockGroupDR(dt1.Rows[0]);
                            if (stockDR.SecondaryStockGroup != stockGroupDR.Oid)
                            {
                                stockDR.SecondaryStockGroup = stockGroupDR.Oid;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // code now holds the discount group code, which both discount group steps
                        // use.
                        code = garleRixDR.GarleRixDiscountGroupCode;
                        // Same lookup-or-create as for stock groups, but on DiscountGroup and
                        // through the receivable service. The override lock stops only this
                        // primary assignment.
                        if (payableAccountDR.GarleRixUpdateDiscountGroup && code.Length > 0 && !stockDR.OverrideDiscountGroupLocked)
                        {
                            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                            sqlString = "SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(code) + "'";
                            DataTable dt1 = commonService.GetDataTableFromSql(sqlString);
                            DiscountGroupDR discountGroupDR = null;
                            if (dt1.Rows.Count == 0)
                            {
                                DataSet tmpDS = DiscountGroupDR.ConstructDataSet();
                                discountGroupDR = new DiscountGroupDR(tmpDS);
                                discountGroupDR.Code = code;
                                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                                tmpDS = receivableService.SetDiscountGroupDataSet(false, tmpDS);
                                dt1 = tmpDS.Tables[0];
                            }
                            discountGroupDR = new DiscountGroupDR(dt1.Rows[0]);
                            if (stockDR.OverrideDiscountGroup != discountGroupDR.Oid)
                            {
                                stockDR.OverrideDiscountGroup = discountGroupDR.Oid;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        if (payableAccountDR.GarleRixUpdateSecondaryDiscountGroup && code.Length > 0)
                        {
                            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                            sqlString = "SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(code) + "'";
                            DataTable dt1 = commonService.GetDataTableFromSql(sqlString);
                            DiscountGroupDR discountGroupDR = null;
                            if (dt1.Rows.Count == 0)
                            {
                                DataSet tmpDS = DiscountGroupDR.ConstructDataSet();
                                discountGroupDR = new DiscountGroupDR(tmpDS);
                                discountGroupDR.Code = code;
                                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                                tmpDS = receivableService.SetDiscountGroupDataSet(false, tmpDS);
                                dt1 = tmpDS.Tables[0];
                            }
                            discountGroupDR = new DiscountGroupDR(dt1.Rows[0]);
                            if (stockDR.SecondaryDiscountGroup != discountGroupDR.Oid)
                            {
                                stockDR.SecondaryDiscountGroup = discountGroupDR.Oid;
                                stockDR.LastSignificantChangeDateTime = System.DateTime.Now;
                            }
                        }

                        // Stamped on every matched stock whether or not anything else changed. It
                        // is stored only if the record is saved.
                        stockDR.LastPriceFeedCheckedDateTime = System.DateTime.Now;

                        // Defaults to saving, and only the selling price limits below can turn it
                        // off. When they do, every edit made above to this stock is dropped; only
                        // the cost-only path below can still apply a change.
                        bool updateStockRecord = true;
                        if (updatePrices)
                        {
                            sellingPricePercentChange = 0;
                            // No percent is worked out when there is no old price or no new
                            // selling price, so such items never hit the limits. For example,
                            // 10.00 to 8.50 gives -15.0, which is below -10 and blocks the save.
                            if (stockDRSellingPrice > 0 && newSellingPrice != 0)
                            {
                                sellingPricePercentChange = ((newSellingPrice - stockDRSellingPrice) / stockDRSellingPrice) * 100;
                                sellingPricePercentChange = Decimal.Round(sellingPricePercentChange, 1);
                            }
                            if (sellingPricePercentChange < sellingPriceDownLimit)
                            {
                                updateStockRecord = false;
                                updateComments = HelperString.AddWithComma(updateComments, "Selling Price TOO LOW");
                            }
                            if (sellingPricePercentChange > sellingPriceUpLimit)
                            {
                                updateStockRecord = false;
                                updateComments = HelperString.AddWithComma(updateComments, "Selling Price TOO HIGH");
                            }
                            // Margins come from HelperMath.Margin on the original and the current
                            // selling and cost prices. The change is rounded to one decimal.
                            decimal oldMargin = HelperMath.Margin(stockDRSellingPrice, stockDRStandardCostPrice);
                            decimal newMargin = HelperMath.Margin(stockDR.SellingPrice, stockDR.StandardCostPrice);
                            marginChange = newMargin - oldMargin;
                            marginChange = Decimal.Round(marginChange, 1);

                            // The unit warning is added only when no unit conversion is set up,
                            // that is when both units are 0. 'Each' and 'PER EA' both standardise
                            // to 'EA', so that pair adds no comment.
                            if (standardisedUnitDescription(stockDRUnitDescription) != standardisedUnitDescription(garleRixDR.UnitDescription) && payableStockDR.BuyingUnit == 0 && payableStockDR.SellingUnit == 0)
                            {
                                updateComments = HelperString.AddWithComma(updateComments, "Unit change [" + standardisedUnitDescription(stockDRUnitDescription) + "] [" + standardisedUnitDescription(garleRixDR.UnitDescription) + "]");
                            }

                            // One report row per flagged item, whether or not it was saved. The
                            // comments say why an item was held back.
                            DataRow drProblems = taldazaSignificantChangesDataTable.NewRow();
                            drProblems["TaldazaSupplierName"] = garleRixDR.NationalSupplierName;
                            drProblems["TaldazaStockCode"] = garleRixDR.Code;
                            drProblems["Code"] = stockDR.Code;
                            drProblems["Description"] = stockDR.FullDescription;
                            drProblems["CompanyOnHand"] = stockDR.OnHand;
                            drProblems["OldSellingPrice"] = stockDRSellingPrice;
                            // Zero values are left unset, so the CSV shows an empty cell instead
                            // of 0.
                            if (newSellingPrice != 0)
                            {
                                drProblems["NewSellingPrice"] = newSellingPrice;
                            }
                            if (sellingPricePercentChange != 0)
                            {
                                drProblems["SellingPricePercentChange"] = sellingPricePercentChange;
                            }
                            drProblems["OldCostPrice"] = stockDRStandardCostPrice;
                            drProblems["NewCostPrice"] = newCostPrice;
                            if (costPricePercentChange != 0)
                            {
                                drProblems["CostPricePercentChange"] = costPricePercentChange;
                            }
                            if (marginChange != 0)
                            {
                                drProblems["MarginPercentChange"] = marginChange;
                            }
                            drProblems["UnitDescription"] = stockDR.UnitDescription;
                            drProblems["TALDAZAUnitDescription"] = garleRixDR.UnitDescription;
                            if (garleRixDR.ObsoleteDate != DateTime.MinValue)
                            {
                                drProblems["TaldazaObsoleteDate"] = taldazaObsoleteDate;
                            }
                            drProblems["Comments"] = updateComments;
                            taldazaSignificantChangesDataTable.Rows.Add(drProblems);
                        }

                        try
                        {
                            // When the limits blocked the save and the switch is on, a lower cost,
                            // including 0, is still applied. The stock is reloaded fresh so none
                            // of the held-back edits go through, and only StandardCostPrice is
                            // changed.
                            if (updateStockRecord)
                            {
                                stockService.SetStockDataSetNoAuditRequired(stockDS);
                            }
                            else if (switchEdit_UpdateLowerCostPrices.Checked && ClientApplicationManager.Instance.IsDalderoVeldazoClient && payableAccountDR.GarleRixUpdateStandardCostPrice && stockOid > 0 && stockDRStandardCostPrice > newCostPrice)
                            {
                                // Update Standard Cost Price only
                                stockDS = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, true, false, true);
                                stockDR = new StockDR(stockDS);
                                stockDR.StandardCostPrice = newCostPrice;
                                stockService.SetStockDataSetNoAuditRequired(stockDS);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed save is logged and the batch moves on to the next item. The
                            // message names the GarleRix code and the code in the dataset, which
                            // may already be the new stock code. A database message mentioning
                            // both 'duplicate' and 'stockbarcode' also lists the stock's barcodes.
                            string message = "UPDATE STOCK ERROR GarleRix Code: " + garleRixDR.Code
                                + ", Stock Code: " + HelperObject.ObjectToString(stockDS.Tables[0].Rows[0]["Code"]);
                            if (ex.Message.ToLower().Contains("duplicate")
                                && ex.Message.ToLower().Contains("stockbarcode"))
                            {
                                message += " Duplicate Bar Code";
                                foreach (DataRow drStockBarcode in stockDS.Tables["StockBarCode"].Rows)
                                {
                                    StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(drStockBarcode);
                                    message = HelperString.AddWithSpace(message, stockBarcodeDR.Code);
                                }
                            }
                            else
                            {
                                message += " (Likely duplicate stock code.  Delete/Consolidate stock so only one code will remain)";
                            }
                            message += "\r\n" + ex.Message;
                            if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                            {
                                message += "\r\n" + ex.InnerException.Message;
                            }
                            progress(message);
                        }
                    }
                }
            }

            // Deletes every link whose supplier code returned in no GarleRix row for this
            // supplier.
            foreach (PayableStockDR payableStockDR in payableStockToRemove)
            {
                stockService.DeletePayableStock(payableStockDR.Oid, payableStockDR.Stock);
            }

            // Only delete those StockDS we have checked.
            // the rest we will check next time around
            for (int i = payableStockDT.Rows.Count; i > 0; i--)
            {
                if (i - 1 < firstRow)
                {
                    break;
                }
                // Removing from the end down to firstRow keeps the indices of the rows still to be
                // removed valid. This shrinking is what ends the loop in UpdateThisSupplier.
                payableStockDT.Rows.Remove(payableStockDT.Rows[i - 1]);
            }
        }

        /// <summary>
        /// Syncs the supplier discount group, category and group codes on the stock's PayableStock
        /// rows for this GarleRix code and supplier; other links of the stock are untouched.
        /// Returns true if any value changed, which makes the caller stamp a significant change.
        /// </summary>
        private bool CheckAndSetPayableStock(DataSet stockDS, GarleRixDR garleRixDR)
        {
            DataTable dt = stockDS.Tables["PayableStock"];

            bool updated = false;
            foreach (DataRow dr in dt.Rows)
            {
                PayableStockDR payableStockDR = new PayableStockDR(dr);
                if (payableStockDR.SupplierStockCode == garleRixDR.Code && payableStockDR.NationalSupplierOid == garleRixDR.NationalSupplier)
                {
                    if (payableStockDR.SupplierDiscountGroup != garleRixDR.GarleRixDiscountGroupCode)
                    {
                        payableStockDR.SupplierDiscountGroup = garleRixDR.GarleRixDiscountGroupCode;
                        updated = true;
                    }
                    if (payableStockDR.SupplierStockCategory != garleRixDR.GarleRixCategoryCode)
                    {
                        payableStockDR.SupplierStockCategory = garleRixDR.GarleRixCategoryCode;
                        updated = true;
                    }
                    if (payableStockDR.SupplierStockGroup != garleRixDR.GarleRixGroupCode)
                    {
                        payableStockDR.SupplierStockGroup = garleRixDR.GarleRixGroupCode;
                        updated = true;
                    }
                }
            }

            return updated;
        }

        /// <summary>
        /// Works on the StockBarcode table of the loaded stock dataset. A true result makes the
        /// caller stamp a significant change, and added rows are saved only when the stock dataset
        /// is.
        /// </summary>
        private bool CheckAndSetBarcode(DataTable stockBarcodeDT, string barcode, decimal quantity)
        {

            foreach (DataRow dr in stockBarcodeDT.Rows)
            {
                StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(dr);
                if (stockBarcodeDR.Code == barcode && stockBarcodeDR.Quantity != quantity)
                {
                    stockBarcodeDR.Quantity = quantity;
                }
                return true;
            }
            // An empty or null barcode adds nothing.
            if (string.IsNullOrEmpty(barcode))
            {
                return false;
            }

            // Codes shorter than nine characters are not added. A longer code becomes a new row
            // with the given quantity, which the caller passes as 1.
            if (barcode.Length >= 9)
            {
                DataRow dr = stockBarcodeDT.NewRow();
                stockBarcodeDT.Rows.Add(dr);
                StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(dr);
                stockBarcodeDR.Code = barcode;
                stockBarcodeDR.Quantity = quantity;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the date when the user leaves the box. An empty date is allowed. A future date
        /// moves focus back and shows a message, but the value is kept.
        /// </summary>
        private void dateEdit_ChangeDateSince_Leave(object sender, EventArgs e)
        {
            if (this.dateEdit_ChangeDateSince.DateTimeValue == DateTime.MinValue)
            {
                return;
            }

            if (this.dateEdit_ChangeDateSince.DateTimeValue > DateTime.Today)
            {
                this.dateEdit_ChangeDateSince.Focus();
                this.DisplayProgress("National Supplier changes since date must not be in the future");
            }
        }
    }

}
