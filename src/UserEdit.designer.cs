using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Data;

namespace Veldazo
{
	//TAGREF : UserEdit.Show
	//TAGREF : UserEdit.Accept
	
	/// <summary>
	/// Summary description for User.
	/// </summary>
	public class UserEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;

		private BindingSource bindingSource1;

		public DataSet DataSet;
		private SwitchEdit switchEdit_Active;
		private UpperCaseEdit upperCaseEdit1;
		private Label label2;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
		private SwitchEdit switchEdit_Administrator;
		private StaffLookup staffLookup1;
        private Label label4;
        private Label label3;
        private ColourEdit colorEdit1;
        private Label label7;
        private Label label8;
        private ColourEdit colorEdit3;
        private ColourEdit colorEdit4;
        private Label label6;
        private Label label5;
        private ColourEdit colorEdit2;
        private PasswordEdit passwordEdit1;
        private DataGridViewBase dataGridViewBase_SecurityRole;
        private Button button_RemoveSecurityRole;
        private Button button_AddSecurityRole;
        private SecurityRoleLookup securityRoleLookup1;
        private Label label9;
        private DataGridViewTextBoxColumn SecurityRoleDescription;
        private Button button_Audit;
        private DataGridViewBase dataGridViewBase_Account;
        private DataGridViewTextBoxColumn AccountDescription;
        private AccountLookup accountLookup1;
        private Button button_RemoveAccount;
        private Button button_AddAccount;
        private Label label10;
        private NameEdit nameEdit1;
		private TabPage tabPage3;
        private Button button_AddSecurityGroup;
        private Button button_RemoveSecuirtyGroup;
        private DataGridViewBase dataGridViewBase_AllSecurityGroups;
        private Label label12;
        private Label label11;
        private DataGridViewBase dataGridViewBase_UserXSecurityGroup;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column1;
        private TabPage tabPage4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

