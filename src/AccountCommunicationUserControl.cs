/*
 * A Windows Forms panel for one account's communication history: a grid of communications, memo
 * creation, preview, print and edit of the selected communication, a summary report, and overdue
 * notes with a next action date. The host calls Initialise first to set the account and bind the
 * overdue fields; the grid is filled on the first time the control becomes visible. CreateMemo
 * saves a new communication through the services and adds the saved row to the grid's existing
 * DataTable without requerying. The edit flow instead reloads the whole grid from its completion
 * callback. Errors in the button handlers go to the status strip of the hosting BaseForm, if there
 * is one.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Veldazo.Report;
using DevExpress.XtraReports;

namespace Veldazo
{
	public class AccountCommunicationUserControl : UserControl
	{
		/// <summary>
		/// Account whose communications are listed and to which new memos are attached; it stays 0
		/// until Initialise runs.
		/// </summary>
		private int AccountOid;
		private bool IsReceivableAccount;
		private bool IsPayableAccount;
		private bool ShowOverdueLetter;

		/// <summary>
		/// Set the first time the control becomes visible, so the grid query runs only once from
		/// VisibleChanged.
		/// </summary>
		private bool loaded=false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button button_UpdateOverdue;
		private GeneralTextEdit generalTextEdit_OverdueNotes;
		private DateEdit dateEdit_OverdueNextDate;
		private LetterMasterLookup letterMasterLookup1;
		private Button button_CreateLetter;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.GroupBox groupBox_OverdueManagement;
		private Button button_CreateMemo;
		private System.Windows.Forms.Label label57;
		private DataGridViewBase dataGridViewBase_Communications;
		private Button button_PrintCommunication;
		private Button button_EditCommuincation;
		private Button button_PrintSummary;
		private Button button_Preview;
		private GeneralTextEdit generalTextEdit_MemoDetails;
		private System.Windows.Forms.GroupBox groupBox_Memo;
		private System.Windows.Forms.DataGridViewTextBoxColumn EnteredDateTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn StaffString;
		private System.Windows.Forms.DataGridViewTextBoxColumn OwnedByStaff;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;

		public AccountCommunicationUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Sets the account and flags, binds the overdue notes and next action date to the
		/// OverdueNotes and OverdueNextActionDate columns of bindingSource, and sets edit rights.
		/// It must run before the control is first shown, because the grid query reads AccountOid.
		/// </summary>
		public void Initialise(BindingSource bindingSource,int accountOid,bool isReceivableAccount,bool isPayableAccount,bool showOverdueLetter) 
		{
			AccountOid = accountOid;
			IsReceivableAccount=isReceivableAccount;
			IsPayableAccount=isPayableAccount;
			ShowOverdueLetter=showOverdueLetter;

			dataGridViewBase_Communications.SetDefaultsForADataGridView();

			// Hiding the group also hides the overdue notes, date and the button that makes a memo
			// from those notes.
			if (!showOverdueLetter) 
			{
				this.groupBox_OverdueManagement.Visible=false;
			}

			this.generalTextEdit_OverdueNotes.DataBindings.Add(new Binding("Text",bindingSource,"OverdueNotes",true));
			this.dateEdit_OverdueNextDate.DataBindings.Add(new Binding("Value",bindingSource,"OverdueNextActionDate",true));

			ReceivableService sc = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR receivableManagerDatarow = sc.GetReceivableManagerDR();

			// The two role checks run in this order. The first makes the overdue fields read-only
			// for users without the role. The second enables editing only when the account is
			// receivable and the role is held. A user with the role on a non-receivable account
			// leaves both checks without any change.
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDatarow.OverdueManagementSecurityRole)) 
			{
				// user doesn't have edit security rights, but can view anyway
				this.generalTextEdit_OverdueNotes.ReadOnly=true;
				this.dateEdit_OverdueNextDate.ReadOnly=true;
			}

			if (IsReceivableAccount && ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDatarow.OverdueManagementSecurityRole)) 
			{	
				this.generalTextEdit_OverdueNotes.ReadOnly=false;
				generalTextEdit_MemoDetails.ReadOnly=false;
				this.dateEdit_OverdueNextDate.ReadOnly=false;
				dataGridViewBase_Communications.Enabled=true;
				button_UpdateOverdue.Enabled=true;
				button_CreateMemo.Enabled=true;
				button_Preview.Enabled=true;
				button_PrintCommunication.Enabled=true;
				button_PrintSummary.Enabled=true;
				button_EditCommuincation.Enabled=true;
			}


		}



		/// <summary>
		/// Loads lazily on the first show and skips design mode so the designer does not call the
		/// services. loaded is set before the load, so if the load throws, later visibility changes
		/// do not retry it.
		/// </summary>
		private void AccountCommunicationUserControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && !this.loaded && !this.DesignMode) 
			{	
				this.loaded=true;
				dataGridViewBase_Communications.SetDefaultsForADataGridView();
				this.loadCommunicationDetails();
			}

		}

		/// <summary>
		/// Replaces the grid's DataSource with a new table of this account's communications, newest
		/// first. Staff is joined twice under two aliases so the entered-by and owned-by names come
		/// back as separate columns. The grid's Entered By and Owned By columns bind to those
		/// columns by name.
		/// </summary>
		private void loadCommunicationDetails() 
		{

			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			string sql = "SELECT Communication.*, ";
			sql += " EnteredByStaff.Description as EnteredByStaffDescription, ";
			sql += " OwnedByStaff.Description as OwnedByStaffDescription ";
			sql += " FROM Communication ";
			sql += " LEFT OUTER JOIN Staff EnteredByStaff on EnteredByStaff.Oid = Communication.EnteredByStaff ";
			sql += " LEFT OUTER JOIN Staff OwnedByStaff on OwnedByStaff.Oid = Communication.OwnedByStaff ";
			sql += " WHERE Communication.OID is not null and Communication.Account=" + this.AccountOid;
			sql += " ORDER BY EnteredDateTime DESC";

			DataSet ds = cs.GetDataSetFromSql(sql);
			
			DataTable dataTableCommunication = ds.Tables[0];
			this.dataGridViewBase_Communications.DataSource = dataTableCommunication;

		}

		/// <summary>
		/// Does nothing when the control is not hosted on a BaseForm.
		/// </summary>
		private string StatusStripText 
		{
			set 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = value;
				}
			}

		}

		private void button_CreateMemo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				CreateMemo(this.generalTextEdit_MemoDetails.Text);
			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Builds, saves and shows one memo communication. A MemoType of 0 is treated as not
		/// configured and stops the save before anything else runs. The details check comes after
		/// the staff, account and entity lookups, but nothing is saved before it.
		/// </summary>
		private void CreateMemo(string details) 
		{
			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

			CommunicationManagerDR communicationManagerDR = cs.GetCommunicationManagerDR() ;

			if (communicationManagerDR.MemoType == 0) 
			{
				throw new Exception("The Communication Manager does not have the memo type set up.  Please Correct");
			
			}


			DataSet dataSetStaffProfile = cs.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false,false,false);			
			StaffDR staffDR = new StaffDR(dataSetStaffProfile);


			// Get Account to get main entity

			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			DataSet dataSetAccount = accountService.GetAccountDataSet(this.AccountOid);
			AccountDR accountDR = new AccountDR(dataSetAccount) ;


			// Get Main Entity 

			DataSet dataSetMainEntity = cs.GetEntityDataSet(false,accountDR.MainEntity,false,false,false,false,false,false,false,false );
			EntityDR entityDRMainEntity = new EntityDR(dataSetMainEntity);

		
			if (details == null || details=="" )
			{
				throw new Exception("Some details must be entered for the memo");
			}


			// The new communication is built from the communication manager settings and the
			// account's main entity dataset, and then its fields are filled for this memo.
			DataSet dataSetNewCommunication = CommunicationDR.ConstructDataSet(communicationManagerDR,dataSetMainEntity,null,null);		
			CommunicationDR newCommunicationDR  = new CommunicationDR(dataSetNewCommunication.Tables["Communication"]);

			newCommunicationDR.EnteredDateTime = DateTime.Now;
			newCommunicationDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
			
			// Default fields that need to be altered in this case
			newCommunicationDR.Description = details;
			newCommunicationDR.Account = AccountOid;
			newCommunicationDR.Active=true;
			
			// don't save to the database do it manually for the record
			newCommunicationDR.Row["EnteredByStaffDescription"] = staffDR.Description;
			newCommunicationDR.BodyNotes = "";

			newCommunicationDR.TransportMethod = enumCommunicationTransportMethod.Print;
			// The dataset returned by the service replaces the local one, and its first
			// Communication row is the one imported below.
			dataSetNewCommunication = cs.SetCommunicationDataSet(dataSetNewCommunication);

			// This needs a grid already loaded with a DataTable. Otherwise the table is null and
			// ImportRow throws, and the click handler catches that error.
			DataTable communicationsDataTable = this.dataGridViewBase_Communications.DataSource as DataTable;
			communicationsDataTable.ImportRow(dataSetNewCommunication.Tables["Communication"].Rows[0]);
			// ImportRow appends the row, so the new memo is the last row. It stays at the bottom,
			// not in newest-first order, until the grid is next reloaded.
			DataRow dr = communicationsDataTable.Rows[communicationsDataTable.Rows.Count-1];
			dataGridViewBase_Communications.SetRowVisibleInDataGridView(dr);


		}

		private void button_CreateLetter_Click(object sender, System.EventArgs e)
		{
			try 
			{
				throw new Exception("The method or operation is not implemented.");
			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Only the first selected row is used. The method throws when nothing is selected, or when
		/// that row's Oid converts to 0.
		/// </summary>
		private int GetSelectedRowOid() 
		{
			ArrayList selectedDataRows = dataGridViewBase_Communications.GetSelectedDataRows();
			if (selectedDataRows.Count==0) 
			{
				throw new Exception("Select ONE or MORE Transactions and then 'Unallocate transaction(s)'");
			}
		
			DataRow dataRow = selectedDataRows[0] as DataRow;
			int oid = HelperObject.ObjectToInt(dataRow["Oid"]);
			if (oid==0)
			{
				throw new Exception("Row identification not found.  Unknown reason");
			}

			return oid;
		}

			private void button_PrintCommunication_Click(object sender, System.EventArgs e)
		{
			try 
			{
				int oid = GetSelectedRowOid();

				

				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				
				cs.PrintCommunication(oid);


			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}

		}

		private void button_EditCommuincation_Click(object sender, System.EventArgs e)
		{
			try 
			{
				int oid = GetSelectedRowOid();

				

				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSetCommunication = cs.GetCommunicationDataSet(false,oid);

				// The editor opens under the MDI parent of the hosting form. Its completion
				// callback reloads the grid so changes show.
				CommunicationBrowse.CallEditBasedOnDataSet(dataSetCommunication,this.ParentForm.MdiParent,new Callback(CommunicationEditCompleteCallback),null);

			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}

		}

		private void CommunicationEditCompleteCallback(object callbackObject) 
		{
			// The edit form can outlive this control, so the callback stops if the control has
			// already been disposed.
			if (this.IsDisposed) return;

			try 
			{
				loadCommunicationDetails();
			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Builds the account transaction summary report for this account and opens a preview. The
		/// wait cursor is restored in finally even when the report fails.
		/// </summary>
		private void button_PrintSummary_Click(object sender, System.EventArgs e)
		{
			
			try 
			{
				this.Cursor = Cursors.WaitCursor;

				AccountTransactionSummaryReport accountTransactionSummaryReport = new AccountTransactionSummaryReport();
			
				accountTransactionSummaryReport.Init(AccountOid,true,false,false,false,true,false,"Pro Forma Statement");

				accountTransactionSummaryReport.ShowPreview();

			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}
			finally 
			{
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Also runs on a grid double-click, so double-clicking a row previews the first selected
		/// communication.
		/// </summary>
		private void button_Preview_Click(object sender, System.EventArgs e)
		{
			try 
			{
				int oid = GetSelectedRowOid();



				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				
				cs.PreviewCommunication(oid);


			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}

		}

		/// <summary>
		/// The memo text is the current overdue notes text. The notes field itself is persisted
		/// only through the binding set up in Initialise.
		/// </summary>
		private void button_UpdateOverdue_Click(object sender, System.EventArgs e)
		{
			try 
			{
				CreateMemo(this.generalTextEdit_OverdueNotes.Text);
			}
			catch (Exception ex) 
			{
				BaseForm bf = this.FindForm() as BaseForm;
				if (bf != null) 
				{
					bf.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Component Designer generated code
		/// <summary>
		/// The grid columns bind by DataPropertyName to the column names from
		/// loadCommunicationDetails, so a renamed alias in that query leaves its column empty. The
		/// letter lookup and the create-letter button start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label52 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.groupBox_OverdueManagement = new System.Windows.Forms.GroupBox();
			this.button_UpdateOverdue = new Button();
			this.generalTextEdit_OverdueNotes = new Veldazo.GeneralTextEdit();
			this.dateEdit_OverdueNextDate = new Veldazo.DateEdit();
			this.button_CreateLetter = new Button();
			this.letterMasterLookup1 = new Veldazo.LetterMasterLookup();
			this.label57 = new System.Windows.Forms.Label();
			this.groupBox_Memo = new System.Windows.Forms.GroupBox();
			this.button_CreateMemo = new Button();
			this.generalTextEdit_MemoDetails = new Veldazo.GeneralTextEdit();
			this.button_Preview = new Button();
			this.button_PrintSummary = new Button();
			this.button_EditCommuincation = new Button();
			this.button_PrintCommunication = new Button();
			this.dataGridViewBase_Communications = new Veldazo.DataGridViewBase();
			this.EnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StaffString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OwnedByStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.groupBox_OverdueManagement.SuspendLayout();
			this.groupBox_Memo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).BeginInit();
			this.SuspendLayout();
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(12, 11);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(364, 20);
			this.label52.TabIndex = 0;
			this.label52.Text = "Overdue Notes";
			this.label52.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(12, 51);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(134, 20);
			this.label49.TabIndex = 2;
			this.label49.Text = "Overdue Next Action Date";
			this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox_OverdueManagement
			// 
			this.groupBox_OverdueManagement.Controls.Add(this.button_UpdateOverdue);
			this.groupBox_OverdueManagement.Controls.Add(this.generalTextEdit_OverdueNotes);
			this.groupBox_OverdueManagement.Controls.Add(this.dateEdit_OverdueNextDate);
			this.groupBox_OverdueManagement.Controls.Add(this.label52);
			this.groupBox_OverdueManagement.Controls.Add(this.label49);
			this.groupBox_OverdueManagement.Controls.Add(this.button_CreateLetter);
			this.groupBox_OverdueManagement.Controls.Add(this.letterMasterLookup1);
			this.groupBox_OverdueManagement.Location = new System.Drawing.Point(3, 3);
			this.groupBox_OverdueManagement.Name = "groupBox_OverdueManagement";
			this.groupBox_OverdueManagement.Size = new System.Drawing.Size(390, 198);
			this.groupBox_OverdueManagement.TabIndex = 0;
			this.groupBox_OverdueManagement.TabStop = false;
			// 
			// button_UpdateOverdue
			// 
			this.button_UpdateOverdue.Location = new System.Drawing.Point(12, 91);
			this.button_UpdateOverdue.Name = "button_UpdateOverdue";
			this.button_UpdateOverdue.Size = new System.Drawing.Size(364, 23);
			this.button_UpdateOverdue.TabIndex = 4;
			this.button_UpdateOverdue.Text = "Create Memo using Overdue Notes";
			this.button_UpdateOverdue.UseVisualStyleBackColor = true;
			this.button_UpdateOverdue.Click += new System.EventHandler(this.button_UpdateOverdue_Click);
			// 
			// generalTextEdit_OverdueNotes
			// 
			this.generalTextEdit_OverdueNotes.Location = new System.Drawing.Point(12, 31);
			this.generalTextEdit_OverdueNotes.MaxLength = 2000;
			this.generalTextEdit_OverdueNotes.Name = "generalTextEdit_OverdueNotes";
			this.generalTextEdit_OverdueNotes.Size = new System.Drawing.Size(364, 20);
			this.generalTextEdit_OverdueNotes.TabIndex = 1;
			// 
			// dateEdit_OverdueNextDate
			// 
			this.dateEdit_OverdueNextDate.Location = new System.Drawing.Point(12, 71);
			this.dateEdit_OverdueNextDate.Name = "dateEdit_OverdueNextDate";
			this.dateEdit_OverdueNextDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_OverdueNextDate.TabIndex = 3;
			// 
			// button_CreateLetter
			// 
			this.button_CreateLetter.Location = new System.Drawing.Point(12, 150);
			this.button_CreateLetter.Name = "button_CreateLetter";
			this.button_CreateLetter.Size = new System.Drawing.Size(364, 23);
			this.button_CreateLetter.TabIndex = 6;
			this.button_CreateLetter.Text = "Create Letter (invisible not working)";
			this.button_CreateLetter.UseVisualStyleBackColor = true;
			this.button_CreateLetter.Visible = false;
			this.button_CreateLetter.Click += new System.EventHandler(this.button_CreateLetter_Click);
			// 
			// letterMasterLookup1
			// 
			this.letterMasterLookup1.IntValue = 0;
			this.letterMasterLookup1.Location = new System.Drawing.Point(12, 130);
			this.letterMasterLookup1.Name = "letterMasterLookup1";
			this.letterMasterLookup1.ReadOnly = false;
			this.letterMasterLookup1.Size = new System.Drawing.Size(364, 20);
			this.letterMasterLookup1.TabIndex = 5;
			this.letterMasterLookup1.Value = 0;
			this.letterMasterLookup1.Visible = false;
			// 
			// label57
			// 
			this.label57.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label57.Location = new System.Drawing.Point(12, 16);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(364, 20);
			this.label57.TabIndex = 0;
			this.label57.Text = "Enter new memo details";
			this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox_Memo
			// 
			this.groupBox_Memo.Controls.Add(this.label57);
			this.groupBox_Memo.Controls.Add(this.button_CreateMemo);
			this.groupBox_Memo.Controls.Add(this.generalTextEdit_MemoDetails);
			this.groupBox_Memo.Location = new System.Drawing.Point(399, 3);
			this.groupBox_Memo.Name = "groupBox_Memo";
			this.groupBox_Memo.Size = new System.Drawing.Size(390, 91);
			this.groupBox_Memo.TabIndex = 2;
			this.groupBox_Memo.TabStop = false;
			// 
			// button_CreateMemo
			// 
			this.button_CreateMemo.Location = new System.Drawing.Point(12, 56);
			this.button_CreateMemo.Name = "button_CreateMemo";
			this.button_CreateMemo.Size = new System.Drawing.Size(364, 23);
			this.button_CreateMemo.TabIndex = 2;
			this.button_CreateMemo.Text = "Create New Memo";
			this.button_CreateMemo.UseVisualStyleBackColor = true;
			this.button_CreateMemo.Click += new System.EventHandler(this.button_CreateMemo_Click);
			// 
			// generalTextEdit_MemoDetails
			// 
			this.generalTextEdit_MemoDetails.Location = new System.Drawing.Point(12, 36);
			this.generalTextEdit_MemoDetails.Name = "generalTextEdit_MemoDetails";
			this.generalTextEdit_MemoDetails.Size = new System.Drawing.Size(364, 20);
			this.generalTextEdit_MemoDetails.TabIndex = 1;
			// 
			// button_Preview
			// 
			this.button_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Preview.Location = new System.Drawing.Point(429, 524);
			this.button_Preview.Name = "button_Preview";
			this.button_Preview.Size = new System.Drawing.Size(86, 23);
			this.button_Preview.TabIndex = 36;
			this.button_Preview.Text = "Preview Comm";
			this.button_Preview.UseVisualStyleBackColor = true;
			this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
			// 
			// button_PrintSummary
			// 
			this.button_PrintSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_PrintSummary.Location = new System.Drawing.Point(693, 524);
			this.button_PrintSummary.Name = "button_PrintSummary";
			this.button_PrintSummary.Size = new System.Drawing.Size(86, 23);
			this.button_PrintSummary.TabIndex = 35;
			this.button_PrintSummary.Text = "Print Summary";
			this.button_PrintSummary.UseVisualStyleBackColor = true;
			this.button_PrintSummary.Click += new System.EventHandler(this.button_PrintSummary_Click);
			// 
			// button_EditCommuincation
			// 
			this.button_EditCommuincation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_EditCommuincation.Location = new System.Drawing.Point(601, 524);
			this.button_EditCommuincation.Name = "button_EditCommuincation";
			this.button_EditCommuincation.Size = new System.Drawing.Size(86, 23);
			this.button_EditCommuincation.TabIndex = 34;
			this.button_EditCommuincation.Text = "Edit Comm";
			this.button_EditCommuincation.UseVisualStyleBackColor = true;
			this.button_EditCommuincation.Click += new System.EventHandler(this.button_EditCommuincation_Click);
			// 
			// button_PrintCommunication
			// 
			this.button_PrintCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_PrintCommunication.Location = new System.Drawing.Point(515, 524);
			this.button_PrintCommunication.Name = "button_PrintCommunication";
			this.button_PrintCommunication.Size = new System.Drawing.Size(86, 23);
			this.button_PrintCommunication.TabIndex = 33;
			this.button_PrintCommunication.Text = "Print Comm";
			this.button_PrintCommunication.UseVisualStyleBackColor = true;
			this.button_PrintCommunication.Click += new System.EventHandler(this.button_PrintCommunication_Click);
			// 
			// dataGridViewBase_Communications
			// 
			this.dataGridViewBase_Communications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_Communications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_Communications.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EnteredDateTime,
            this.Description,
            this.StaffString,
            this.OwnedByStaff,
            this.Active});
			this.dataGridViewBase_Communications.Location = new System.Drawing.Point(3, 207);
			this.dataGridViewBase_Communications.Name = "dataGridViewBase_Communications";
			this.dataGridViewBase_Communications.Size = new System.Drawing.Size(783, 314);
			this.dataGridViewBase_Communications.TabIndex = 3;
			this.dataGridViewBase_Communications.DoubleClick += new System.EventHandler(this.button_Preview_Click);
			// 
			// EnteredDateTime
			// 
			this.EnteredDateTime.DataPropertyName = "EnteredDateTime";
			dataGridViewCellStyle1.Format = " dd-MMM-yy hh:mm tt";
			dataGridViewCellStyle1.NullValue = null;
			this.EnteredDateTime.DefaultCellStyle = dataGridViewCellStyle1;
			this.EnteredDateTime.HeaderText = "Entered";
			this.EnteredDateTime.Name = "EnteredDateTime";
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Description.DefaultCellStyle = dataGridViewCellStyle2;
			this.Description.FillWeight = 400F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// StaffString
			// 
			this.StaffString.DataPropertyName = "EnteredByStaffDescription";
			this.StaffString.HeaderText = "Entered By";
			this.StaffString.Name = "StaffString";
			// 
			// OwnedByStaff
			// 
			this.OwnedByStaff.DataPropertyName = "OwnedByStaffDescription";
			this.OwnedByStaff.HeaderText = "Owned By";
			this.OwnedByStaff.Name = "OwnedByStaff";
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.FillWeight = 50F;
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// AccountCommunicationUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox_Memo);
			this.Controls.Add(this.button_Preview);
			this.Controls.Add(this.button_PrintSummary);
			this.Controls.Add(this.button_EditCommuincation);
			this.Controls.Add(this.button_PrintCommunication);
			this.Controls.Add(this.dataGridViewBase_Communications);
			this.Controls.Add(this.groupBox_OverdueManagement);
			this.Name = "AccountCommunicationUserControl";
			this.Size = new System.Drawing.Size(790, 550);
			this.VisibleChanged += new System.EventHandler(this.AccountCommunicationUserControl_VisibleChanged);
			this.groupBox_OverdueManagement.ResumeLayout(false);
			this.groupBox_OverdueManagement.PerformLayout();
			this.groupBox_Memo.ResumeLayout(false);
			this.groupBox_Memo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
