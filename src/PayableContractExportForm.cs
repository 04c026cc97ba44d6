/*
 * Exports payable contract data to a CSV file the user chooses. Which query runs depends on the
 * tab entered last. The Local tab runs a filtered query over local payable contracts. The TALDAZA
 * tab reads national discount groups and suppliers through the GarleRixFactory service, then
 * merges in local discount group descriptions, local stock counts and local supplier codes.
 * HandleAccept checks the file extension, builds the table and writes it with
 * HelperExport.SaveTableToCSV, and sends every message to the status strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class PayableContractExportForm : BaseEditForm
    {
        public PayableContractExportForm()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                // Fills the contract type combo from the enum with All selected, which
                // createLocalDataTable treats as no type filter.
                baseCombo_ContractType.InitialiseComboUsingEnum(typeof(Veldazo.enumPayableContractTypeSelection), Veldazo.enumPayableContractTypeSelection.All);
                PayableService webService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = webService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ContractMaintenanceSecurityRole);

                // The cost price note is shown only to IsDalderoVeldazoClient clients, who also
                // get the extra columns that createTaldazaDataTable adds for them.
                if(!ClientApplicationManager.Instance.IsDalderoVeldazoClient)
                {
                    label_TALDAZACostPriceInfo.Visible = false;
                }
            }
        }


        /// <summary>
        /// Builds one SQL string over PayableContract, with left joins so that missing references
        /// come out as empty strings, and appends a filter for each option set on the Local tab. It
        /// throws when no rows match, so no file is written in that case.
        /// </summary>
        private DataTable createLocalDataTable()
        {
            //*********  LOCAL ***************//
            DataTable dtbl;
            string sql = @"
