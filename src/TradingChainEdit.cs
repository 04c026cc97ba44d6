/*
 * Edit window for one trading chain row, with code, description and active flag bound through a
 * BindingSource. The caller must set DataSet before calling Show; it must hold a 'TradingChain'
 * table with at least one row and may hold a 'SecurityCrud' table. Show applies the security
 * rights, and the Load handler binds the table and sets the title. Accept sends the whole data set
 * to the common service and passes the returned data set to AcceptHandler. Cancel looks for
 * unsaved changes and asks whether to save them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{    
    /// <summary>
    ///  Update the Trading Chain Table
    /// </summary>
    public class TradingChainEdit : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Supplied by the caller; Show, Load, HandleAccept and HandleCancel all read it, so it
        /// must be set first.
        /// </summary>
        public DataSet DataSet = null;

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradingChainEdit));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.nameEdit1 = new Veldazo.NameEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();            
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));            
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));            
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(364, 33);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(TradingChainDR);
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(32, 71);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(436, 20);
            this.nameEdit1.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(32, 33);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TradingChainEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "TradingChainEdit";
            this.Text = "Trading Chain";
            this.Load += new System.EventHandler(this.TradingChainEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.nameEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public TradingChainEdit()
        {
            InitializeComponent();
        }

        private void TradingChainEdit_Load_1(object sender, EventArgs e)
        {
            // The designer binds to the TradingChainDR type; at run time the binding moves to the
            // real table, and its first row is the one edited.
            this.bindingSource1.DataSource = this.DataSet.Tables["TradingChain"]; 
            DataRow row = this.DataSet.Tables["TradingChain"].Rows[0];

            TradingChainDR tradingChainDR = new TradingChainDR(row);
            // An Oid of zero or less marks a row not yet saved, giving a title such as 'Trading
            // Chain - NEW'.
            if (tradingChainDR.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + tradingChainDR.Description;
            }
        }

        /// <summary>
        /// Declared without override, so these checks run only when Show is called through a
        /// TradingChainEdit reference. Missing read rights throw before the window opens; missing
        /// update rights open it read-only with the reason in the status strip.
        /// </summary>
        public void Show()
        {            
            if (this.DataSet.Tables.Contains("SecurityCrud"))
            {
                System.Data.DataTable table = this.DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(table.Rows[0]);

                if (!securityCrudDR.Read)
                    throw new Exception(securityCrudDR.ReadErrorText);

                if (!securityCrudDR.Update)
                {
                    this.SetFormReadOnly();
                    this.StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }

            base.Show();
        }

        public override bool HandleAccept()
        {
            // Take the binding source data and store in on the local data set.
            // The local data set is then sent to the service for update processing.
            this.bindingSource1.EndEdit();

            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // The service receives the local data set and returns another data set, and that
                // returned one is what AcceptHandler gets.
                System.Data.DataSet cloned = 
                    commonService.SetTradingChainDataSet( this.DataSet  );

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(cloned);
                }

                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            this.bindingSource1.EndEdit();

            // Non-empty text means bound values differ from the stored ones; the EndEdit just
            // above makes sure pending edits are counted.
            string differences = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!String.IsNullOrEmpty(differences))
            {
                string text = differences + "\r\n\r\nSave Changes?";

                DialogResult response = MessageBox.Show(text, "WARNING : Changes not saved",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);

                // Yes closes only if the save succeeds; Cancel keeps the window open; No calls
                // CancelHandler with the unsaved data set and closes. With no changes, true is
                // returned without calling CancelHandler.
                if (response == DialogResult.Yes)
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
                else if (response == DialogResult.Cancel)
                {
                    return false;
                }
                else if (response == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        this.CancelHandler(this.DataSet);
                    }

                    return true;
                }
            }

            return true;
        }
}
}
