/*
 * Edit form for one staff team record held in the public DataSet field, which the caller sets
 * before showing the form. Load binds the controls to the StaffTeam table and titles the window
 * either as new or with the team description. Show applies read and update rights from an optional
 * SecurityCrud table. HandleAccept saves through the common service and passes the returned data
 * set to AcceptHandler, while HandleCancel checks for changes and offers to save, discard or stay.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public class StaffTeamEdit : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSource_StaffTeam;
        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DateTimeReadOnly dateTimeReadOnly1;
        private UserLookUp userLookUp1;
        private SwitchEdit switchEdit1;
        private System.Windows.Forms.Label label5;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label6;
        private DepartmentLookUp departmentLookUp1;
        /// <summary>
        /// Must hold a StaffTeam table with at least one row before Load; the first row is the
        /// record being edited.
        /// </summary>
        public DataSet DataSet;

        #region Public methods

        #region Dispose()

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffTeamEdit));
            bindingSource_StaffTeam = new System.Windows.Forms.BindingSource(this.components);
            this.switchEdit_Active = new SwitchEdit();
            this.nameEdit1 = new NameEdit();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly1 = new DateTimeReadOnly();
            this.userLookUp1 = new UserLookUp();
            this.switchEdit1 = new SwitchEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.staffLookup1 = new StaffLookup();
            this.label6 = new System.Windows.Forms.Label();
            this.departmentLookUp1 = new DepartmentLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_StaffTeam)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(481, 194);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(377, 194);
            // 
            // bindingSource_StaffTeam
            // 
            this.bindingSource_StaffTeam.DataSource = typeof(Veldazo.StaffTeamDR);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_StaffTeam, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(219, 26);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(111, 20);
            this.switchEdit_Active.TabIndex = 9;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_StaffTeam, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(14, 69);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(316, 20);
            this.nameEdit1.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.BackColor = System.Drawing.Color.White;
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_StaffTeam, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(14, 29);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(316, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(374, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Entered By";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(374, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(190, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Entered Date Time";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_StaffTeam, "EnteredDateTime", true));
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(374, 29);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(190, 20);
            this.dateTimeReadOnly1.TabIndex = 11;
            // 
            // userLookUp1
            // 
            this.userLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_StaffTeam, "EnteredByUser", true));
            this.userLookUp1.IntValue = 0;
            this.userLookUp1.Location = new System.Drawing.Point(374, 69);
            this.userLookUp1.Name = "userLookUp1";
            this.userLookUp1.ReadOnly = true;
            this.userLookUp1.Size = new System.Drawing.Size(190, 20);
            this.userLookUp1.TabIndex = 13;
            this.userLookUp1.Value = 0;
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_StaffTeam, "LocalTeam", true));
            this.switchEdit1.Location = new System.Drawing.Point(17, 175);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(103, 20);
            this.switchEdit1.TabIndex = 8;
            this.switchEdit1.Text = "Local Team";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(316, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Team Manager";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_StaffTeam, "TeamManager", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(14, 109);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(316, 20);
            this.staffLookup1.TabIndex = 5;
            this.staffLookup1.Value = 0;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(14, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(316, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Associated Department";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_StaffTeam, "Department", true));
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(14, 149);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(316, 20);
            this.departmentLookUp1.TabIndex = 7;
            this.departmentLookUp1.Value = 0;
            // 
            // StaffTeamEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 241);
            this.Controls.Add(this.departmentLookUp1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.switchEdit1);
            this.Controls.Add(this.userLookUp1);
            this.Controls.Add(this.dateTimeReadOnly1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nameEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.switchEdit_Active);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "StaffTeamEdit";
            this.Text = "Staff Team";
            this.Load += new System.EventHandler(this.StaffTeamEdit_Load);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nameEdit1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly1, 0);
            this.Controls.SetChildIndex(this.userLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.departmentLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_StaffTeam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public StaffTeamEdit()
        {
            InitializeComponent();
        }

        private void StaffTeamEdit_Load(object sender, System.EventArgs e)
        {

            // Replaces the design-time type source, so the bindings edit the actual table rows.
            bindingSource_StaffTeam.DataSource = DataSet.Tables["StaffTeam"];

            StaffTeamDR dr = new StaffTeamDR(DataSet.Tables["StaffTeam"].Rows[0]);

            // An oid of zero or less marks a record not yet saved, giving the title Staff Team -
            // NEW.
            if (dr.Oid <= 0)
            {
                Text = Text + " - NEW";
            }
            else
            {
                Text = Text + " - " + dr.Description;
                // The status panel shows the oid only for saved records.
                SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        public void Show()
        {

            DataTable dataTable = null; //check for security access

            // Without a SecurityCrud table, no rights are checked and the form opens editable.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dataTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    // A missing read right stops the form from being shown, and the exception goes
                    // to the caller of Show.
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    // Without update rights, the form still opens, read-only, with the reason
                    // shown on the status strip.
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }
            base.Show();

        }

        #endregion

        #region Event handlers

        #region AcceptHandler()

        public override bool HandleAccept()
        {
            // EndEdit pushes the value in the focused control into the row before the data set is
            // saved.
            bindingSource_StaffTeam.EndEdit();

            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSetToSave = commonService.SetStaffTeamDataSet(DataSet);

                // The caller receives the data set returned by the service, not the one this form
                // edited.
                if (AcceptHandler != null)
                {
                    AcceptHandler(dataSetToSave);
                }

                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

            return false;
        }
        #endregion

        #region CancelHandler()
        public override bool HandleCancel()
        {

            bindingSource_StaffTeam.EndEdit();

            // An empty description means nothing changed, and true is returned without asking.
            string changedDescription = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!string.IsNullOrEmpty(changedDescription))
            {
                string yesnocancel = changedDescription + "\r\n\r\nSave Changes?";

                DialogResult result = MessageBox.Show(yesnocancel,
                                                        "WARNING : Changes not saved",
                                                        MessageBoxButtons.YesNoCancel,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1
                                                        );

                if (result == DialogResult.Yes)
                {
                    // Yes returns whatever HandleAccept returns, so a failed save gives false with
                    // its error on the status strip.
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    //do nothing
                    return false;

                }
                else if (result == DialogResult.No)
                {
                    // No discards the edits: the unsaved data set goes to CancelHandler and true
                    // is returned.
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true;
                }
            }

            return true;
        }
        #endregion

        #endregion
    }
}