SELECT  A.Code As SupplierCode,
CASE WHEN PC.PayableContractType=100 THEN 'StandardBuy' ELSE 'Specific' END As ContractType,
ISNULL(PC.SupplierContractRef,'') As SupplierContractRef,
ISNULL(PC.InternalNotes,'') As InternalNotes,
ISNULL(B.Code,'') As BranchCode,
ISNULL(DG.Code,'') As DiscountGroup,
ISNULL(SC.Code,'') As StockCategory,
ISNULL(SG.Code,'') As StockGroup,
ISNULL(S.Code,'') As StockCode,
ISNULL(PC.SupplierStockCategory,'') As SupplierStockCategory,
ISNULL(PC.SupplierStockGroup,'') As SupplierStockGroup,
ISNULL(PC.SupplierDiscountGroup,'') As SupplierDiscountGroup,
PC.Price,	
PC.DiscountPercent,
PC.MinimumOrderQuantity,	
CASE WHEN PC.EffectiveDate IS NULL THEN '' ELSE  CONVERT(VARCHAR(10), PC.EffectiveDate, 103)  END As EffectiveDate,
CASE WHEN PC.ExpiryDate IS NULL THEN '' ELSE  CONVERT(VARCHAR(10), PC.ExpiryDate, 103)  END As ExpiryDate
FROM PayableContract PC 
LEFT JOIN Account A On PC.PayableAccount = A.Oid
LEFT JOIN Branch B On PC.Branch = B.Oid
LEFT JOIN DiscountGroup DG On PC.DiscountGroup=DG.Oid
LEFT JOIN StockCategory SC On PC.StockCategory = SC.Oid
LEFT JOIN StockGroup SG On PC.StockGroup = SG.Oid
LEFT JOIN Stock S On PC.Stock = S.Oid
WHERE PC.OID IS NOT NULL";

            // A lookup value of zero means no supplier was chosen, so contracts for all suppliers
            // are exported.
            if (this.payableAccountLookUp1.IntValue > 0)
            {
                sql += "\r\nAND A.Oid = " + this.payableAccountLookUp1.IntValue + " ";
            }
            
            // Unless expired contracts are wanted, keeps contracts with no expiry date or an
            // expiry on or after today. A contract expiring today still counts as current.
            if (!this.switchEdit_IncludeExpiredContracts.Checked)
            {
                sql += "\r\nAND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= " + HelperDate.FormatSQLDate(System.DateTime.Today) + ") ";
            }

            // The combo value is cast back to the enum. Any choice other than All appends the
            // selected value as the contract type filter.
            if ((Veldazo.enumPayableContractTypeSelection)baseCombo_ContractType.SelectedValue != Veldazo.enumPayableContractTypeSelection.All)
            {
                sql += "\r\nAND PC.PayableContractType = " + baseCombo_ContractType.SelectedValue + " ";
            }
            // Sorts by the first twelve output columns, SupplierCode through
            // SupplierDiscountGroup.
            sql += "\r\nORDER BY 1,2,3,4,5,6,7,8,9,10,11,12";

            CommonService webService = ClientApplicationManager.Instance.Factory.GetCommonService();
            dtbl = webService.GetDataTableFromSql(sql);

            if (dtbl == null || dtbl.Rows.Count == 0)
            {
                throw new System.Exception("No Contracts found with these criteria");
            }

            return dtbl;
        }


        /// <summary>
        /// Builds the national discount group list. Columns that only local data can fill start as
        /// blanks or zeros and are filled row by row below, and the column set is wider for
        /// IsDalderoVeldazoClient clients. An optional code prefix filters both the national query
        /// and the local discount group query.
        /// </summary>
        private DataTable createTaldazaDataTable()
        {
            //*********  TALDAZA ***************//
            string taldazaSql = @"
SELECT  
SUP.Code As TaldazaSupplierCode,
SUP.StockCodeSuffix As TaldazaPrefix,
CASE SUP.TopIndicator WHEN 0 THEN 'Top' WHEN 1 THEN 'Second' WHEN 2 THEN 'Third' ELSE 'Unspecified' END As TopIndicator,
SUP.Oid As TaldazaSupplierOid,
'' As SupplierCode,
'Standard' As ContractType,
'TALDAZA' As SupplierContractRef,
'' As HasLocalDiscountGroup,
0 As LocalItems,
DG.Items As TaldazaItems,";
            
            // Daldero DiscountGroup fields are different
            if (ClientApplicationManager.Instance.IsDalderoVeldazoClient)
            {
                // This column exists only for Daldero clients, so the CSV column set differs by
                // client type.
                taldazaSql += "\r\nCASE WHEN SUP.BuyPriceOrDiscountSupplied=1 THEN 'Y' ELSE '' END As BuyPriceOrDiscountSupplied, ";
                // Both branches produce an InternalNotes column, so it is always present. The
                // IsDalderoVeldazoClient branch fills it from DistributionOfDiscountPercent, and
                // the other branch leaves it blank.
                taldazaSql += "\r\nISNULL(DG.DistributionOfDiscountPercent,'') As InternalNotes, ";
            }
            else
            {
                taldazaSql += "'' As InternalNotes, ";
            }

taldazaSql += @"
'' As BranchCode,
DG.Description As DiscountGroupDescription,
DG.Code As DiscountGroup,
'' As StockCategory,
'' As StockGroup,
'' As StockCode,
'' As SupplierStockCategory,
'' As SupplierStockGroup,
'' As SupplierDiscountGroup,
0.0 As Price,";
        
            // Only these clients get DiscountPercent, HighDiscountPercent and Review. Review is
            // blank when the high mode percent is positive and equals the high percent, for
            // example 12 and 12. It is Y otherwise, for example 10 and 12, or 0 and 0.
            if (ClientApplicationManager.Instance.IsDalderoVeldazoClient)
            {
                taldazaSql += @"
ISNULL(DG.HighModeDiscountPercent,0.0) As DiscountPercent,
ISNULL(DG.HighDiscountPercent,0.0) As HighDiscountPercent,
CASE WHEN DG.HighModeDiscountPercent > 0 AND DG.HighModeDiscountPercent = DG.HighDiscountPercent THEN '' ELSE 'Y' END As Review,";
            }
        
// Discount groups join suppliers where the first three characters of the group code equal the
// supplier's StockCodeSuffix. Because this is an inner join, a group whose prefix matches no
// supplier is left out.
taldazaSql += @"
0.0 As MinimumOrderQuantity,	
CONVERT(VARCHAR(10), DG.EnteredDateTime, 103) As EffectiveDate,
'' As ExpiryDate
FROM GarleRixDiscountGroup DG
INNER JOIN NationalSupplier SUP ON LEFT(DG.Code,3) = SUP.StockCodeSuffix";

            // Apply the Discount Group Prefix
            string pfx = upperCaseEdit_DiscountGroupStartsWith.Text;
            // Counts local stock items per discount group. Each stock item counts under its
            // SecondaryDiscountGroup, or under its OverrideDiscountGroup when that is null, and
            // groups with no items get 0.
            string sql2 = @"
SELECT DG.Code, DG.Description, ISNULL(S.StockItems,0) As StockItems 
FROM DiscountGroup DG
LEFT JOIN (SELECT COALESCE(SecondaryDiscountGroup,OverrideDiscountGroup) As DiscountGroup,COUNT(*) As StockItems FROM Stock GROUP BY COALESCE(SecondaryDiscountGroup,OverrideDiscountGroup)) S On S.DiscountGroup = DG.Oid 
";
            if (!String.IsNullOrEmpty(pfx))
            {
                // Doubles single quotes so the prefix stays inside the SQL string literal. The
                // same LIKE filter goes on both queries, so the two lists cover the same codes.
                string safePfx = pfx.Replace("'", "''");
                taldazaSql += "\r\n WHERE DG.Code LIKE'" + safePfx + "%' ";
                sql2 += "\r\n WHERE DG.Code LIKE'" + safePfx + "%' ";
            }

            taldazaSql += "\r\n ORDER BY DG.Code ";
            sql2 += "\r\n ORDER BY DG.Code ";

            // Get the Existing local stock discount groups
            CommonService webService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataTable dt = webService.GetDataTableFromSql(sql2);
            // Sorted on Code so that Find can match a national group code to a local group in the
            // loop below.
            DataView dv = new DataView(dt, "", "Code", DataViewRowState.CurrentRows);

            // Get the national to lookup the supplier
            CommonService webService2 = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
            DataTable taldazaDt = webService2.GetDataTableFromSql(taldazaSql);
            // For each national row, a matching local group sets HasLocalDiscountGroup to Y,
            // copies the local stock count into LocalItems, and replaces the description with the
            // local one when that is not empty. The row's TaldazaSupplierOid is then looked up to
            // fill SupplierCode. Rows with no match keep their blank or zero defaults.
            foreach (DataRow dr in taldazaDt.Rows)
            {
                string taldazaDiscountGroup = HelperObject.ObjectToString(dr["DiscountGroup"]);
                int drFound = dv.Find(taldazaDiscountGroup);
                if (drFound != -1)
                {
                    // Mark the group as being applied locally
                    dr["HasLocalDiscountGroup"] = "Y";

                    string taldazaDesc = HelperObject.ObjectToString(dr["DiscountGroupDescription"]);
                    string localDesc = HelperObject.ObjectToString(dv[drFound].Row["Description"]);
                    if (!String.IsNullOrEmpty(localDesc))
                    {
                        dr["DiscountGroupDescription"] = localDesc;
                    }

                    dr["LocalItems"] = dv[drFound].Row["StockItems"];
                }  

               // Assign the local supplier account
                string sqlSupplierCodes = "Select Code, NationalSupplier from Account inner join PayableAccount on Account.Oid = PayableAccount.Oid where PayableAccount.NationalSupplier > 0 order by 1,2";
                // Reads the local payable accounts that are linked to a national supplier, sorted
                // by NationalSupplier for Find. This query runs once per national row, and when
                // several accounts share a NationalSupplier, Find returns one of them.
                DataTable dtblSupplier = webService.GetDataTableFromSql(sqlSupplierCodes);
                DataView dvSupplier = new DataView(dtblSupplier, "", "NationalSupplier", DataViewRowState.CurrentRows);
                int taldazaSupplier = HelperObject.ObjectToInt(dr["TaldazaSupplierOid"]);
                int drSuppFound = dvSupplier.Find(taldazaSupplier);
                if (drSuppFound != -1)
                {
                    dr["SupplierCode"] = dvSupplier[drSuppFound].Row["Code"];
                }
            }

            // No need to see this.
            taldazaDt.AcceptChanges();
            // The supplier Oid is needed only for the lookup above and is dropped before export.
            taldazaDt.Columns.Remove("TaldazaSupplierOid");

            if (taldazaDt == null || taldazaDt.Rows.Count == 0)
            {
                throw new System.Exception("No Contracts found with these criteria");
            }
            return taldazaDt;
        }

        public override bool HandleAccept()
        {
            try
            {
                // Check the file
                string filename = this.pathFilenameEdit_ExportCsv.Text;
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                // A path FileInfo cannot accept makes it throw, and the catch below shows that
                // message like the others. The extension includes the dot and is upper-cased
                // before the comparison, so data.csv and DATA.Csv pass, while data.txt and data
                // fail.
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    throw new System.Exception("Filename with an extension must be entered (.csv)");
                }

                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new System.Exception("Only CSV file extensions are supported.");
                }

                DataTable dt;
                // Select the datatable
                if (tabPage == "Local")
                {
                    // tabPage holds the tab entered last and defaults to Local, so the Local
                    // export runs when the other tab was never entered.
                    dt = createLocalDataTable();
                }
                else
                {
                    dt = createTaldazaDataTable();
                }

                HelperExport.SaveTableToCSV(filename, dt);
                // Let them know we have saved it them.
                this.StatusStripText = String.Format("Saved contract details to [{0}]", filename);
            }
            catch (System.Exception e)
            {
                this.StatusStripText = e.Message;
            }
            // Returns false whether the export succeeds or fails.
            return false;
        }

        /// <summary>
        /// Returns true, unlike HandleAccept.
        /// </summary>
        public override bool HandleCancel()
        {
            bool closeForm = false;
            try
            {
                closeForm = true;
            }
            catch (System.Exception e)
            {
                closeForm = false;
                this.StatusStripText = e.Message;
            }
            return closeForm;
        }

        /// <summary>
        /// Set by the two tab Enter handlers and read by HandleAccept to choose the export. The
        /// strings here must match the one compared there.
        /// </summary>
        string tabPage = "Local";

        private void tabPage_Local_Enter(object sender, EventArgs e)
        {
            tabPage = "Local";
        }

        private void tabPage_TALDAZA_Enter(object sender, EventArgs e)
        {
            tabPage = "TALDAZA";
        }
    }
}
