/*
 * Collects report filters from the lookup controls and switches on this dialog, then builds an
 * EntityOrganisationReport from them and shows its preview. Outside design mode, the constructor
 * fetches the database manager row, checks the user against its report security role, and limits
 * branch choices to the staff member's reporting branches. HandleAccept passes each lookup's
 * IntValue and each switch's Checked state to the report's Init, then calls ShowPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI; 

namespace Veldazo
{    
    /// <summary>
    /// Form used to edit report search criteria and launch the preview of the report
    /// </summary>
    public class EntityOrganisationReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private StaffLookup staffLookup1;
        private EntityGroupLookup entityGroupLookup_Include;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private EntityGroupLookup entityGroupLookup_Exclude;
        private OrganisationLookup organisationLookup1;
        private System.Windows.Forms.Label label6;
        private OccupationLookup occupationLookup1;
        /// <summary>
        /// The "only active" switch starts checked and the "only inactive" switch starts unchecked;
        /// the report receives the two states separately.
        /// </summary>
        private SwitchEdit swtchShowActive;
        private SwitchEdit swtchShowInactive;
        private SwitchEdit switchEdit_ReceivableAccounts;
        private SwitchEdit switchEdit_PayableAccounts;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) {components.Dispose();}
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityOrganisationReportEdit));
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.entityGroupLookup_Include = new Veldazo.EntityGroupLookup();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.entityGroupLookup_Exclude = new Veldazo.EntityGroupLookup();
            this.organisationLookup1 = new Veldazo.OrganisationLookup();
            this.label6 = new System.Windows.Forms.Label();
            this.occupationLookup1 = new Veldazo.OccupationLookup();
            this.swtchShowActive = new Veldazo.SwitchEdit();
            this.swtchShowInactive = new Veldazo.SwitchEdit();
            this.switchEdit_ReceivableAccounts = new Veldazo.SwitchEdit();
            this.switchEdit_PayableAccounts = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(471, 320);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(365, 320);
            // 
            // staffLookup1
            // 
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(15, 229);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(375, 20);
            this.staffLookup1.TabIndex = 11;
            this.staffLookup1.Value = ((object)(0));
            // 
            // entityGroupLookup_Include
            // 
            this.entityGroupLookup_Include.IntValue = 0;
            this.entityGroupLookup_Include.Location = new System.Drawing.Point(15, 29);
            this.entityGroupLookup_Include.Name = "entityGroupLookup_Include";
            this.entityGroupLookup_Include.ReadOnly = false;
            this.entityGroupLookup_Include.Size = new System.Drawing.Size(375, 20);
            this.entityGroupLookup_Include.TabIndex = 1;
            this.entityGroupLookup_Include.Value = ((object)(0));
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(15, 109);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(375, 20);
            this.branchLookUp1.TabIndex = 5;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(375, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(375, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Organisation";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Staff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(375, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Include Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(375, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Exclude Group";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup_Exclude
            // 
            this.entityGroupLookup_Exclude.IntValue = 0;
            this.entityGroupLookup_Exclude.Location = new System.Drawing.Point(15, 69);
            this.entityGroupLookup_Exclude.Name = "entityGroupLookup_Exclude";
            this.entityGroupLookup_Exclude.ReadOnly = false;
            this.entityGroupLookup_Exclude.Size = new System.Drawing.Size(375, 20);
            this.entityGroupLookup_Exclude.TabIndex = 3;
            this.entityGroupLookup_Exclude.Value = ((object)(0));
            // 
            // organisationLookup1
            // 
            this.organisationLookup1.IntValue = 0;
            this.organisationLookup1.Location = new System.Drawing.Point(15, 189);
            this.organisationLookup1.Name = "organisationLookup1";
            this.organisationLookup1.ReadOnly = false;
            this.organisationLookup1.Size = new System.Drawing.Size(375, 20);
            this.organisationLookup1.TabIndex = 9;
            this.organisationLookup1.Value = ((object)(0));
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(375, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Occupation";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // occupationLookup1
            // 
            this.occupationLookup1.IntValue = 0;
            this.occupationLookup1.Location = new System.Drawing.Point(15, 149);
            this.occupationLookup1.Name = "occupationLookup1";
            this.occupationLookup1.ReadOnly = false;
            this.occupationLookup1.Size = new System.Drawing.Size(375, 20);
            this.occupationLookup1.TabIndex = 7;
            this.occupationLookup1.Value = ((object)(0));
            // 
            // swtchShowActive
            // 
            this.swtchShowActive.AutoSize = true;
            this.swtchShowActive.Checked = true;
            this.swtchShowActive.Location = new System.Drawing.Point(448, 9);
            this.swtchShowActive.Name = "swtchShowActive";
            this.swtchShowActive.Size = new System.Drawing.Size(115, 17);
            this.swtchShowActive.TabIndex = 14;
            this.swtchShowActive.Text = "Report Only Active";
            this.swtchShowActive.UseVisualStyleBackColor = true;
            // 
            // swtchShowInactive
            // 
            this.swtchShowInactive.AutoSize = true;
            this.swtchShowInactive.Location = new System.Drawing.Point(440, 32);
            this.swtchShowInactive.Name = "swtchShowInactive";
            this.swtchShowInactive.Size = new System.Drawing.Size(123, 17);
            this.swtchShowInactive.TabIndex = 15;
            this.swtchShowInactive.Text = "Report Only Inactive";
            this.swtchShowInactive.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ReceivableAccounts
            // 
            this.switchEdit_ReceivableAccounts.Location = new System.Drawing.Point(15, 255);
            this.switchEdit_ReceivableAccounts.Name = "switchEdit_ReceivableAccounts";
            this.switchEdit_ReceivableAccounts.Size = new System.Drawing.Size(375, 20);
            this.switchEdit_ReceivableAccounts.TabIndex = 12;
            this.switchEdit_ReceivableAccounts.Text = "Report Only Receivable Accounts";
            this.switchEdit_ReceivableAccounts.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PayableAccounts
            // 
            this.switchEdit_PayableAccounts.Location = new System.Drawing.Point(15, 281);
            this.switchEdit_PayableAccounts.Name = "switchEdit_PayableAccounts";
            this.switchEdit_PayableAccounts.Size = new System.Drawing.Size(375, 20);
            this.switchEdit_PayableAccounts.TabIndex = 13;
            this.switchEdit_PayableAccounts.Text = "Report Only Payable Accounts";
            this.switchEdit_PayableAccounts.UseVisualStyleBackColor = true;
            // 
            // EntityOrganisationReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 367);
            this.Controls.Add(this.switchEdit_PayableAccounts);
            this.Controls.Add(this.switchEdit_ReceivableAccounts);
            this.Controls.Add(this.swtchShowInactive);
            this.Controls.Add(this.swtchShowActive);
            this.Controls.Add(this.occupationLookup1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.organisationLookup1);
            this.Controls.Add(this.entityGroupLookup_Exclude);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.entityGroupLookup_Include);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "EntityOrganisationReportEdit";
            this.Text = "Entity Organisation Report";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup_Include, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup_Exclude, 0);
            this.Controls.SetChildIndex(this.organisationLookup1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.occupationLookup1, 0);
            this.Controls.SetChildIndex(this.swtchShowActive, 0);
            this.Controls.SetChildIndex(this.swtchShowInactive, 0);
            this.Controls.SetChildIndex(this.switchEdit_ReceivableAccounts, 0);
            this.Controls.SetChildIndex(this.switchEdit_PayableAccounts, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public EntityOrganisationReportEdit()
        {
            InitializeComponent();
            // The service lookup and role check run only when DesignMode is false.
            if (DesignMode == false)
            {
                DatabaseManagerDR dR =  ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dR.ReportSecurityRole);
                branchLookUp1.RestrictStaffReportingBranch = true;
            }
        }

        /// <summary>
        /// Shows the preview of the report
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept()
        {
            try
            {
                // The finally block restores the default cursor whether the report opens or
                // throws.
                Cursor = Cursors.WaitCursor;
                Report.EntityOrganisationReport report = new Report.EntityOrganisationReport();
                // These arguments are positional, so their order must match Init's parameters;
                // every lookup starts at IntValue 0 as set in InitializeComponent.
                report.Init(entityGroupLookup_Include.IntValue,
                            entityGroupLookup_Exclude.IntValue,
                            branchLookUp1.IntValue,
                            organisationLookup1.IntValue,
                            occupationLookup1.IntValue,
                            staffLookup1.IntValue,
                            swtchShowActive.Checked,
                            swtchShowInactive.Checked,
                            switchEdit_ReceivableAccounts.Checked,
                            switchEdit_PayableAccounts.Checked);
                report.ShowPreview();

                // Success and failure both return false; an exception does not propagate, and its
                // message is shown in the status strip.
                return false;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;

            }

            return false;
        }

        /// <summary>
        /// Cancels printing of the report
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
            // Returns true with no further checks.
            return (true);
        }
    }	
}
