/*
 * Builds the controls for the receivable contract group sync form: a contract group lookup, an
 * entity group lookup, their labels, a binding source typed to AccountDR, and a list box. The sync
 * code writes progress and rejected accounts into that list box. Both lookups start with IntValue
 * 0, which HandleAccept treats as nothing selected.
 */
using System.Linq;
using System.Windows.Forms;
using Veldazo;
using Veldazo.ClientBusinessDelegate;
using Veldazo.Util;

namespace Veldazo
{
    public partial class ReceivableEntityGroupSyncForm : BaseForm
    {

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableEntityGroupSyncForm));
            this.receivableContractGroupLookUp1 = new Veldazo.ReceivableContractGroupLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.accountDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseListBox1 = new Veldazo.BaseListBox();
            ((System.ComponentModel.ISupportInitialize)(this.accountDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(369, 364);
            this.button_Cancel.Text = "Finish (ESC)";
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(263, 364);
            this.button_Accept.Text = "Sync Now (F10)";
            // 
            // receivableContractGroupLookUp1
            // 
            this.receivableContractGroupLookUp1.IntValue = 0;
            this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(12, 44);
            this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
            this.receivableContractGroupLookUp1.ReadOnly = false;
            this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(378, 20);
            this.receivableContractGroupLookUp1.TabIndex = 103;
            this.receivableContractGroupLookUp1.Value = ((object)(0));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Receivable Contract Group";
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(12, 83);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(378, 20);
            this.entityGroupLookup1.TabIndex = 105;
            this.entityGroupLookup1.Value = ((object)(0));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Entity Group Lookup";
            // 
            // accountDRBindingSource
            // 
            this.accountDRBindingSource.DataSource = typeof(AccountDR);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 109);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(457, 238);
            this.baseListBox1.TabIndex = 107;
            // 
            // ReceivableEntityGroupSyncForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 413);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.receivableContractGroupLookUp1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ReceivableEntityGroupSyncForm";
            this.Text = "Receiveable Entity Group Sync";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.receivableContractGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.accountDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion Windows Form Designer generated code
        private ReceivableContractGroupLookUp receivableContractGroupLookUp1;
        private System.Windows.Forms.Label label1;
        private EntityGroupLookup entityGroupLookup1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource accountDRBindingSource;
        /// <summary>
        /// Receives each progress line and each rejected AccountDR that
        /// SynchronizeReceivableContractEntityGroups reports.
        /// </summary>
        private BaseListBox baseListBox1;
    }
}
