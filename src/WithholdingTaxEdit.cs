/*
 * Edit form for one withholding tax, bound to a caller-supplied DataSet whose "WithholdingTax"
 * table holds the record in its first row. DataSet must be assigned before the form loads, since
 * Load binds to it and reads Oid and Description for the title. Accept commits the bindings, saves
 * through SetWithholdingTaxDataSet and passes the returned dataset to AcceptHandler. Cancel passes
 * the unsaved DataSet to CancelHandler.
 */
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Edit form for editing withholding taxes.
    /// </summary>
    public partial class WithholdingTaxEdit : BaseEditForm
    {
        public DataSet DataSet;

        public WithholdingTaxEdit()
        {
            this.InitializeComponent();
        }

        private void WithholdingTaxEdit_Load(object sender, System.EventArgs e)
        {
            // The Type combo is filled from enumWithholdingTaxType, with Net as the default.
            this.baseCombo_Type.InitialiseComboUsingEnum(typeof(enumWithholdingTaxType), enumWithholdingTaxType.Net);

            this.bindingSource1.DataSource = this.DataSet.Tables["WithholdingTax"];

            WithholdingTaxDR withholdingTaxDR = new WithholdingTaxDR(this.DataSet.Tables["WithholdingTax"].Rows[0]);

            // An Oid of zero or less marks a record not yet saved, so the title says NEW and no
            // oid is shown.
            if (withholdingTaxDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + withholdingTaxDR.Description;
                this.SetStatusPanelOid("(" + withholdingTaxDR.Oid.ToString() + ")");
            }
        }

        public override bool HandleAccept()
        {
            // EndEdit pushes pending control values into the row before it is sent to be saved.
            this.bindingSource1.EndEdit();
            try
            {
                CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet DS = serv.SetWithholdingTaxDataSet(this.DataSet);

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(DS);
                }

                // True is returned only after the save succeeds; a failure shows its message and
                // returns false.
                return true;
            }
            catch (Exception err)
            {
                this.StatusStripText = err.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            if (this.CancelHandler != null)
            {
                this.CancelHandler(this.DataSet);                
            }
            return true;
        }
    }
}
