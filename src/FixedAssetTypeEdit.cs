/*
 * Edits one FixedAssetType row held in a caller-supplied DataSet, binding the code, description,
 * active flag, group, method and rate controls through bindingSource1. The caller must set the
 * public DataSet field before showing the form. Show reads an optional "SecurityCrud" table to
 * refuse the form or make it read-only, and Load binds the "FixedAssetType" table and titles the
 * form from row 0. Accept commits pending edits, sends the whole DataSet to the fixed asset
 * service and hands the returned data to AcceptHandler. Cancel detects unsaved changes and offers
 * save, discard or stay.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public class FixedAssetTypeEdit : BaseEditForm
    {
        private IContainer components = null;
        private SwitchEdit switchEdit_Active;
        private GeneralTextEdit generalTextEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Label label3;
        private Label label4;
        private BaseCombo baseCombo1;
        private PercentEdit percentEdit1;

        /// <summary>
        /// Must hold a "FixedAssetType" table with at least one row before Load runs; a
        /// "SecurityCrud" table is optional.
        /// </summary>
        public DataSet DataSet;
        /// <summary>
        /// Assigned in Load, and HandleAccept calls it, so accepting relies on Load having run.
        /// </summary>
        private FixedAssetService fService;
        private Label label5;
        private BaseCombo baseCombo2;
     

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.baseCombo1 = new Veldazo.BaseCombo();
            this.percentEdit1 = new Veldazo.PercentEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.baseCombo2 = new Veldazo.BaseCombo();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(457, 302);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(357, 302);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(344, 28);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 2;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.FixedAssetTypeDR);
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(15, 68);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(436, 20);
            this.generalTextEdit1.TabIndex = 4;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(15, 28);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(121, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Depreciation Method";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(206, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Depreciation Rate";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo1
            // 
            this.baseCombo1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "DepreciationMethod", true));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(15, 149);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(171, 21);
            this.baseCombo1.TabIndex = 6;
            // 
            // percentEdit1
            // 
            this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DepreciationRate", true));
            this.percentEdit1.Location = new System.Drawing.Point(206, 150);
            this.percentEdit1.Name = "percentEdit1";
            this.percentEdit1.Size = new System.Drawing.Size(98, 20);
            this.percentEdit1.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(171, 20);
            this.label5.TabIndex = 103;
            this.label5.Text = "Fixed Asset Group";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo2
            // 
            this.baseCombo2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "FixedAssetGroup", true));
            this.baseCombo2.DataSource = null;
            this.baseCombo2.DisplayMember = "";
            this.baseCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo2.Location = new System.Drawing.Point(15, 108);
            this.baseCombo2.Name = "baseCombo2";
            this.baseCombo2.ReadOnly = false;
            this.baseCombo2.Size = new System.Drawing.Size(171, 21);
            this.baseCombo2.TabIndex = 5;
            // 
            // FixedAssetTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 349);
            this.Controls.Add(this.baseCombo2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.percentEdit1);
            this.Controls.Add(this.baseCombo1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FixedAssetTypeEdit";
            this.Text = "Fixed Asset Type Edit";
            this.Load += new System.EventHandler(this.FixedAssetTypeEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.baseCombo1, 0);
            this.Controls.SetChildIndex(this.percentEdit1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseCombo2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

  

        public FixedAssetTypeEdit()
        {
            InitializeComponent();
            // The combos are filled from the enums here, before Load attaches the table, so the
            // bound SelectedValue has items to match.
            baseCombo1.InitialiseComboUsingEnum(typeof(enumDepreciationMethod), enumDepreciationMethod.StraightLine);
            baseCombo2.InitialiseComboUsingEnum(typeof(enumFixedAssetGroup), enumFixedAssetGroup.Unknown);

            if (!DesignMode)
            {
                // This local only serves the role check below; the field of the same name is set
                // in Load.
                FixedAssetService fService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();

                FixedAssetManagerDR dr = fService.GetFixedAssetManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);
            }
        }

        private void FixedAssetTypeEdit_Load(object sender, EventArgs e)
        {
            fService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();

            bindingSource1.DataSource = DataSet.Tables["FixedAssetType"];
            // Rows[0] assumes the table is not empty; an empty table makes Load throw.
            FixedAssetTypeDR dr = new FixedAssetTypeDR(DataSet.Tables["FixedAssetType"].Rows[0]);
            // An Oid of zero or less marks an unsaved record: Oid 0 titles the form "... - NEW",
            // while Oid 15 appends the description and puts "15" in the status panel.
            if (dr.Oid <= 0)
            {
                Text += " - NEW";
            }
            else
            {
                Text += " - " + dr.Description;
                SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        /// <summary>
        /// Declared with new, so this check runs only when Show is called through a
        /// FixedAssetTypeEdit reference, not through a base-class reference.
        /// </summary>
        public new void Show()
        {
            DataTable securityCrudTable = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                securityCrudTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityDr = new SecurityCrudDR(securityCrudTable.Rows[0]);
                // Without read permission the exception is thrown before base.Show, so the form is
                // never displayed.
                if (!securityDr.Read)
                {
                    throw new Exception(securityDr.ReadErrorText);
                }
                // Without update permission the form still opens, but read-only, with the reason
                // in the status strip.
                if (!securityDr.Update)
                {
                    SetFormReadOnly();
                    this.StatusStripText = securityDr.UpdateErrorText;
                }
            }

            base.Show();
        }

        #region Base Override methods
        public override bool HandleAccept()
        {
            // EndEdit pushes any value still being edited in a control into the row before the
            // DataSet is sent.
            bindingSource1.EndEdit();

            try
            {
                // On an exception, the message goes to the status strip and false is returned, so
                // the form stays open with the user's edits.
                DataSet changedData = fService.SetFixedAssetTypeDataSet(this.DataSet);

                if (this.AcceptHandler != null) AcceptHandler(changedData);
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();

            // EndEdit has already run, so changes still being edited are counted; an empty result
            // means nothing changed and the form closes.
            string memberChangedDetails = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!string.IsNullOrEmpty(memberChangedDetails))
            {
                string msg = memberChangedDetails + "\r\n\r\nSave Changes?";

                DialogResult diagResult = MessageBox.Show(msg, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (diagResult == DialogResult.Yes)
                {
                    // Saying Yes routes through the normal save, and the form closes only if that
                    // save succeeds.
                    if (HandleAccept())
                        return true;
                    return false;
                }
                if (diagResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (diagResult == DialogResult.No)
                {
                    // Discarding hands the unsaved DataSet to CancelHandler before closing.
                    if (this.CancelHandler != null) CancelHandler(DataSet);
                    return true;
                }
            }
            return true;
        }
        #endregion
    }
}
