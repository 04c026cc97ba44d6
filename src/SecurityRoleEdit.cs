/*
 * Edits one security role, binding its code, description, Active and Standard flags to the
 * SecurityRole table of a DataSet the caller supplies. The role's users are changed through
 * UserXSecurityRole rows in that same DataSet. A separate display table of assigned users, read
 * from the database at load, is kept in step by the add and remove buttons. Load needs DataSet to
 * be set first and reads its first SecurityRole row. Accept commits pending edits, saves through
 * CommonService.SetSecurityRoleDataSet and hands the returned DataSet to AcceptHandler, while
 * cancel hands back the unsaved DataSet.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

#endregion

namespace Veldazo
{
    public class SecurityRoleEdit : BaseEditForm
    {
        #region Fields (1)

        /// <summary>
        /// Must be set before the form loads, with a SecurityRole table holding at least one row
        /// and a UserXSecurityRole table.
        /// </summary>
        public System.Data.DataSet DataSet;


        #endregion Fields
        #region Constructors (1)

        public SecurityRoleEdit()
        {
            InitializeComponent();
            // The admin check runs only at runtime, not when the designer creates the form.
            if (this.DesignMode == false)
            {
                ClientApplicationManager.Instance.CheckUserIsAdmin();
            }
        }

        #endregion Constructors

        #region Methods (11)

        private void SecurityRoleEdit_Load_1(object sender, System.EventArgs e)
        {
            
            this.bindingSource1.DataSource = this.DataSet.Tables["SecurityRole"];
            SecurityRoleDR securityRoleDR = new SecurityRoleDR(this.DataSet.Tables["SecurityRole"].Rows[0]);
            // An Oid of zero or less is treated as a new role: the title becomes "Security Role -
            // NEW", while a saved role with Oid 12 shows its description and "(12)" in the status
            // panel.
            if (securityRoleDR.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + securityRoleDR.Description;
                SetStatusPanelOid("(" + securityRoleDR.Oid.ToString() + ")");
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The right-hand grid lists active users that have a Staff value, ordered by code.
            string Sql = "SELECT * FROM [User] WHERE [User].Staff is not null and [User].Active = 1 ";
            Sql += " ORDER BY Code";
            System.Data.DataSet ds = commonService.GetDataSetFromSql(Sql);

            this.dataGridViewBase_StaffUsers.SetDefaultsForADataGridView();
            this.dataGridViewBase_StaffUsers.DataSource = ds.Tables[0];


            Sql = "SELECT * FROM [User] ";
            Sql += " INNER JOIN UserXSecurityRole on UserXSecurityRole.[User] =  [User].oid ";
            // The assigned grid shows users linked to this role in the database. Only
            // UserXSecurityRole in DataSet is saved, so the buttons below must change both.
            Sql += " WHERE UserXSecurityRole.SecurityRole = " + securityRoleDR.Oid;
            Sql += " ORDER BY Code";
            ds = commonService.GetDataSetFromSql(Sql);

            this.dataGridViewBase_AssignedUsers.SetDefaultsForADataGridView();
            this.dataGridViewBase_AssignedUsers.DataSource = ds.Tables[0];
            
        }

        public override bool HandleAccept()
        {
            
            // Pushes edits still pending in bound controls into the row before it is saved.
            this.bindingSource1.EndEdit();
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                System.Data.DataSet returnData = commonService.SetSecurityRoleDataSet(this.DataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(returnData);
                }
                return true;
            }
            catch (System.Exception e)
            {
                this.StatusStripText = e.Message;
            }
            // A failed save shows the message and returns false, and AcceptHandler is not called.
            return false;
        }

        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                // The DataSet passed back holds any unsaved changes made on the form.
                CancelHandler(this.DataSet);
            }
            return true;
        }


        private void button_Remove_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = this.dataGridViewBase_AssignedUsers.GetHighlightedDataRowFromDataGridView();
                UserDR userDR = new UserDR(dr);
                // Deleted rows are skipped because reading fields of a deleted DataRow throws.
                // Only the first link row matching the user's Oid is removed, and when none
                // matches, neither table changes.
                foreach (DataRow userXSecurityRoleDataRow in this.DataSet.Tables["UserXSecurityRole"].Rows)
                {
                    if (userXSecurityRoleDataRow.RowState !=
                        System.Data.DataRowState.Deleted)
                    {
                        UserXSecurityRoleDR userXSecurityRoleDR = new UserXSecurityRoleDR(userXSecurityRoleDataRow);
                        if (userXSecurityRoleDR.User == userDR.Oid)
                        {
                            // this deletes it from the screen
                            dr.Table.Rows.Remove(dr);

                            // this marks it to be removed by the DA code
                            userXSecurityRoleDataRow.Delete();
                            break;
                        }
                    } 
                }
            }
            catch (System.Exception exc)
            {
                this.StatusStripText= exc.Message;
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = this.dataGridViewBase_StaffUsers.GetHighlightedDataRowFromDataGridView();
                UserDR userDR = new UserDR(dr);
                bool alreadyInAssignedList = false;
                // Same skip of deleted rows, so a user removed earlier in this session can be
                // added again as a new link row.
                foreach (DataRow userXSecurityRoleDataRow in this.DataSet.Tables["UserXSecurityRole"].Rows)
                {
                    if (userXSecurityRoleDataRow.RowState !=
                        System.Data.DataRowState.Deleted)
                    {
                        UserXSecurityRoleDR userXSecurityRoleDR = new UserXSecurityRoleDR(userXSecurityRoleDataRow);
                        if (userXSecurityRoleDR.User == userDR.Oid)
                        {
                            alreadyInAssignedList = true;
                            break;
                        }
                    }
                }
                if (alreadyInAssignedList == false)
                {
                    DataTable dataTable = this.DataSet.Tables["UserXSecurityRole"];
                    
                    // The row is added to the table before its User is set; the other columns keep
                    // their defaults.
                    DataRow userXSecurityRoleNewDR = dataTable.NewRow();
                    dataTable.Rows.Add(userXSecurityRoleNewDR);
                    UserXSecurityRoleDR userXSecurityRoleDR = new UserXSecurityRoleDR(userXSecurityRoleNewDR);
                    userXSecurityRoleDR.User = userDR.Oid;

                    // this puts it in the screen
                    DataTable assignedDataTable = this.dataGridViewBase_AssignedUsers.DataSource as DataTable;
                    DataRow assigneedDataRow = assignedDataTable.NewRow();
                    assignedDataTable.Rows.Add(assigneedDataRow);
                    // Copies the staff user's row so the new assigned row shows the same code and
                    // description.
                    VeldazoDR.CopyFromOneRowToAnotherRow(dr, assigneedDataRow);

                    this.dataGridViewBase_AssignedUsers.SetRowVisibleInDataGridView(assigneedDataRow);
                }
            }
            catch (System.Exception exc)
            {
                this.StatusStripText = exc.Message;
            }
        }


        #region Protected Methods (1)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer-created components such as bindingSource1 before the base class
            // cleans up.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion Protected Methods

        #region Private Methods (1)

        /// <summary>
        /// Designer layout: binds the edit controls to bindingSource1 by column name and wires Load
        /// and both button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityRoleEdit));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.nameEdit_Description = new Veldazo.NameEdit();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase_AssignedUsers = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewBase_StaffUsers = new Veldazo.DataGridViewBase();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.switchEdit1 = new Veldazo.SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(499, 24);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.SecurityRoleDR);
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit_Description.Location = new System.Drawing.Point(12, 62);
            this.nameEdit_Description.Name = "nameEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size(763, 20);
            this.nameEdit_Description.TabIndex = 3;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 24);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(139, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(763, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_AssignedUsers
            // 
            this.dataGridViewBase_AssignedUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_AssignedUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AssignedUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridViewBase_AssignedUsers.Location = new System.Drawing.Point(12, 123);
            this.dataGridViewBase_AssignedUsers.Name = "dataGridViewBase_AssignedUsers";
            this.dataGridViewBase_AssignedUsers.Size = new System.Drawing.Size(372, 366);
            this.dataGridViewBase_AssignedUsers.TabIndex = 6;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // dataGridViewBase_StaffUsers
            // 
            this.dataGridViewBase_StaffUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_StaffUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_StaffUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            this.dataGridViewBase_StaffUsers.Location = new System.Drawing.Point(403, 123);
            this.dataGridViewBase_StaffUsers.Name = "dataGridViewBase_StaffUsers";
            this.dataGridViewBase_StaffUsers.Size = new System.Drawing.Size(372, 366);
            this.dataGridViewBase_StaffUsers.TabIndex = 9;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Code";
            this.Column3.HeaderText = "Code";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Description";
            this.Column4.FillWeight = 300F;
            this.Column4.HeaderText = "Description";
            this.Column4.Name = "Column4";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(372, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Users assigned to this Security Role";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(403, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(372, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "All users who are also staff members";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Remove
            // 
            this.button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Remove.Location = new System.Drawing.Point(12, 489);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(372, 23);
            this.button_Remove.TabIndex = 7;
            this.button_Remove.Text = "Remove highlighted user from this security role";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Add.Location = new System.Drawing.Point(403, 489);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(372, 23);
            this.button_Add.TabIndex = 10;
            this.button_Add.Text = "Add highlighted user to this security role";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsStandardSecurityRole", true));
            this.switchEdit1.Location = new System.Drawing.Point(671, 24);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(104, 20);
            this.switchEdit1.TabIndex = 5;
            this.switchEdit1.Text = "Standard";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // SecurityRoleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.switchEdit1);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridViewBase_StaffUsers);
            this.Controls.Add(this.dataGridViewBase_AssignedUsers);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit_Description);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SecurityRoleEdit";
            this.Text = "Security Role";
            this.Load += new System.EventHandler(this.SecurityRoleEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.nameEdit_Description, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_AssignedUsers, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_StaffUsers, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.button_Remove, 0);
            this.Controls.SetChildIndex(this.button_Add, 0);
            this.Controls.SetChildIndex(this.switchEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Private Methods

        private IContainer components;
        private Veldazo.SwitchEdit switchEdit_Active;
        private Veldazo.NameEdit nameEdit_Description;
        private Veldazo.UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Veldazo.DataGridViewBase dataGridViewBase_AssignedUsers;
        private Veldazo.DataGridViewBase dataGridViewBase_StaffUsers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Bound to the IsStandardSecurityRole column and labelled "Standard".
        /// </summary>
        private SwitchEdit switchEdit1;
    }
}

#endregion Methods
