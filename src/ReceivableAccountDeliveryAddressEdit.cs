/*
 * Edits one receivable account delivery address held in a DataSet that the caller supplies before
 * the form is shown. The constructor checks the user's security role. Show applies read and update
 * rights from an optional SecurityCrud table, and the Load handler binds the controls to the first
 * ReceivableAccountDeliveryAddress row. HandleAccept sends the whole DataSet to the receivable
 * service and passes the result to AcceptHandler, while HandleCancel asks about unsaved changes
 * and can route back into HandleAccept.
 */
namespace Veldazo
{
    using VeldazoAbstractClientServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class ReceivableAccountDeliveryAddressEdit : BaseEditForm
    {
        private IContainer components = null;
        private SwitchEdit switchEdit_Active;
        private UpperCaseEdit upperCaseEdit_Code;
        private Label label2;
        private Label label1;
        private BindingSource bindingSource1;
        private MemoEdit memoEdit1;
        /// <summary>
        /// Must be set before Show is called, since Show and the Load handler both read its tables,
        /// and Load expects at least one ReceivableAccountDeliveryAddress row.
        /// </summary>
        public DataSet DataSet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableAccountDeliveryAddressEdit));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.memoEdit1 = new Veldazo.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            //button_Cancel
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(380, 142);
            //
            //button_Accept
            //
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(280, 142);
            //
            //switchEdit_Active
            //
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(333, 23);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(119, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            //
            //bindingSource1
            //
            this.bindingSource1.DataSource = typeof(ReceivableAccountDeliveryAddressDR);
            //
            //upperCaseEdit_Code
            //
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 23);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(98, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            //
            //label2
            //
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(440, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Address";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            //label1
            //
            this.label1.Location = new System.Drawing.Point(12, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            //memoEdit1
            //
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Address", true));
            this.memoEdit1.Location = new System.Drawing.Point(12, 61);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(440, 60);
            this.memoEdit1.TabIndex = 3;
            //
            //ReceivableAccountDeliveryAddressEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 189);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ReceivableAccountDeliveryAddressEdit";
            this.Text = "Receivable Account Delivery Address Edit";
            this.Load += new System.EventHandler(this.ReceivableAccountDeliveryAddressEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ReceivableAccountDeliveryAddressEdit()
        {
            this.InitializeComponent();
            // Skipped in design mode so the designer can build the form without calling the
            // receivable service.
            if (!base.DesignMode)
            {
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = service.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableAccountDeliveryAddressSecurityRole);
            }
        }

        private void ReceivableAccountDeliveryAddressEdit_Load_1(object sender, EventArgs e)
        {
            // Replaces the designer's type-only data source with the live table, so the Code,
            // Address and Active bindings follow its current row.
            this.bindingSource1.DataSource = DataSet.Tables["ReceivableAccountDeliveryAddress"];
            ReceivableAccountDeliveryAddressDR dr = new ReceivableAccountDeliveryAddressDR(DataSet.Tables["ReceivableAccountDeliveryAddress"].Rows[0]);
            // An Oid of zero or less marks an unsaved row, so the caption gains " - NEW";
            // otherwise the caption shows the address text and the status panel shows the Oid.
            if (dr.Oid <= 0)
            {
                base.Text = base.Text + " - NEW";
            }
            else
            {
                base.Text = base.Text + " - " + dr.Address;
                base.SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        public new void Show()
        {
            // Rights are enforced only when the caller supplied a SecurityCrud table, and its
            // first row decides. Without the read right this throws before base.Show, so the form
            // never appears; without the update right the form still shows, but read-only with the
            // reason in the status strip.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                DataTable table = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(table.Rows[0]);
                if (!dr.Read)
                {
                    throw new Exception(dr.ReadErrorText);
                }
                if (!dr.Update)
                {
                    base.SetFormReadOnly();
                    base.StatusStripText = dr.UpdateErrorText;
                }
            }
            base.Show();
        }


        public override bool HandleAccept()
        {
            // Commits pending control edits into the row so the service receives the latest
            // values.
            this.bindingSource1.EndEdit();
            try
            {
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet ds = service.SetReceivableAccountDeliveryAddressDataSet(DataSet);

                if (AcceptHandler != null)
                {
                    // Notify the caller from the parent form that the edit form has sucessfully completed.
                    AcceptHandler(ds);
                }

                // THIS IS THE END OF THE FORM LIFE PROCESSING 
                return true;
            }
            catch (Exception exception)
            {
                // A failed save leaves the message on the status strip and falls through to return
                // false.
                StatusStripText = exception.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();

             // Empty details means nothing changed, so the method skips the prompt and returns
             // true.
             string details = HelperDataSet.GetMemberChangedDetails(DataSet); 
            if (!string.IsNullOrEmpty(details))
            {
                string msg = details + "\r\n\r\nSave Changes?";
                DialogResult dr = MessageBox.Show(msg, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                // Yes saves and returns HandleAccept's result, Cancel returns false like a failed
                // save, and No passes the unsaved DataSet to CancelHandler and returns true.
                if (dr == DialogResult.Yes)
                {
                    if (this.HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dr == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true;
                }
            }
            return true;
        }
    }
}
