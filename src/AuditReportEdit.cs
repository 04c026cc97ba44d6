/*
 * Gathers filters for the audit report and opens a preview of it. The constructor passes two
 * security roles from the database manager record to a user role check, then fills the order combo
 * from the report's enum and the table combo from a query of tables with an Audit column.
 * HandleAccept copies every filter onto a new AuditReport, turns the chosen staff member into a
 * user OID, then calls Init and ShowPreview. HandleAccept returns false and HandleCancel returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using Veldazo;
using Veldazo.Report;
#pragma warning disable 1591
namespace Veldazo
{
	/// <summary>
	/// Summary description for AuditReportEdit 
	/// </summary>
	public class AuditReportEdit : BaseReportForm
	{
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label2;
        private BaseCombo cmbReportOrder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private DateEdit dateEdit_EndDate;
        private DateEdit dateEdit_StartDate;
        private System.Windows.Forms.Label label1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label3;
        private BaseCombo baseCombo_TableName;
        private System.Windows.Forms.Label label4;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;

        public AuditReportEdit()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The role check, combo setup and database query run only when DesignMode is false.
			if(!DesignMode)
			{
				DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
				List<int> list = new List<int>();
				list.Add(databaseManagerDR.BackOfficeAdministratorSecurityRole);
				list.Add(databaseManagerDR.DirectorOwnerSecurityRole);
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(list);

				this.cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.AuditReport.enumReportOrder),	Veldazo.Report.AuditReport.enumReportOrder.DateTime);
				
				
				//	Find only objects with an Audit field
				//	Add exceptions
                string sql1 = @"
SELECT 
DISTINCT TABLE_NAME 
FROM INFORMATION_SCHEMA.COLUMNS 
WHERE COLUMN_NAME ='Audit' 
AND TABLE_NAME NOT IN ('Audit','AuditLog','AccountAutoPayment','Collateral','CollateralType', 'LetterMaster','PPSRFinanceStatement','SecurityDocumentType','Staff') 
UNION SELECT '' 
ORDER BY 1";

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable table = commonService.GetDataTableFromSql(sql1);
				// In the query, UNION SELECT '' adds an empty table name, which ORDER BY 1 places
				// ahead of the real names. This gives the user a blank choice. The listed tables
				// are left out even though they have an Audit column.
				baseCombo_TableName.DataSource = table.DefaultView;
				baseCombo_TableName.DisplayMember = "TABLE_NAME";
				baseCombo_TableName.ValueMember   = "TABLE_NAME";
				baseCombo_TableName.BindingContext			= this.BindingContext;
			}
        }
        #region HandleAccept
        public override bool HandleAccept()
        {
			try
			{
				this.Cursor = Cursors.WaitCursor;


				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				AuditReport auditReport = new AuditReport();
				auditReport.TableName = (string)baseCombo_TableName.SelectedValue;
				auditReport.StartDate = this.dateEdit_StartDate.DateTimeValue;
				auditReport.EndDate = this.dateEdit_EndDate.DateTimeValue;
				
				// A staff value of zero or less means no staff filter, so UserOid is not set.
				if(this.staffLookup1.IntValue > 0)
				{
					DataTable dataTable = commonService.GetDataTableFromSql("SELECT OID FROM [User] WHERE Staff = " + this.staffLookup1.IntValue );
					
					// Only the first matching User row is used. If no row matches, UserOid keeps
					// whatever value the report gives it by default.
					if(dataTable != null && dataTable.Rows.Count >= 1 )
					{
						auditReport.UserOid  = (int)(dataTable).Rows[0][0];
					}
				}
				auditReport.LogContains = upperCaseEdit1.Text;
				// The cast assumes the combo holds an enumReportOrder value, which the constructor
				// set up through InitialiseComboUsingEnum.
				auditReport.ReportOrder = (AuditReport.enumReportOrder)cmbReportOrder.SelectedValue;
                auditReport.Init();
                auditReport.ShowPreview();		
			}
			catch(Exception ex)
			{
				// Any failure while building or previewing the report is shown in the status strip
				// rather than thrown. The finally block then restores the cursor.
				this.StatusStripText = ex.Message;
			}
			finally 
			{
				this.Cursor = Cursors.Default;
			}
			
			// False is returned whether the preview opened or an error was caught.
			return false;
        }
    	#endregion
		
		public override bool HandleCancel()
		{
			return true;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dateEdit_EndDate = new Veldazo.DateEdit();
            this.dateEdit_StartDate = new Veldazo.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.baseCombo_TableName = new Veldazo.BaseCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(518, 277);
            this.button_Cancel.TabIndex = 15;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(418, 277);
            this.button_Accept.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, -57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 104;
            this.label2.Text = "Report Order";
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(3, 36);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(121, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(137, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "End Date";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Start Date";
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Location = new System.Drawing.Point(140, 128);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new System.Drawing.Size(130, 20);
            this.dateEdit_EndDate.TabIndex = 7;
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.Location = new System.Drawing.Point(3, 128);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Size = new System.Drawing.Size(121, 20);
            this.dateEdit_StartDate.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Staff";
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.Location = new System.Drawing.Point(3, 206);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(591, 20);
            this.upperCaseEdit1.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(251, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Log Contains (word fragments separated by comma)";
            // 
            // baseCombo_TableName
            // 
            this.baseCombo_TableName.DataSource = null;
            this.baseCombo_TableName.DisplayMember = "";
            this.baseCombo_TableName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_TableName.Location = new System.Drawing.Point(3, 88);
            this.baseCombo_TableName.Name = "baseCombo_TableName";
            this.baseCombo_TableName.ReadOnly = false;
            this.baseCombo_TableName.Size = new System.Drawing.Size(267, 21);
            this.baseCombo_TableName.TabIndex = 3;
            this.baseCombo_TableName.ValueMember = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Table Name";
            // 
            // staffLookup1
            // 
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(3, 167);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(269, 20);
            this.staffLookup1.TabIndex = 9;
            this.staffLookup1.Value = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.SystemColors.Info;
            this.label14.Location = new System.Drawing.Point(323, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(271, 91);
            this.label14.TabIndex = 13;
            this.label14.Text = "\r\nThe Audit Report can be used to list the audit log details\r\nof all tables with" +
    " an Audit button in their Edit.\r\n\r\nPlease select a time period and/or Staff or T" +
    "able Name.\r\n\r\n\r\n";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Report Order";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Info;
            this.label8.Location = new System.Drawing.Point(3, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(591, 26);
            this.label8.TabIndex = 12;
            this.label8.Text = "By including a list the report can show only lines containing one of the word fra" +
    "gments, such as PRICE,GROUP,CONTRACT\r\n\r\n";
            // 
            // AuditReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 324);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.baseCombo_TableName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.dateEdit_StartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReportOrder);
            this.Name = "AuditReportEdit";
            this.Text = "Audit Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit_StartDate, 0);
            this.Controls.SetChildIndex(this.dateEdit_EndDate, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.baseCombo_TableName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
