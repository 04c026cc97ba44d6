/*
 * An edit form for one row of the "LLPaperType" table in a DataSet that the caller assigns before
 * showing it. Show first checks an optional "SecurityCrud" table: a denied read throws, and a
 * denied update makes the form read-only. On load the description box is bound to the table, and
 * the title reflects the first row's Oid. Accept commits the typed text, sends the set through the
 * common service and passes the service's result to AcceptHandler. Cancel passes the unchanged set
 * to CancelHandler.
 */
using System;
using System.Data;

namespace Veldazo
{
    public class LLPaperTypeEdit : BaseEditForm
    {

        private System.ComponentModel.IContainer components;
        private NameEdit nameEdit_Description;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource bindingSource1;

        public DataSet DataSet;

        public LLPaperTypeEdit()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            // EndEdit pushes the value still held in the text box into the bound row; without it
            // the last typed description would not be in the data set that is sent.
            bindingSource1.EndEdit();

            try
            {
                CommonService myCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The accept handler receives the data set that the service returns, not the one
                // edited here.
                DataSet lLPaperTypeDataSet = myCommonService.SetLLPaperTypeDataSet(DataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(lLPaperTypeDataSet);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Any failure from the service or the handler is shown in the status strip, and
                // HandleAccept returns false instead of true.
                StatusStripText = ex.Message;
            }

            return false;

        }

        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                CancelHandler(DataSet);
            }

            return true;
        }

        private void LLPaperTypeEdit_Load_1(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["LLPaperType"];

            // Rows[0] requires the table to hold a row. An Oid of zero or less gives a title such
            // as "Paper Type - NEW".
            LLPaperTypeDR lLPaperTypeDR = new LLPaperTypeDR(DataSet.Tables["LLPaperType"].Rows[0]);

            if (lLPaperTypeDR.Oid <= 0) {
                this.Text = this.Text + " - NEW";
            } else {
                this.Text = this.Text + " - " + lLPaperTypeDR.Description;
            }

        }

        public new void Show()
        {
            DataTable dt = null;

            // The check runs before base.Show, so a denied read throws before the window appears.
            if (DataSet.Tables.Contains("SecurityCrud")) {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR scDR = new SecurityCrudDR(dt.Rows[0]);

                if (!scDR.Read)
                {
                    throw new System.Exception(scDR.ReadErrorText);
                }
                else
                {
                    if (!scDR.Update)
                    {
                        SetFormReadOnly();

                        StatusStripText = scDR.UpdateErrorText;
                    }
                }
            }

            base.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLPaperTypeEdit));
            this.nameEdit_Description = new NameEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(380, 126);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(274, 126);
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit_Description.Location = new System.Drawing.Point(25, 55);
            this.nameEdit_Description.Name = "generalTextEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
            this.nameEdit_Description.TabIndex = 1;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(LLPaperTypeDR);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(25, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LLPaperTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.nameEdit_Description);
            this.Controls.Add(this.label2);
            this.Name = "LLPaperTypeEdit";
            this.Text = "Paper Type";
            this.Load += new System.EventHandler(this.LLPaperTypeEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.nameEdit_Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
