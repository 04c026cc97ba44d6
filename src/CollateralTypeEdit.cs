/*
 * Edits one collateral type record held in a caller-supplied DataSet, binding its CollateralType
 * table to code, description, active, register and type controls. The caller must assign DataSet
 * before the form loads. Show applies the optional SecurityCrud permissions, Load binds the table
 * and sets the title, and Accept or Cancel save through the common service or hand the DataSet
 * back through AcceptHandler or CancelHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace Veldazo
{
    public partial class CollateralTypeEdit : BaseEditForm
    {

        /// <summary>
        /// Must be assigned before Show; the CollateralType table needs at least one row, while the
        /// SecurityCrud table is optional.
        /// </summary>
        public DataSet DataSet;
        CommonService cService;

        public CollateralTypeEdit()
        {
            InitializeComponent();

            // 
            // baseCombo_Register
            // 
            baseCombo_Register.InitialiseComboUsingEnum(typeof(enumCollateralRegister), enumCollateralRegister.LAND_TRANSPORT);
            baseCombo_Type.InitialiseComboUsingEnum(typeof(enumCollateralType), enumCollateralType.VEHICLE);

            // The service is fetched only at run time, so in the designer cService stays null.
            if (!DesignMode)
            {
                cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            }

        }

        private void CollateralTypeEdit_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            this.bindingSource1.DataSource = DataSet.Tables["CollateralType"];
            // Wraps the first row to read Oid and Description. An Oid of zero or less marks an
            // unsaved record, so the title ends in " - NEW" instead of the description.
            GeneralLedgerAccountTypeDR collateraltype = new GeneralLedgerAccountTypeDR( DataSet.Tables["CollateralType"].Rows[0] );
            if (collateraltype.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - "+collateraltype.Description ;
                this.SetStatusPanelOid(collateraltype.Oid.ToString()); //Set the OID for the status bar
            }
        }

        public void Show()
        {

            //Check to see if we can read and update this - do this by checking the security crud table
            DataTable dtSecurity = null;
            // Without a SecurityCrud table the form opens fully editable. With one, a missing read
            // right throws with the read error text before the form is shown. A missing update
            // right leaves the form visible but read-only, with the reason in the status strip.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dtSecurity = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(dtSecurity.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }

            base.Show();
        }

        public override bool HandleAccept()
        {
            // Commits any edit still pending in the bound controls, so the DataSet sent to the
            // service includes the last field typed.
            bindingSource1.EndEdit();
            try
            {
                DataSet updatedDataset = cService.SetCollateralTypeDataSet(DataSet);

                if ( AcceptHandler != null )
                {
                    AcceptHandler( updatedDataset );
                }

                return true;
            }
            catch (Exception e)
            {
                // A failed save shows the message in the status strip and returns false without
                // calling AcceptHandler.
                StatusStripText = e.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            //Stop editing to ensure all values are set
            bindingSource1.EndEdit();


            // An empty change summary means nothing was edited, so the method returns true without
            // asking.
            String sMsg = HelperDataSet.GetMemberChangedDetails( DataSet );
            if ( ! String.IsNullOrEmpty( sMsg ) )
            {
                //Ask the operator if they want to save changes
                string sMessage = sMsg + "\r\n\r\nSave Changes?";

                DialogResult dialogResult = MessageBox.Show(sMessage, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Yes saves through HandleAccept and returns its result, Cancel returns false, and
                // No passes the unsaved DataSet to CancelHandler and returns true.
                if (dialogResult == DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    //Call the cancel handler
                    if ( CancelHandler != null)
                    {
                        CancelHandler( DataSet );
                    }
                    return true;
                }
                    
            }

            return true;
        }










    }
}
