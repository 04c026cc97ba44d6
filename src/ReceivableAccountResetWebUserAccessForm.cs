/*
 * Shows the web users linked to a chosen receivable account and lets the operator reset one user's
 * logon, password, flags and trade settings. The constructor runs a security-role check before any
 * control is built. Leaving the account lookup loads the account's users into the grid, and the
 * first row fills the edit fields. Clicking a grid row refills those fields from that row instead.
 * Accept reads every field and passes it to the receivable service in one call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	public class ReceivableAccountResetWebUserAccessForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lblTaxDepartmentNo;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label20;
		private SwitchEdit switchEdit_AllowAccountAccess;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private TaxLookUp taxLookUp1;
		private EntityGroupLookup entityGroupLookup1;
		private ContactPointLookUp contactPointLookUp1;
		
		private UpperCaseEdit upperCaseEdit_TaxDepartmentNo;
		private UpperCaseEdit upperCaseEdit_WebUserCode;
		private PasswordEdit passwordEdit_WebUserPassword;
		private NameEdit nameEdit_TradeCompanyName;
		private System.Windows.Forms.Label label5;
		private DataGridViewBase dataGridViewBase1;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		private System.Windows.Forms.DataGridViewTextBoxColumn SecurityRole;
		private System.Windows.Forms.DataGridViewTextBoxColumn Password;
		private System.Windows.Forms.DataGridViewTextBoxColumn EncryptedPassword;
        /// <summary>
        /// Oid of the last account loaded by the Leave handler; it starts at 0. Leaving the lookup
        /// with the same account keeps any edits. Clearing the lookup to 0 does not reset this
        /// value, so picking the same account again does not reload it.
        /// </summary>
        private int lastAccountOid;

		protected override void Dispose( bool  disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The grid columns bind by DataPropertyName to the aliases in the Leave handler's query.
		/// The click handler reads cells by these column names, so renaming a column breaks both
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lblTaxDepartmentNo = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.switchEdit_AllowAccountAccess = new SwitchEdit();
			this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
			this.taxLookUp1 = new TaxLookUp();
			this.entityGroupLookup1 = new EntityGroupLookup();
			this.contactPointLookUp1 = new ContactPointLookUp();
			this.upperCaseEdit_TaxDepartmentNo = new UpperCaseEdit();
			this.upperCaseEdit_WebUserCode = new UpperCaseEdit();
			this.passwordEdit_WebUserPassword = new PasswordEdit();
			this.nameEdit_TradeCompanyName = new NameEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.switchEdit_Active = new SwitchEdit();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.SecurityRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EncryptedPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(430, 396);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(330, 396);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 301);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(366, 20);
			this.label4.TabIndex = 15;
			this.label4.Text = "Trade Desktop Group";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 261);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(366, 20);
			this.label3.TabIndex = 13;
			this.label3.Text = "Primary Email";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(156, 222);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(203, 19);
			this.label18.TabIndex = 11;
			this.label18.Text = "Trade Desktop Tax ";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblTaxDepartmentNo
			// 
			this.lblTaxDepartmentNo.Location = new System.Drawing.Point(10, 201);
			this.lblTaxDepartmentNo.Name = "lblTaxDepartmentNo";
			this.lblTaxDepartmentNo.Size = new System.Drawing.Size(145, 40);
			this.lblTaxDepartmentNo.TabIndex = 9;
			this.lblTaxDepartmentNo.Text = "Tax Department No  (12-345-678)";
			this.lblTaxDepartmentNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(156, 161);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(122, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Web User Password";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 161);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(145, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Web User Logon ID";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(12, 9);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(486, 20);
			this.label20.TabIndex = 0;
			this.label20.Text = "Receivable Account";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_AllowAccountAccess
			// 
			this.switchEdit_AllowAccountAccess.Location = new System.Drawing.Point(302, 181);
			this.switchEdit_AllowAccountAccess.Name = "switchEdit_AllowAccountAccess";
			this.switchEdit_AllowAccountAccess.Size = new System.Drawing.Size(133, 20);
			this.switchEdit_AllowAccountAccess.TabIndex = 7;
			this.switchEdit_AllowAccountAccess.Text = "Allow Account Access";
			this.switchEdit_AllowAccountAccess.UseVisualStyleBackColor = true;
			// 
			// receivableAccountLookUp1
			// 
			this.receivableAccountLookUp1.IntValue = 0;
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 33);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.ReadOnly = false;
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(486, 20);
			this.receivableAccountLookUp1.TabIndex = 1;
			this.receivableAccountLookUp1.Value = 0;
			this.receivableAccountLookUp1.Leave += new System.EventHandler(this.receivableAccountLookUp1_Leave);
			// 
			// taxLookUp1
			// 
			this.taxLookUp1.IntValue = 0;
			this.taxLookUp1.Location = new System.Drawing.Point(156, 241);
			this.taxLookUp1.Name = "taxLookUp1";
			this.taxLookUp1.ReadOnly = false;
			this.taxLookUp1.Size = new System.Drawing.Size(203, 20);
			this.taxLookUp1.TabIndex = 12;
			this.taxLookUp1.Value = 0;
			// 
			// entityGroupLookup1
			// 
			this.entityGroupLookup1.IntValue = 0;
			this.entityGroupLookup1.Location = new System.Drawing.Point(10, 321);
			this.entityGroupLookup1.Name = "entityGroupLookup1";
			this.entityGroupLookup1.ReadOnly = false;
			this.entityGroupLookup1.Size = new System.Drawing.Size(366, 20);
			this.entityGroupLookup1.TabIndex = 16;
			this.entityGroupLookup1.Value = 0;
			// 
			// contactPointLookUp1
			// 
			this.contactPointLookUp1.IntValue = 0;
			this.contactPointLookUp1.Location = new System.Drawing.Point(10, 281);
			this.contactPointLookUp1.Name = "contactPointLookUp1";
			this.contactPointLookUp1.ReadOnly = true;
			this.contactPointLookUp1.Size = new System.Drawing.Size(366, 20);
			this.contactPointLookUp1.TabIndex = 14;
			this.contactPointLookUp1.Value = 0;
			// 
			// upperCaseEdit_TaxDepartmentNo
			// 
			this.upperCaseEdit_TaxDepartmentNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_TaxDepartmentNo.Location = new System.Drawing.Point(10, 241);
			this.upperCaseEdit_TaxDepartmentNo.Name = "upperCaseEdit_TaxDepartmentNo";
			this.upperCaseEdit_TaxDepartmentNo.Size = new System.Drawing.Size(140, 20);
			this.upperCaseEdit_TaxDepartmentNo.TabIndex = 10;
			// 
			// upperCaseEdit_WebUserCode
			// 
			this.upperCaseEdit_WebUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_WebUserCode.Location = new System.Drawing.Point(10, 181);
			this.upperCaseEdit_WebUserCode.Name = "upperCaseEdit_WebUserCode";
			this.upperCaseEdit_WebUserCode.Size = new System.Drawing.Size(140, 20);
			this.upperCaseEdit_WebUserCode.TabIndex = 4;
			// 
			// passwordEdit_WebUserPassword
			// 
			this.passwordEdit_WebUserPassword.Location = new System.Drawing.Point(156, 181);
			this.passwordEdit_WebUserPassword.Name = "passwordEdit_WebUserPassword";
			this.passwordEdit_WebUserPassword.PasswordChar = '*';
			this.passwordEdit_WebUserPassword.Size = new System.Drawing.Size(146, 20);
			this.passwordEdit_WebUserPassword.TabIndex = 6;
			// 
			// nameEdit_TradeCompanyName
			// 
			this.nameEdit_TradeCompanyName.Location = new System.Drawing.Point(10, 369);
			this.nameEdit_TradeCompanyName.Name = "nameEdit_TradeCompanyName";
			this.nameEdit_TradeCompanyName.Size = new System.Drawing.Size(366, 20);
			this.nameEdit_TradeCompanyName.TabIndex = 18;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 344);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(366, 20);
			this.label5.TabIndex = 17;
			this.label5.Text = "Trade Desktop Company Name if different from Receivable Account Name";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active,
            this.SecurityRole,
            this.Password,
            this.EncryptedPassword});
			this.dataGridViewBase1.Location = new System.Drawing.Point(12, 64);
			this.dataGridViewBase1.MultiSelect = false;
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.ReadOnly = true;
			this.dataGridViewBase1.Size = new System.Drawing.Size(486, 94);
			this.dataGridViewBase1.TabIndex = 2;
			this.dataGridViewBase1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase1_CellContentClick);
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Location = new System.Drawing.Point(441, 181);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(57, 20);
			this.switchEdit_Active.TabIndex = 8;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.MinimumWidth = 100;
			this.Code.Name = "Code";
			this.Code.ReadOnly = true;
			this.Code.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 220F;
			this.Description.HeaderText = "Description";
			this.Description.MinimumWidth = 220;
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.MinimumWidth = 50;
			this.Active.Name = "Active";
			this.Active.ReadOnly = true;
			this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// SecurityRole
			// 
			this.SecurityRole.DataPropertyName = "SecurityRole";
			this.SecurityRole.HeaderText = "SecurityRole";
			this.SecurityRole.MinimumWidth = 100;
			this.SecurityRole.Name = "SecurityRole";
			this.SecurityRole.ReadOnly = true;
			this.SecurityRole.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Password
			// 
			this.Password.DataPropertyName = "Password";
			this.Password.HeaderText = "Password";
			this.Password.MinimumWidth = 100;
			this.Password.Name = "Password";
			this.Password.ReadOnly = true;
			this.Password.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Password.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// EncryptedPassword
			// 
			this.EncryptedPassword.DataPropertyName = "EncryptedPassword";
			this.EncryptedPassword.HeaderText = "EncryptedPassword";
			this.EncryptedPassword.Name = "EncryptedPassword";
			this.EncryptedPassword.ReadOnly = true;
			this.EncryptedPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.EncryptedPassword.Visible = false;
			// 
			// ReceivableAccountResetWebUserAccessForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 443);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nameEdit_TradeCompanyName);
			this.Controls.Add(this.passwordEdit_WebUserPassword);
			this.Controls.Add(this.upperCaseEdit_WebUserCode);
			this.Controls.Add(this.upperCaseEdit_TaxDepartmentNo);
			this.Controls.Add(this.contactPointLookUp1);
			this.Controls.Add(this.entityGroupLookup1);
			this.Controls.Add(this.taxLookUp1);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.switchEdit_AllowAccountAccess);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.lblTaxDepartmentNo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label20);
			this.Name = "ReceivableAccountResetWebUserAccessForm";
			this.Text = "Receivable Account Reset Web User Access Form";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label20, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblTaxDepartmentNo, 0);
			this.Controls.SetChildIndex(this.label18, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.switchEdit_AllowAccountAccess, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.taxLookUp1, 0);
			this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_TaxDepartmentNo, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_WebUserCode, 0);
			this.Controls.SetChildIndex(this.passwordEdit_WebUserPassword, 0);
			this.Controls.SetChildIndex(this.nameEdit_TradeCompanyName, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Constructor
		public ReceivableAccountResetWebUserAccessForm()
		{
		    // The check runs before InitializeComponent and is skipped in the designer. What
		    // happens when the user lacks the role is decided by CheckUserContainsSecurityRole.
		    if (!DesignMode)
		    {
		        ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = rs.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ResetWebUserSecurityRole);
		    }

            InitializeComponent();
		}
		#endregion Constructor
		
        #region receivableAccountLookUp1_Leave
        /// <summary>
        /// Loads the chosen account into every field. It does this only when the account Oid
        /// differs from lastAccountOid and is not zero.
        /// </summary>
        private void receivableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            // No loading happens while the lookup reports InHandleBrowse.
            if (!receivableAccountLookUp1.InHandleBrowse)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountService ass = ClientApplicationManager.Instance.Factory.GetAccountService();

                int receivableAccountOid = receivableAccountLookUp1.IntValue;

                if (receivableAccountOid != lastAccountOid)
                {
                    // Zero means no account is chosen, so the fields and lastAccountOid are left
                    // as they were.
                    if (receivableAccountOid != 0)
                    {
                        lastAccountOid = receivableAccountOid;

                        DataSet dataSet = rs.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
                        ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(dataSet);
                        // This assumes the data set has an Account table with at least one row;
                        // indexing Rows[0] throws otherwise.
                        AccountDR accountDR = new AccountDR(dataSet.Tables["Account"].Rows[0]);

                        taxLookUp1.IntValue = receivableAccountDR.TradeTax;
                        nameEdit_TradeCompanyName.Text = receivableAccountDR.TradeCompanyName;

                        // Returns one row per user linked through UserXAccount. The role join
                        // keeps only 'TDACCTS' in its ON clause, so a user's other role links
                        // still appear, with SecurityRole as ''. Sorting puts active users first,
                        // then 'TDACCTS' rows before '' rows, then orders by code. Password is an
                        // empty placeholder that is filled in below.
                        string sql = @"
SELECT 
U.Code,
U.[Description],
U.[Active],
ISNULL(SR.Code,'') As SecurityRole,
U.[Password] As EncryptedPassword,
'' As [Password]
FROM [User] U 
INNER JOIN UserXAccount ACX ON U.Oid = ACX.[User]
LEFT JOIN userXSecurityRole SRX ON SRX.[User] = U.Oid 
LEFT JOIN SecurityRole SR ON SRX.SecurityRole = SR.Oid AND SR.Code='TDACCTS' 
WHERE ACX.Account = " + receivableAccountDR.Oid + @"
ORDER BY U.Active DESC, SR.Code DESC, U.Code";

                        DataTable dataTable = commonService.GetDataTableFromSql(sql);

                        // decrypt passwords
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // Fills the Password column from each row's EncryptedPassword.
                            string encrypedPassword = HelperObject.ObjectToString(dataRow["EncryptedPassword"]);
                            string decryptedPassword = HelperString.Decrypt(encrypedPassword);
                            dataRow["Password"] = decryptedPassword;
                        }

                        dataGridViewBase1.DataSource = dataTable;
                        dataGridViewBase1.SetDefaultsForADataGridView();
                        // These settings come after the defaults call, so they are the ones left
                        // in effect. The plain Password column stays hidden, and EncryptedPassword
                        // is hidden by the designer.
                        dataGridViewBase1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dataGridViewBase1.ReadOnly = true;
                        dataGridViewBase1.Columns["Password"].Visible = false;

                        // By the sort order, the first row is an active 'TDACCTS' user when one
                        // exists.
                        if (dataTable.Rows.Count > 0)
                        {
                            string Code = HelperObject.ObjectToString(dataTable.Rows[0]["Code"]);
                            string EncrypedPassword = HelperObject.ObjectToString(dataTable.Rows[0]["EncryptedPassword"]);
                            string SecurityRole = HelperObject.ObjectToString(dataTable.Rows[0]["SecurityRole"]);
                            bool Active = HelperObject.ObjectToBool(dataTable.Rows[0]["Active"]);

                            upperCaseEdit_WebUserCode.Text = Code;
                            passwordEdit_WebUserPassword.Text = HelperString.Decrypt(EncrypedPassword);
                            switchEdit_Active.Checked = Active;

                            if (!string.IsNullOrEmpty(SecurityRole) && SecurityRole == "TDACCTS")
                            {
                                switchEdit_AllowAccountAccess.Checked = true;
                            }
                            else
                            {
                                switchEdit_AllowAccountAccess.Checked = false;
                            }

                            switchEdit_Active.Checked = Active;
                        }
                        else
                        {
                            // With no linked users, the fields are cleared so values from the
                            // previous account do not remain.
                            upperCaseEdit_WebUserCode.Text = string.Empty;
                            passwordEdit_WebUserPassword.Text = string.Empty;
                            switchEdit_AllowAccountAccess.Checked = false;
                            switchEdit_Active.Checked = false;
                        }

                        // Tax department number and email contact point come from the account's
                        // main entity, not from the receivable account.
                        DataSet entityDataSet = commonService.GetEntityDataSet(false, accountDR.MainEntity, true, false, false, false, false, false, false, false);
                        EntityDR entityDR = new EntityDR(entityDataSet);

                        upperCaseEdit_TaxDepartmentNo.Text = entityDR.TaxDepartmentNo;
                        contactPointLookUp1.IntValue = entityDR.EmailContactPoint;

                        // The entity group is the manager-wide setting, the same for every
                        // account.
                        ReceivableManagerDR receivableManagerDR = rs.GetReceivableManagerDR();
                        entityGroupLookup1.IntValue = receivableManagerDR.TradeDesktopEntityGroup;
                    }
                }
            }
        }
        #endregion receivableAccountLookUp1_Leave

		#region HandleCancel
	    /// <summary>
	    /// Cancel always returns true; nothing is saved before accept.
	    /// </summary>
	    public override bool HandleCancel()
	    {
	        return true;
	    }
		#endregion HandleCancel
		
		#region HandleAccept
		/// <summary>
		/// Returns true only when the service call completes. Any exception puts its message in the
		/// status strip and returns false.
		/// </summary>
		public override bool HandleAccept()
	    {
            ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
            try
	        {
                int receivableAccountOid = receivableAccountLookUp1.IntValue;
                int tradeTax = taxLookUp1.IntValue;
	            string username = upperCaseEdit_WebUserCode.Text;
	            string password = passwordEdit_WebUserPassword.Text;

                string tradeCompanyName = nameEdit_TradeCompanyName.Text;
	            string taxDepartmentNo = upperCaseEdit_TaxDepartmentNo.Text;

                int tradeEntityGroup = entityGroupLookup1.IntValue;

                bool allowAccountAccess = switchEdit_AllowAccountAccess.Checked;
                bool active = switchEdit_Active.Checked;

	            // The service gets the control values as they stand, with the password encrypted
	            // first. No checks are made here, so an Oid of 0 or empty text is passed through.
	            rs.ReceivableAccountResetWebUserAccess(
                    receivableAccountOid, 
                    username,
                    HelperSecurity.Encrypt(password),
                    allowAccountAccess,
                    active,
                    taxDepartmentNo,
                    tradeTax,
                    tradeEntityGroup,
                    tradeCompanyName);

	            return true;
	        }
	        catch (Exception ex)
	        {
	            StatusStripText = ex.Message;
	        }

	        return false;
	    }
		#endregion HandleAccept

        #region CellClick
	    /// <summary>
	    /// Copies the clicked row into the edit fields, so the next accept targets that user.
	    /// </summary>
	    private void dataGridViewBase1_CellContentClick(object sender, DataGridViewCellEventArgs e)
	    {
	        // A RowIndex of -1 is the column header row, which has no data.
	        if (e.RowIndex == -1)
	        {
	            return;
	        }

            string Code = HelperObject.ObjectToString(dataGridViewBase1.Rows[e.RowIndex].Cells["Code"].Value);
            string EncrypedPassword = HelperObject.ObjectToString(dataGridViewBase1.Rows[e.RowIndex].Cells["EncryptedPassword"].Value);
            string SecurityRole = HelperObject.ObjectToString(dataGridViewBase1.Rows[e.RowIndex].Cells["SecurityRole"].Value);
            bool Active = HelperObject.ObjectToBool(dataGridViewBase1.Rows[e.RowIndex].Cells["Active"].Value);

            upperCaseEdit_WebUserCode.Text = Code;
            passwordEdit_WebUserPassword.Text = HelperString.Decrypt(EncrypedPassword);

            // The switch is on only for the 'TDACCTS' role, the same rule the Leave handler
            // applies to the first row.
            if (!string.IsNullOrEmpty(SecurityRole) && SecurityRole == "TDACCTS")
            {
                switchEdit_AllowAccountAccess.Checked = true;
            }
            else
            {
                switchEdit_AllowAccountAccess.Checked = false;
            }   

            switchEdit_Active.Checked = Active;
	    }
	    #endregion
    }
}
