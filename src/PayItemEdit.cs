/*
 * Edits one pay item row held in a caller-supplied DataSet through data-bound controls. The
 * constructor fills the combo boxes from enums. Show applies the permissions from an optional
 * "SecurityCrud" table before the form appears. Load fetches the payroll service, binds the
 * "PayItem" table and sets the title. HandleAccept sends the DataSet to the service and passes the
 * result on, and HandleCancel asks whether to save when data has changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VeldazoV7.DataDefinition;
using VeldazoAbstractClientServices;
using Newtonsoft.Json;

namespace Veldazo
{
    public partial class PayItemEdit : BaseEditForm
    {
        PayrollService pService;
        
        /// <summary>
        /// Must be assigned before Show, which reads "SecurityCrud", and before Load, which reads
        /// row 0 of "PayItem"; an empty PayItem table makes Load throw.
        /// </summary>
        public DataSet DataSet;

        public PayItemEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The second argument is the default selection; these calls must follow
            // InitializeComponent, which creates the combos.
            baseCombo_AddA1.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_addA2.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_AddA3.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_AddQ1.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_AddQ2.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_AddQ3.InitialiseComboUsingEnum(typeof(enumPayItemAdd), enumPayItemAdd.None);
            baseCombo_Calc.InitialiseComboUsingEnum(typeof(enumPayItemCalcMethod), enumPayItemCalcMethod.Fixed);
            baseCombo_GetAmt.InitialiseComboUsingEnum(typeof(enumPayItemGet), enumPayItemGet.None);
            baseCombo_GetQty.InitialiseComboUsingEnum(typeof(enumPayItemGet), enumPayItemGet.None);
            baseCombo_Unit.InitialiseComboUsingEnum(typeof(enumPayUnit), enumPayUnit.Percentage); 

        }
  
        private void PayItemEdit_Load(object sender, System.EventArgs e)
        {

            // Obtained only here, so HandleAccept relies on Load having already run.
            pService = ClientApplicationManager.Instance.Factory.GetPayrollService();
            
            bindingSource1.DataSource = DataSet.Tables["PayItem"];

            PayItemDR DR = new PayItemDR(DataSet.Tables["PayItem"].Rows[0]);
                
            // An Oid of zero or less marks an unsaved record, e.g. 0 gives "Pay Item - NEW".
            if (DR.Oid <= 0)
            {
                Text = Text + " - NEW";
            }
            else
            {
                Text = Text + " - " + DR.Description;
                SetStatusPanelOid(DR.Oid.ToString());
            }
        }

        /// <summary>
        /// Hides rather than overrides, so the security check runs only when called through a
        /// PayItemEdit reference.
        /// </summary>
        public new void Show()
        {
            DataTable dt = null;

            // Without this table the form opens with full access; only row 0 is read.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR thisDR = new SecurityCrudDR(dt.Rows[0]);

                //If does not have read security, throw error (do not even show form).
                if (!thisDR.Read)
                {
                    throw new Exception(thisDR.ReadErrorText);
                }

                //If does not have write security, set form to read-only (and display status message).
                if (!thisDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = thisDR.UpdateErrorText;
                }
            }

            //Continue
            base.Show();
        }


        public override bool HandleAccept()
        {
            // Pushes the pending control value into the row so the last edited field is included
            // in the save.
            bindingSource1.EndEdit();

            //Commit Changes
            try
            {
                // Any service exception is shown in the status strip and false keeps the form
                // open.
                DataSet ds = pService.SetPayItemDataSet(DataSet);

                if (AcceptHandler != null) AcceptHandler(ds);

                return true;
            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();

            //Check if data has been changed, if it has then popup a warning.
            string strMsg = HelperDataSet.GetMemberChangedDetails(DataSet);
            // Yes returns the save result, Cancel keeps the form open, and No hands the unsaved
            // DataSet to CancelHandler and closes.
            if (!string.IsNullOrEmpty(strMsg))
            {
                strMsg = strMsg + "\r\n\r\nSave Changes?";

                DialogResult ret = MessageBox.Show(strMsg, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    if (HandleAccept())
                        return true;
                    else
                        return false;
                }
                else if (ret == DialogResult.Cancel)
                {
                    return false;
                }
                else if (ret == DialogResult.No)
                {
                    if (CancelHandler != null) CancelHandler(DataSet);
                    return true;
                }
            }

            // With no changes the form closes without calling CancelHandler.
            return true;
        }


    }
}