		public UserEdit() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			if(!DesignMode)
			{
				// check for create
				DatabaseManagerDR dr = ClientApplicationManager.Instance.DatabaseManagerDR;
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.UserMaintenanceSecurityRole);
			}
		}

		private void UserEdit_Load(object sender, System.EventArgs e)
		{
			bindingSource1.DataSource = DataSet.Tables["User"];

            DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase_SecurityRole);
            this.dataGridViewBase_SecurityRole.DataSource = DataSet.Tables["UserXSecurityRole"];
			
            DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase_Account);
            this.dataGridViewBase_Account.DataSource = DataSet.Tables["UserXAccount"];

            this.dataGridViewBase_UserXSecurityGroup.SetDefaultsForADataGridView();
            this.dataGridViewBase_UserXSecurityGroup.DataSource = DataSet.Tables["UserXSecurityGroup"];


			UserDR userDR = new UserDR(DataSet.Tables["User"].Rows[0]);
			if(userDR.Oid <= 0)
			{
				this.Text = this.Text + " - NEW";
			}
			else
			{
				Text = this.Text + " - " + userDR.Description;
				SetStatusPanelOid(userDR.Oid.ToString());
			}

            string sql = "SELECT * FROM SecurityGroup where Active = 1";
            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataTable dt = cs.GetDataTableFromSql(sql);

            this.dataGridViewBase_AllSecurityGroups.SetDefaultsForADataGridView();
            this.dataGridViewBase_AllSecurityGroups.DataSource = dt;

			if(!ClientApplicationManager.Instance.IsUserAdmin)
			{
				switchEdit_Administrator.Enabled = false;

				// if the users current record is an administrator then its read only
				if(userDR.Oid != 0)
					if(userDR.IsAdmin)
					{
						// check for administrator subordinate or not
						SetFormReadOnly();
						this.StatusStripText = "Must be an administrator to amend an administrator";
					}
			}
		}

		/// <summary>
		/// TAGREF:	UserEdit.Show
		/// </summary>
		public new void Show()
		{
			System.Data.DataTable securityCrudDT = null;

			// check if the securitycrud has been loaded and check crud functionality
			if(DataSet.Tables.Contains("SecurityCrud"))
			{
				securityCrudDT = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudDT.Rows[0]);
				if(!securityCrudDR.Read)
					throw new Exception(securityCrudDR.ReadErrorText);
				if(!securityCrudDR.Update)
				{
					SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			
			base.Show();
		}

		/// <summary>
		/// TAGREF : UserEdit.Accept
		/// </summary>
		/// <returns></returns>
		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cs.SetUserDataSet(DataSet);
				if(AcceptHandler != null)
					AcceptHandler(ds);
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// TAGREF : cancelhandler
		/// </summary>
		/// <returns></returns>
		public override bool HandleCancel()
		{	
			this.bindingSource1.EndEdit();
			//show changes
			string changes = HelperDataSet.GetMemberChangedDetails(DataSet);

			if(!string.IsNullOrEmpty(changes))
			{
				string message = changes  + "\r\n\r\nSave Changes?";
				DialogResult result = MessageBox.Show(message,
					"WARNING : Changes not saved",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1);
	
				if(result == DialogResult.Yes)
				{
					if(HandleAccept())
						return true;
					else
						return false;
				}
				else if(result == DialogResult.Cancel)
				{
					return false;
				}
				else if(result == DialogResult.No)
				{
					if(CancelHandler != null)
						CancelHandler(DataSet);
					return true;
				}
			}
			return true;
		}



        #region EventHandlers

        #region Security Roles
		private void button_AddSecurityRole_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				string sql = "SELECT Code, Description FROM SecurityRole WHERE oid=" + this.securityRoleLookup1.IntValue;
                DataSet dataSet = cs.GetDataSetFromSql(sql);
				if(dataSet != null)
					if(dataSet.Tables[0].Rows.Count == 1)
					{
						UserDR userDR = new UserDR(DataSet.Tables["User"].Rows[0]);

						DataTable dataTable = DataSet.Tables["UserXSecurityRole"];
						UserXSecurityRoleDR userXSecurityRoleDR = new UserXSecurityRoleDR(dataTable.NewRow());
						userXSecurityRoleDR.User = userDR.Oid;
						userXSecurityRoleDR.SecurityRole = this.securityRoleLookup1.IntValue;
						userXSecurityRoleDR.Row["SecurityRoleCode"] = dataSet.Tables[0].Rows[0]["Code"];
						userXSecurityRoleDR.Row["SecurityRoleDescription"] = dataSet.Tables[0].Rows[0]["Description"];
						dataTable.Rows.Add(userXSecurityRoleDR.Row);

						// allow user to add another straight away
						this.securityRoleLookup1.Value = 0;

                        DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase_SecurityRole, userXSecurityRoleDR.Row);
                        securityRoleLookup1.Focus();
					}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_RemoveSecurityRole_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow dRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_SecurityRole);
				dRow.Delete();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
		#endregion

		#region UserXAccount
        /// <summary>
        /// TAGREF:   Audit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button_Audit_Click(object sender, System.EventArgs e)
		{
			try
			{
				BaseForm.ViewAuditDetails(DataSet.Tables[0].Rows[0]);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}		
		}

		private void button_AddAccount_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                string sql = "SELECT Account.Code as Code, coalesce(Entity.Description,'') +' '+ coalesce(Account.Description,'') as Description ";
                sql += " FROM ACCOUNT ";
                sql += " LEFT JOIN Entity on Entity.Oid = Account.MainEntity ";

                sql += " WHERE Account.oid=" + accountLookup1.IntValue;
				DataSet ds = cs.GetDataSetFromSql(sql);
				if(ds != null)
					if(ds.Tables[0].Rows.Count == 1)
					{
						UserDR userDR = new UserDR(DataSet.Tables["User"].Rows[0]);

						System.Data.DataTable dt = DataSet.Tables["UserXAccount"];
						UserXAccountDR userXAccountDR = new UserXAccountDR(dt.NewRow());
						userXAccountDR.User = userDR.Oid;
						userXAccountDR.Account = accountLookup1.IntValue;
						userXAccountDR.Row["AccountCode"] = ds.Tables[0].Rows[0]["Code"];
						userXAccountDR.Row["AccountDescription"] = ds.Tables[0].Rows[0]["Description"];
						dt.Rows.Add(userXAccountDR.Row);

						// allow user to add another straight away
						accountLookup1.Value = 0;

                        DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase_Account, userXAccountDR.Row);
                        accountLookup1.Focus();
					}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_RemoveAccount_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Data.DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_Account);
				dr.Delete();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
		#endregion
		#endregion


       
        private void button_RemoveSecuirtyGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = dataGridViewBase_UserXSecurityGroup.GetHighlightedDataRowFromDataGridView();
                dr.Delete();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_AddSecurityGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = dataGridViewBase_AllSecurityGroups.GetHighlightedDataRowFromDataGridView();
                SecurityGroupDR sgDR = new SecurityGroupDR(dr);//check one to add not already got

                bool found = false;
                DataTable dt = DataSet.Tables["UserXSecurityGroup"];

                foreach (DataRow ddr in dt.Rows)
                {
                    if (ddr.RowState != DataRowState.Deleted)
                    {
                        UserXSecurityGroupDR uxsgDR = new UserXSecurityGroupDR(ddr);
                        if (uxsgDR.SecurityGroup == sgDR.Oid)
                        {
                            found = true;
                            break;
                        }
                    }
                }

                if (!found)
                {
                    DataRow ndr = dt.NewRow();
                    dt.Rows.Add(ndr);
                    UserXSecurityGroupDR duxsgDR = new UserXSecurityGroupDR(ndr);
                    duxsgDR.SetSecurityGroup(sgDR);
                    this.dataGridViewBase_UserXSecurityGroup.SetRowVisibleInDataGridView(ndr);
                    dataGridViewBase_AllSecurityGroups.MoveNextRow();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
    		}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEdit));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.nameEdit1 = new Veldazo.NameEdit();
            this.passwordEdit1 = new Veldazo.PasswordEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.colorEdit3 = new Veldazo.ColourEdit();
            this.colorEdit4 = new Veldazo.ColourEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.colorEdit2 = new Veldazo.ColourEdit();
            this.colorEdit1 = new Veldazo.ColourEdit();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.switchEdit_Administrator = new SwitchEdit();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button_AddSecurityGroup = new Button();
            this.button_RemoveSecuirtyGroup = new Button();
            this.dataGridViewBase_AllSecurityGroups = new Veldazo.DataGridViewBase();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dataGridViewBase_UserXSecurityGroup = new Veldazo.DataGridViewBase();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridViewBase_SecurityRole = new Veldazo.DataGridViewBase();
            this.SecurityRoleDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_RemoveSecurityRole = new Button();
            this.button_AddSecurityRole = new Button();
            this.label9 = new System.Windows.Forms.Label();
            this.securityRoleLookup1 = new Veldazo.SecurityRoleLookup();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.button_RemoveAccount = new Button();
            this.dataGridViewBase_Account = new Veldazo.DataGridViewBase();
            this.AccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_AddAccount = new Button();
            this.label10 = new System.Windows.Forms.Label();
            this.button_Audit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AllSecurityGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_UserXSecurityGroup)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_SecurityRole)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Account)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(684, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(580, 526);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.UserDR);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(536, 31);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 8;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(18, 31);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(137, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(284, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 521);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.nameEdit1);
            this.tabPage1.Controls.Add(this.passwordEdit1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.colorEdit3);
            this.tabPage1.Controls.Add(this.colorEdit4);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.colorEdit2);
            this.tabPage1.Controls.Add(this.colorEdit1);
            this.tabPage1.Controls.Add(this.staffLookup1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.switchEdit_Administrator);
            this.tabPage1.Controls.Add(this.upperCaseEdit1);
            this.tabPage1.Controls.Add(this.switchEdit_Active);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(784, 495);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(137, 31);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(284, 20);
            this.nameEdit1.TabIndex = 3;
            // 
            // passwordEdit1
            // 
            this.passwordEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Password", true));
            this.passwordEdit1.Location = new System.Drawing.Point(18, 94);
            this.passwordEdit1.Name = "passwordEdit1";
            this.passwordEdit1.PasswordChar = '*';
            this.passwordEdit1.Size = new System.Drawing.Size(100, 20);
            this.passwordEdit1.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(256, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(165, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "Read Only Background Colour";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(256, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(165, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "Read Only Text Color";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // colorEdit3
            // 
            this.colorEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BorderBackColour", true));
            this.colorEdit3.Location = new System.Drawing.Point(256, 211);
            this.colorEdit3.Name = "colorEdit3";
            this.colorEdit3.Size = new System.Drawing.Size(165, 20);
            this.colorEdit3.TabIndex = 17;
            // 
            // colorEdit4
            // 
            this.colorEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BorderForeColour", true));
            this.colorEdit4.Location = new System.Drawing.Point(256, 171);
            this.colorEdit4.Name = "colorEdit4";
            this.colorEdit4.Size = new System.Drawing.Size(165, 20);
            this.colorEdit4.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(18, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(165, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Input Background Colour";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(18, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(165, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Input Text Color";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // colorEdit2
            // 
            this.colorEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StyleBackColour", true));
            this.colorEdit2.Location = new System.Drawing.Point(18, 211);
            this.colorEdit2.Name = "colorEdit2";
            this.colorEdit2.Size = new System.Drawing.Size(165, 20);
            this.colorEdit2.TabIndex = 13;
            // 
            // colorEdit1
            // 
            this.colorEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StyleForeColour", true));
            this.colorEdit1.Location = new System.Drawing.Point(18, 171);
            this.colorEdit1.Name = "colorEdit1";
            this.colorEdit1.Size = new System.Drawing.Size(165, 20);
            this.colorEdit1.TabIndex = 11;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(137, 95);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(284, 20);
            this.staffLookup1.TabIndex = 7;
            this.staffLookup1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(137, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Staff";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_Administrator
            // 
            this.switchEdit_Administrator.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsAdmin", true));
            this.switchEdit_Administrator.Location = new System.Drawing.Point(536, 94);
            this.switchEdit_Administrator.Name = "switchEdit_Administrator";
            this.switchEdit_Administrator.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Administrator.TabIndex = 9;
            this.switchEdit_Administrator.Text = "Administrator";
            this.switchEdit_Administrator.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_AddSecurityGroup);
            this.tabPage3.Controls.Add(this.button_RemoveSecuirtyGroup);
            this.tabPage3.Controls.Add(this.dataGridViewBase_AllSecurityGroups);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.dataGridViewBase_UserXSecurityGroup);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(784, 495);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Security Groups";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_AddSecurityGroup
            // 
            this.button_AddSecurityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddSecurityGroup.Location = new System.Drawing.Point(399, 454);
            this.button_AddSecurityGroup.Name = "button_AddSecurityGroup";
            this.button_AddSecurityGroup.Size = new System.Drawing.Size(358, 23);
            this.button_AddSecurityGroup.TabIndex = 7;
            this.button_AddSecurityGroup.Text = "Add Highlighted Security Group";
            this.button_AddSecurityGroup.UseVisualStyleBackColor = true;
            this.button_AddSecurityGroup.Click += new System.EventHandler(this.button_AddSecurityGroup_Click);
            // 
            // button_RemoveSecuirtyGroup
            // 
            this.button_RemoveSecuirtyGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_RemoveSecuirtyGroup.Location = new System.Drawing.Point(10, 454);
            this.button_RemoveSecuirtyGroup.Name = "button_RemoveSecuirtyGroup";
            this.button_RemoveSecuirtyGroup.Size = new System.Drawing.Size(358, 23);
            this.button_RemoveSecuirtyGroup.TabIndex = 6;
            this.button_RemoveSecuirtyGroup.Text = "Remove Highlighted Security Group";
            this.button_RemoveSecuirtyGroup.UseVisualStyleBackColor = true;
            this.button_RemoveSecuirtyGroup.Click += new System.EventHandler(this.button_RemoveSecuirtyGroup_Click);
            // 
            // dataGridViewBase_AllSecurityGroups
            // 
            this.dataGridViewBase_AllSecurityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_AllSecurityGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AllSecurityGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewBase_AllSecurityGroups.Location = new System.Drawing.Point(399, 28);
            this.dataGridViewBase_AllSecurityGroups.Name = "dataGridViewBase_AllSecurityGroups";
            this.dataGridViewBase_AllSecurityGroups.Size = new System.Drawing.Size(358, 420);
            this.dataGridViewBase_AllSecurityGroups.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Code";
            this.dataGridViewTextBoxColumn2.HeaderText = "Code";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn3.FillWeight = 300F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(399, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(358, 18);
            this.label12.TabIndex = 4;
            this.label12.Text = "All Active Security Groups";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(358, 18);
            this.label11.TabIndex = 3;
            this.label11.Text = "Assigned Security Groups";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_UserXSecurityGroup
            // 
            this.dataGridViewBase_UserXSecurityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_UserXSecurityGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_UserXSecurityGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column1});
            this.dataGridViewBase_UserXSecurityGroup.Location = new System.Drawing.Point(10, 28);
            this.dataGridViewBase_UserXSecurityGroup.Name = "dataGridViewBase_UserXSecurityGroup";
            this.dataGridViewBase_UserXSecurityGroup.Size = new System.Drawing.Size(358, 420);
            this.dataGridViewBase_UserXSecurityGroup.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SecurityGroupCode";
            this.dataGridViewTextBoxColumn1.HeaderText = "Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "SecurityGroupDescription";
            this.Column1.FillWeight = 300F;
            this.Column1.HeaderText = "Description";
            this.Column1.Name = "Column1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridViewBase_SecurityRole);
            this.tabPage2.Controls.Add(this.button_RemoveSecurityRole);
            this.tabPage2.Controls.Add(this.button_AddSecurityRole);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.securityRoleLookup1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(784, 495);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Security Roles";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase_SecurityRole
            // 
            this.dataGridViewBase_SecurityRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_SecurityRole.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_SecurityRole.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityRoleDescription});
            this.dataGridViewBase_SecurityRole.Location = new System.Drawing.Point(5, 3);
            this.dataGridViewBase_SecurityRole.Name = "dataGridViewBase_SecurityRole";
            this.dataGridViewBase_SecurityRole.Size = new System.Drawing.Size(304, 383);
            this.dataGridViewBase_SecurityRole.TabIndex = 0;
            // 
            // SecurityRoleDescription
            // 
            this.SecurityRoleDescription.DataPropertyName = "SecurityRoleDescription";
            this.SecurityRoleDescription.HeaderText = "Security Role";
            this.SecurityRoleDescription.Name = "SecurityRoleDescription";
            // 
            // button_RemoveSecurityRole
            // 
            this.button_RemoveSecurityRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_RemoveSecurityRole.Location = new System.Drawing.Point(5, 452);
            this.button_RemoveSecurityRole.Name = "button_RemoveSecurityRole";
            this.button_RemoveSecurityRole.Size = new System.Drawing.Size(304, 23);
            this.button_RemoveSecurityRole.TabIndex = 4;
            this.button_RemoveSecurityRole.Text = "Remove Highlighted Security Role";
            this.button_RemoveSecurityRole.UseVisualStyleBackColor = true;
            this.button_RemoveSecurityRole.Click += new System.EventHandler(this.button_RemoveSecurityRole_Click);
            // 
            // button_AddSecurityRole
            // 
            this.button_AddSecurityRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddSecurityRole.Location = new System.Drawing.Point(5, 429);
            this.button_AddSecurityRole.Name = "button_AddSecurityRole";
            this.button_AddSecurityRole.Size = new System.Drawing.Size(304, 23);
            this.button_AddSecurityRole.TabIndex = 3;
            this.button_AddSecurityRole.Text = "Add Security Role";
            this.button_AddSecurityRole.UseVisualStyleBackColor = true;
            this.button_AddSecurityRole.Click += new System.EventHandler(this.button_AddSecurityRole_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(5, 389);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(304, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = "Security Role";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup1
            // 
            this.securityRoleLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.securityRoleLookup1.IntValue = 0;
            this.securityRoleLookup1.Location = new System.Drawing.Point(5, 409);
            this.securityRoleLookup1.Name = "securityRoleLookup1";
            this.securityRoleLookup1.ReadOnly = false;
            this.securityRoleLookup1.Size = new System.Drawing.Size(304, 20);
            this.securityRoleLookup1.TabIndex = 2;
            this.securityRoleLookup1.Value = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.accountLookup1);
            this.tabPage4.Controls.Add(this.button_RemoveAccount);
            this.tabPage4.Controls.Add(this.dataGridViewBase_Account);
            this.tabPage4.Controls.Add(this.button_AddAccount);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(784, 495);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Associated Accounts";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // accountLookup1
            // 
            this.accountLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(8, 300);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(304, 20);
            this.accountLookup1.TabIndex = 2;
            this.accountLookup1.Value = 0;
            // 
            // button_RemoveAccount
            // 
            this.button_RemoveAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_RemoveAccount.Location = new System.Drawing.Point(8, 343);
            this.button_RemoveAccount.Name = "button_RemoveAccount";
            this.button_RemoveAccount.Size = new System.Drawing.Size(304, 23);
            this.button_RemoveAccount.TabIndex = 4;
            this.button_RemoveAccount.Text = "Remove Highlighted Account";
            this.button_RemoveAccount.UseVisualStyleBackColor = true;
            this.button_RemoveAccount.Click += new System.EventHandler(this.button_RemoveAccount_Click);
            // 
            // dataGridViewBase_Account
            // 
            this.dataGridViewBase_Account.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_Account.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Account.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountDescription});
            this.dataGridViewBase_Account.Location = new System.Drawing.Point(8, 3);
            this.dataGridViewBase_Account.Name = "dataGridViewBase_Account";
            this.dataGridViewBase_Account.Size = new System.Drawing.Size(304, 274);
            this.dataGridViewBase_Account.TabIndex = 0;
            // 
            // AccountDescription
            // 
            this.AccountDescription.DataPropertyName = "AccountDescription";
            this.AccountDescription.HeaderText = "Account Description";
            this.AccountDescription.Name = "AccountDescription";
            // 
            // button_AddAccount
            // 
            this.button_AddAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddAccount.Location = new System.Drawing.Point(8, 320);
            this.button_AddAccount.Name = "button_AddAccount";
            this.button_AddAccount.Size = new System.Drawing.Size(304, 23);
            this.button_AddAccount.TabIndex = 3;
            this.button_AddAccount.Text = "Add Account";
            this.button_AddAccount.UseVisualStyleBackColor = true;
            this.button_AddAccount.Click += new System.EventHandler(this.button_AddAccount_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(8, 280);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(304, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "Account";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.Location = new System.Drawing.Point(476, 526);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 99;
            this.button_Audit.TabStop = false;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // UserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_Audit);
            this.Controls.Add(this.tabControl1);
            this.Name = "UserEdit";
            this.Text = "User";
            this.Load += new System.EventHandler(this.UserEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AllSecurityGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_UserXSecurityGroup)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_SecurityRole)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Account)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        #endregion

    }
}
