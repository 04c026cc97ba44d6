/*
 * Searches the barcodes of stock items that are New, Current or Mature and under full stock
 * control. By default it lists all-digit barcodes of 8 or more characters that appear on more than
 * one barcode row; with the invalid switch on, it lists barcodes that fail that digit rule
 * instead. LoadDataSetAndAssignToGrid turns the filter controls into one SQL statement, runs it
 * through the common service and binds the first result table to the grid. HandleAccept deletes
 * the selected grid rows' barcodes through the stock service. The export button writes whatever
 * table the grid currently shows to a .csv file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Veldazo.GenericInterface;

namespace Veldazo
{
    public partial class StockDuplicateCodesDisplayForm : BaseEditForm
    {
        #region Form Class

        /// <summary>
        /// The maintenance-role check runs only outside the designer, so the form can still be
        /// opened in the designer without a client application.
        /// </summary>
        public StockDuplicateCodesDisplayForm()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
            }
        }

        #endregion

        /// <summary>
        /// Each selected row's barcode is deleted in the service before its local row is marked
        /// Deleted. If a service call throws, the loop stops: rows already processed stay deleted,
        /// and the failing row and any later rows are left in the grid. Always returns false,
        /// whether or not the deletion worked.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                ArrayList arrayList = dataGridViewBase1.GetSelectedDataRows();
                if (arrayList.Count < 1)
                {
                    throw new Exception("Select one or more BarCode Lines");
                }

                int barCodeOid;
                foreach (DataRow dataRow in arrayList)
                {
                    // Reading a field of a row already marked Deleted throws
                    // DeletedRowInaccessibleException, so such rows are skipped.
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        barCodeOid = HelperObject.ObjectToInt(dataRow["BarCodeOid"]);
                        stockService.DeleteStockBarCode(barCodeOid);
                        dataRow.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Cancel is always allowed.
        /// </summary>
        public override bool HandleCancel()
        {
            #region cancel

            return true;

            #endregion
        }

        #region Form Helper Methods

        public void LoadDataSetAndAssignToGrid()
        {
            this.Cursor = Cursors.WaitCursor;

            string sql = "";

            // A barcode is valid when ISNUMERIC accepts it, it has no decimal point and it is at
            // least 8 characters long. For example, "12345678" passes, while "1234.5678" and
            // "1234567" fail. The invalid switch negates the whole bracketed test.
            string where = "(ISNUMERIC(SBC.Code) = 1 AND SBC.Code NOT LIKE'%.%' AND LEN(SBC.Code) >= 8 )";
            if (this.switchEdit_Invalid.Checked)
            {
                where = "NOT " + where;
            }
            // A lookup value of 0 means no filter for that field.
            if (stockGroupLookUp1.IntValue != 0)
            {
                where += "\r\n AND S.StockGroup = " + stockGroupLookUp1.IntValue;
            }
            if (discountGroupLookUp1.IntValue != 0)
            {
                where += "\r\n AND S.OverrideDiscountGroup = " + discountGroupLookUp1.IntValue;
            }
            if (payableAccountLookUp1.IntValue != 0)
            {
                where += "\r\n AND S.PreferredPayableAccount = " + payableAccountLookUp1.IntValue;
            }
            // MULTI only exists when the invalid switch is off. Its subquery keeps only stock
            // items with more than one barcode, so other items get NULL from the LEFT JOIN, and
            // NULL > 1 is not true, which drops them.
            if (!this.switchEdit_Invalid.Checked & this.switchEdit_MultipleBarCodesPerStockItem.Checked)
            {
                where += "\r\n AND MULTI.BarCodes > 1 ";
            }
            // Drops rows whose manufacture marking contains the preferred supplier's stock code.
            // Where there is no matching PayableStock row, the concatenation is NULL, the LIKE is
            // unknown and the row is also left out.
            if (this.switchEdit_IgnoreMatchingManMark.Checked & this.switchEdit_MultipleBarCodesPerStockItem.Checked)
            {
                where += "\r\n AND NOT S.ManufactureMarking LIKE '%'+ PS.SupplierStockCode+'%'  ";
            }
            


            // DUP keeps only barcode codes that occur on more than one barcode row of active
            // stock. MULTI gives the barcode count and the lowest and highest code for each stock
            // item with two or more barcodes.
            string duplicateString = "\r\nINNER JOIN \r\n(\r\nSELECT SBC.Code as Barcode\r\nFROM StockBarcode SBC\r\nINNER JOIN Stock S ON SBC.Stock = S.Oid\r\nWHERE S.OID is not null AND SBC.OID is not null AND S.LifeCycle <= 2 -- New Current Mature\r\nGROUP BY SBC.Code \r\nHAVING COUNT(*) > 1 \r\n) DUP\t \r\nON DUP.BarCode = SBC.Code";
            string multipleJoinString = "\r\nLEFT JOIN \r\n(\r\nSELECT SBC.Stock,COUNT(*) AS BarCodes,MIN(SBC.Code) As MinBarCode,MAX(SBC.Code) As MAxBarCode \r\nFROM StockBarcode SBC\r\nINNER JOIN Stock S ON SBC.Stock = S.Oid\r\nWHERE S.OID is not null AND SBC.OID is not null AND S.LifeCycle <= 2 -- New Current Mature\r\nGROUP BY SBC.Stock\r\nHAVING COUNT(*) > 1 \r\n) MULTI\t \r\nON MULTI.Stock = S.Oid";
            string multipleProjectString = "MULTI.BarCodes,MULTI.MinBarCode,MULTI.MaxBarCode,";


            // In invalid mode both joins and their projected columns are dropped, so the grid's
            // bar-code count, min and max columns stay empty.
            if (this.switchEdit_Invalid.Checked)
            {
                duplicateString = "";
                multipleJoinString = "";
                multipleProjectString = "";
            }

            // Each placeholder is followed by an SQL line comment, so every inserted fragment must
            // end with a complete line. {2} must end with a comma because the next column follows
            // it.
            sql = @"SELECT 
SBC.Code As BarCode,
SBC.Oid As BarCodeOid,
LEN(SBC.Code) As BarCodeLength,  
S.Code,
S.Oid As StockOid,
S.AlternateCode,
S.PowerbaseCode,
S.ManufactureMarking,
PS.SupplierStockCode As SupplierStockCode,
S.Brand As Brand,
S.DescriptionLineOne,
SG.Code As StockGroup,
DG.Code As DiscountGroup,
ISNULL(A.Code + ' - ' + E.[Description],'') As PreferredSupplier,
S.UnitDescription,
S.LastSignificantChangeDateTime,
S.LastPriceFeedCheckedDateTime,
CASE S.LifeCycle 
WHEN 0 THEN 'New' 
WHEN 1 THEN 'Current' 
WHEN 2 THEN 'Mature'
WHEN 3 THEN ''
ELSE 'Obsolete' END As LifeCycle,
S.OnHand,
{2} -- multipleProjectString
S.IsLinkedToGarleRixFile
FROM StockBarCode SBC 
{0} --DuplicateString
INNER JOIN Stock S On SBC.Stock = S.OID
LEFT JOIN StockGroup SG On S.StockGroup = SG.Oid
LEFT JOIN DiscountGroup DG ON S.OverrideDiscountGroup = DG.Oid
LEFT JOIN Account A ON S.PreferredPayableAccount = A.oid
LEFT JOIN Entity E On A.MainEntity = E.Oid
LEFT JOIN PayableStock PS ON PS.Stock = S.OID And PS.PayableAccount = A.Oid
{3} --MultipleJoinString 
WHERE
S.OID is not null
AND S.StockControl = 0 -- Full Stock Control
AND S.LifeCycle <= 2 -- New Current Mature
AND {1}
ORDER BY SBC.Code, S.Code";

            // Argument order matches the placeholders: {0} duplicate join, {1} where, {2} MULTI
            // columns, {3} MULTI join.
            sql = string.Format(sql, duplicateString,where,multipleProjectString,multipleJoinString);



            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSetSearch = null;
            try
            {
                dataSetSearch = commonService.GetDataSetFromSql(sql);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

            // If the query failed, the grid is cleared and the status bar keeps the error message.
            if (dataSetSearch != null)
            {
                DataTable = dataSetSearch.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }

            // With no rows, the count is not shown and the status bar keeps its previous text.
            if (dataGridViewBase1.Rows.Count > 0)
            {
                StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
                dataGridViewBase1.Focus();
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Form Event Methods

        private void button_ShowDuplicateBarCodes_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }



        private void button_Export_Click(object sender, EventArgs e)
        {

            try
            {
                // The name must have a .csv extension, checked without regard to case: "out.CSV"
                // is accepted, while "out" and "out.txt" are rejected.
                String filename = pathFilenameEdit1.Text;
                if (String.IsNullOrEmpty(filename))
                {
                    throw new Exception("Please choose a path and file name for the .csv file to export");
                }
                FileInfo fileInfo = new FileInfo(filename);
                if (String.IsNullOrEmpty(fileInfo.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported");
                }
                // If no search has bound a table yet, nothing is written and no message is shown.
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable != null)
                {
                    HelperExport.SaveTableToCSV(filename, dataTable);
                    StatusStripText = dataTable.Rows.Count + " Rows exported to " + filename;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }


        #endregion

    }
}
