/*
 * A Windows Forms editor for one staff record. The caller fills the public DataSet with the tables
 * Staff, ContactPoint, StaffInputBranch and StaffReportingBranch, and optionally SecurityCrud,
 * before showing the form. Show applies the SecurityCrud permissions. Load then binds the tables
 * to the edit controls and grids and fills a computed Address column on the contact points.
 * Contact points are edited in separate ContactPointEdit forms that report back through callbacks,
 * and each "Set" button copies the highlighted contact point's Oid into a bound lookup. Accept
 * sends the whole DataSet to CommonService.SetStaffDataSet, and Cancel offers to save first when
 * there are unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
	public class StaffEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the StaffDR type only at design time. Load rebinds it to the Staff table, and
		/// every field control on the left binds through it, so the current record is the Staff
		/// table's current row.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource_Staff;
		private SwitchEdit switchEdit_Active;
		private NameEdit nameEdit1;
		private UpperCaseEdit upperCaseEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private BranchLookUp branchLookUp1;
		private MemoEdit memoEdit1;
		private MemoEdit memoEdit2;
		private DateEdit dateEdit_CommencementDate;
		private DateEdit dateEdit2;
		private DataGridViewBase dataGridViewBase1;
		/// <summary>
		/// Read-only in the designer; its value changes only through the matching Set button, which
		/// writes the chosen contact point's Oid into the bound Staff column.
		/// </summary>
		private ContactPointLookUp contactPointLookUp_Actual;
		private System.Windows.Forms.Label label11;
		private Button button_Actual;
		private Button button_Postal;
		private System.Windows.Forms.Label label10;
		private ContactPointLookUp contactPointLookUp_Postal;
		private Button button_Home;
		private System.Windows.Forms.Label label12;
		private Button button_Fax;
		private System.Windows.Forms.Label label13;
		private ContactPointLookUp contactPointLookUp_Fax;
		private Button button_Mobile;
		private System.Windows.Forms.Label label14;
		private ContactPointLookUp contactPointLookUp_Mobile;
		private Button button_Work;
		private System.Windows.Forms.Label label15;
		private ContactPointLookUp contactPointLookUp_Work;
		private Button button_Email;
		private System.Windows.Forms.Label label16;
		private ContactPointLookUp contactPointLookUp_Email;
		private Button button_Preferred;
		private System.Windows.Forms.Label label17;
		private ContactPointLookUp contactPointLookUp_Preferred;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryAddress;
		private NameEdit nameEdit4;
		private NameEdit nameEdit3;
		private NameEdit nameEdit2;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label9;
		private DateEdit dateEdit3;
		private System.Windows.Forms.Label label3;
		private UpperCaseEdit upperCaseEdit2;
		private Button button_Audit;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label20;
		private Button button_RemoveInputBranch;
		private Button button_AddInputBranch;
		private BranchLookUp branchLookUp_StaffInputBranch;
		private DataGridViewBase dataGridViewBase_StaffInputBranch;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label18;
		private Button button_RemoveReportingBranch;
		private Button button_AddReportingBranch;
		private BranchLookUp branchLookUp_StaffReportingBranch;
		private DataGridViewBase dataGridViewBase_StaffReportingBranch;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Label label19;
		private StaffTeamLookup staffTeamLookup1;
		private ContactPointLookUp contactPointLookUp_Home;
		private DateEdit dateEdit_TerminationDate;
		private System.Windows.Forms.Label label21;
		private Button button_EditBudgets;
		/// <summary>
		/// Must be assigned before Show and Load, which read it directly. SetHighlighted replaces
		/// it with a freshly loaded DataSet after saving.
		/// </summary>
		public DataSet DataSet;

		/// <summary>
		/// Disposes the designer's component container, which owns bindingSource_Staff, then lets
		/// the base form dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Only builds the controls; no data is bound until Load runs against the DataSet field.
		/// </summary>
		public StaffEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Each edit control binds one property to a Staff column through bindingSource_Staff. The
		/// contact point lookups are read-only, and the grid column DeliveryAddress reads the
		/// computed "Address" column that Load adds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffEdit));
			this.bindingSource_Staff = new System.Windows.Forms.BindingSource(this.components);
			this.switchEdit_Active = new SwitchEdit();
			this.nameEdit1 = new NameEdit();
			this.upperCaseEdit1 = new UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new BranchLookUp();
			this.memoEdit1 = new MemoEdit();
			this.memoEdit2 = new MemoEdit();
			this.dateEdit_CommencementDate = new DateEdit();
			this.dateEdit2 = new DateEdit();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contactPointLookUp_Actual = new ContactPointLookUp();
			this.label11 = new System.Windows.Forms.Label();
			this.button_Actual = new Button();
			this.button_Postal = new Button();
			this.label10 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Postal = new ContactPointLookUp();
			this.button_Home = new Button();
			this.label12 = new System.Windows.Forms.Label();
			this.button_Fax = new Button();
			this.label13 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Fax = new ContactPointLookUp();
			this.button_Mobile = new Button();
			this.label14 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Mobile = new ContactPointLookUp();
			this.button_Work = new Button();
			this.label15 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Work = new ContactPointLookUp();
			this.button_Email = new Button();
			this.label16 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Email = new ContactPointLookUp();
			this.button_Preferred = new Button();
			this.label17 = new System.Windows.Forms.Label();
			this.contactPointLookUp_Preferred = new ContactPointLookUp();
			this.nameEdit4 = new NameEdit();
			this.nameEdit3 = new NameEdit();
			this.nameEdit2 = new NameEdit();
			this.label48 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.dateEdit3 = new DateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.upperCaseEdit2 = new UpperCaseEdit();
			this.button_Audit = new Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label20 = new System.Windows.Forms.Label();
			this.button_RemoveInputBranch = new Button();
			this.button_AddInputBranch = new Button();
			this.branchLookUp_StaffInputBranch = new BranchLookUp();
			this.dataGridViewBase_StaffInputBranch = new DataGridViewBase();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label18 = new System.Windows.Forms.Label();
			this.button_RemoveReportingBranch = new Button();
			this.button_AddReportingBranch = new Button();
			this.branchLookUp_StaffReportingBranch = new BranchLookUp();
			this.dataGridViewBase_StaffReportingBranch = new DataGridViewBase();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label19 = new System.Windows.Forms.Label();
			this.staffTeamLookup1 = new StaffTeamLookup();
			this.contactPointLookUp_Home = new ContactPointLookUp();
			this.dateEdit_TerminationDate = new DateEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.button_EditBudgets = new Button();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Staff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffInputBranch)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffReportingBranch)).BeginInit();
			this.SuspendLayout();
			//
			// button_Cancel
			//
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(688, 546);
			//
			// button_Accept
			//
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(584, 546);
			//
			// bindingSource_Staff
			//
			this.bindingSource_Staff.DataSource = typeof(StaffDR);
			//
			// switchEdit_Active
			//
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Staff, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(175, 21);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(111, 20);
			this.switchEdit_Active.TabIndex = 2;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			//
			// nameEdit1
			//
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Description", true));
			this.nameEdit1.Location = new System.Drawing.Point(14, 64);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(272, 20);
			this.nameEdit1.TabIndex = 4;
			//
			// upperCaseEdit1
			//
			this.upperCaseEdit1.BackColor = System.Drawing.Color.White;
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Code", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(14, 24);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit1.TabIndex = 1;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(14, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(272, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Staff Name / Desription for internal reports and display";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(14, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(14, 404);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(154, 20);
			this.label4.TabIndex = 19;
			this.label4.Text = "Email Signature";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(14, 324);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(154, 20);
			this.label5.TabIndex = 17;
			this.label5.Text = "Notes";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label6
			//
			this.label6.Location = new System.Drawing.Point(14, 244);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(272, 20);
			this.label6.TabIndex = 13;
			this.label6.Text = "Branch";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label7
			//
			this.label7.Location = new System.Drawing.Point(175, 484);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(111, 20);
			this.label7.TabIndex = 25;
			this.label7.Text = "Commencement Date";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label8
			//
			this.label8.Location = new System.Drawing.Point(14, 527);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(111, 20);
			this.label8.TabIndex = 23;
			this.label8.Text = "Retirement Date";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// branchLookUp1
			//
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "Branch", true));
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(14, 264);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(272, 20);
			this.branchLookUp1.TabIndex = 14;
			this.branchLookUp1.Value = 0;
			//
			// memoEdit1
			//
			this.memoEdit1.AcceptsReturn = true;
			this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Notes", true));
			this.memoEdit1.Location = new System.Drawing.Point(14, 344);
			this.memoEdit1.Multiline = true;
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Size = new System.Drawing.Size(272, 60);
			this.memoEdit1.TabIndex = 18;
			//
			// memoEdit2
			//
			this.memoEdit2.AcceptsReturn = true;
			this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "EmailSignature", true));
			this.memoEdit2.Location = new System.Drawing.Point(14, 424);
			this.memoEdit2.Multiline = true;
			this.memoEdit2.Name = "memoEdit2";
			this.memoEdit2.Size = new System.Drawing.Size(272, 60);
			this.memoEdit2.TabIndex = 20;
			//
			// dateEdit_CommencementDate
			//
			this.dateEdit_CommencementDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "CommencementDate", true));
			this.dateEdit_CommencementDate.Location = new System.Drawing.Point(175, 504);
			this.dateEdit_CommencementDate.Name = "dateEdit_CommencementDate";
			this.dateEdit_CommencementDate.Size = new System.Drawing.Size(111, 20);
			this.dateEdit_CommencementDate.TabIndex = 26;
			//
			// dateEdit2
			//
			this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "RetirementDate", true));
			this.dateEdit2.Location = new System.Drawing.Point(14, 547);
			this.dateEdit2.Name = "dateEdit2";
			this.dateEdit2.Size = new System.Drawing.Size(111, 20);
			this.dateEdit2.TabIndex = 24;
			//
			// dataGridViewBase1
			//
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Description,
				this.DeliveryAddress});
			this.dataGridViewBase1.Location = new System.Drawing.Point(306, 12);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(272, 140);
			this.dataGridViewBase1.TabIndex = 29;
			//
			// Description
			//
			this.Description.DataPropertyName = "Description";
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			//
			// DeliveryAddress
			//
			this.DeliveryAddress.DataPropertyName = "Address";
			this.DeliveryAddress.HeaderText = "Address";
			this.DeliveryAddress.Name = "DeliveryAddress";
			//
			// contactPointLookUp_Actual
			//
			this.contactPointLookUp_Actual.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "ActualAddressContactPoint", true));
			this.contactPointLookUp_Actual.IntValue = 0;
			this.contactPointLookUp_Actual.Location = new System.Drawing.Point(597, 37);
			this.contactPointLookUp_Actual.Name = "contactPointLookUp_Actual";
			this.contactPointLookUp_Actual.ReadOnly = true;
			this.contactPointLookUp_Actual.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Actual.TabIndex = 32;
			this.contactPointLookUp_Actual.Value = 0;
			//
			// label11
			//
			this.label11.Location = new System.Drawing.Point(597, 12);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(119, 25);
			this.label11.TabIndex = 31;
			this.label11.Text = "Actual Address";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_Actual
			//
			this.button_Actual.Location = new System.Drawing.Point(721, 37);
			this.button_Actual.Name = "button_Actual";
			this.button_Actual.Size = new System.Drawing.Size(49, 20);
			this.button_Actual.TabIndex = 33;
			this.button_Actual.Text = "Set";
			this.button_Actual.UseVisualStyleBackColor = true;
			this.button_Actual.Click += new System.EventHandler(this.button_Actual_Click);
			//
			// button_Postal
			//
			this.button_Postal.Location = new System.Drawing.Point(721, 81);
			this.button_Postal.Name = "button_Postal";
			this.button_Postal.Size = new System.Drawing.Size(45, 20);
			this.button_Postal.TabIndex = 36;
			this.button_Postal.Text = "Set";
			this.button_Postal.UseVisualStyleBackColor = true;
			this.button_Postal.Click += new System.EventHandler(this.button_Postal_Click);
			//
			// label10
			//
			this.label10.Location = new System.Drawing.Point(597, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(119, 25);
			this.label10.TabIndex = 34;
			this.label10.Text = "Postal Address";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Postal
			//
			this.contactPointLookUp_Postal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PostalAddressContactPoint", true));
			this.contactPointLookUp_Postal.IntValue = 0;
			this.contactPointLookUp_Postal.Location = new System.Drawing.Point(597, 82);
			this.contactPointLookUp_Postal.Name = "contactPointLookUp_Postal";
			this.contactPointLookUp_Postal.ReadOnly = true;
			this.contactPointLookUp_Postal.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Postal.TabIndex = 35;
			this.contactPointLookUp_Postal.Value = 0;
			//
			// button_Home
			//
			this.button_Home.Location = new System.Drawing.Point(721, 126);
			this.button_Home.Name = "button_Home";
			this.button_Home.Size = new System.Drawing.Size(45, 20);
			this.button_Home.TabIndex = 39;
			this.button_Home.Text = "Set";
			this.button_Home.UseVisualStyleBackColor = true;
			this.button_Home.Click += new System.EventHandler(this.button_Home_Click);
			//
			// label12
			//
			this.label12.Location = new System.Drawing.Point(597, 102);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(119, 25);
			this.label12.TabIndex = 37;
			this.label12.Text = "Home Phone";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_Fax
			//
			this.button_Fax.Location = new System.Drawing.Point(721, 261);
			this.button_Fax.Name = "button_Fax";
			this.button_Fax.Size = new System.Drawing.Size(45, 20);
			this.button_Fax.TabIndex = 48;
			this.button_Fax.Text = "Set";
			this.button_Fax.UseVisualStyleBackColor = true;
			this.button_Fax.Click += new System.EventHandler(this.button_Fax_Click);
			//
			// label13
			//
			this.label13.Location = new System.Drawing.Point(597, 237);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(119, 25);
			this.label13.TabIndex = 46;
			this.label13.Text = "Fax";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Fax
			//
			this.contactPointLookUp_Fax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "FaxContactPoint", true));
			this.contactPointLookUp_Fax.IntValue = 0;
			this.contactPointLookUp_Fax.Location = new System.Drawing.Point(597, 262);
			this.contactPointLookUp_Fax.Name = "contactPointLookUp_Fax";
			this.contactPointLookUp_Fax.ReadOnly = true;
			this.contactPointLookUp_Fax.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Fax.TabIndex = 47;
			this.contactPointLookUp_Fax.Value = 0;
			//
			// button_Mobile
			//
			this.button_Mobile.Location = new System.Drawing.Point(721, 217);
			this.button_Mobile.Name = "button_Mobile";
			this.button_Mobile.Size = new System.Drawing.Size(45, 20);
			this.button_Mobile.TabIndex = 45;
			this.button_Mobile.Text = "Set";
			this.button_Mobile.UseVisualStyleBackColor = true;
			this.button_Mobile.Click += new System.EventHandler(this.button_Mobile_Click);
			//
			// label14
			//
			this.label14.Location = new System.Drawing.Point(597, 192);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(119, 25);
			this.label14.TabIndex = 43;
			this.label14.Text = "Mobile Phone";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Mobile
			//
			this.contactPointLookUp_Mobile.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "MobilePhoneContactPoint", true));
			this.contactPointLookUp_Mobile.IntValue = 0;
			this.contactPointLookUp_Mobile.Location = new System.Drawing.Point(597, 217);
			this.contactPointLookUp_Mobile.Name = "contactPointLookUp_Mobile";
			this.contactPointLookUp_Mobile.ReadOnly = true;
			this.contactPointLookUp_Mobile.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Mobile.TabIndex = 44;
			this.contactPointLookUp_Mobile.Value = 0;
			//
			// button_Work
			//
			this.button_Work.Location = new System.Drawing.Point(721, 171);
			this.button_Work.Name = "button_Work";
			this.button_Work.Size = new System.Drawing.Size(45, 20);
			this.button_Work.TabIndex = 42;
			this.button_Work.Text = "Set";
			this.button_Work.UseVisualStyleBackColor = true;
			this.button_Work.Click += new System.EventHandler(this.button_Work_Click);
			//
			// label15
			//
			this.label15.Location = new System.Drawing.Point(597, 147);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(119, 25);
			this.label15.TabIndex = 40;
			this.label15.Text = "Work Phone";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Work
			//
			this.contactPointLookUp_Work.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "WorkPhoneContactPoint", true));
			this.contactPointLookUp_Work.IntValue = 0;
			this.contactPointLookUp_Work.Location = new System.Drawing.Point(597, 172);
			this.contactPointLookUp_Work.Name = "contactPointLookUp_Work";
			this.contactPointLookUp_Work.ReadOnly = true;
			this.contactPointLookUp_Work.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Work.TabIndex = 41;
			this.contactPointLookUp_Work.Value = 0;
			//
			// button_Email
			//
			this.button_Email.Location = new System.Drawing.Point(721, 306);
			this.button_Email.Name = "button_Email";
			this.button_Email.Size = new System.Drawing.Size(45, 20);
			this.button_Email.TabIndex = 51;
			this.button_Email.Text = "Set";
			this.button_Email.UseVisualStyleBackColor = true;
			this.button_Email.Click += new System.EventHandler(this.button_Email_Click);
			//
			// label16
			//
			this.label16.Location = new System.Drawing.Point(597, 282);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(119, 25);
			this.label16.TabIndex = 49;
			this.label16.Text = "Email";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Email
			//
			this.contactPointLookUp_Email.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "EmailContactPoint", true));
			this.contactPointLookUp_Email.IntValue = 0;
			this.contactPointLookUp_Email.Location = new System.Drawing.Point(597, 307);
			this.contactPointLookUp_Email.Name = "contactPointLookUp_Email";
			this.contactPointLookUp_Email.ReadOnly = true;
			this.contactPointLookUp_Email.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Email.TabIndex = 50;
			this.contactPointLookUp_Email.Value = 0;
			//
			// button_Preferred
			//
			this.button_Preferred.Location = new System.Drawing.Point(721, 352);
			this.button_Preferred.Name = "button_Preferred";
			this.button_Preferred.Size = new System.Drawing.Size(45, 20);
			this.button_Preferred.TabIndex = 54;
			this.button_Preferred.Text = "Set";
			this.button_Preferred.UseVisualStyleBackColor = true;
			this.button_Preferred.Click += new System.EventHandler(this.button_Preferred_Click);
			//
			// label17
			//
			this.label17.Location = new System.Drawing.Point(597, 327);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(119, 25);
			this.label17.TabIndex = 52;
			this.label17.Text = "Preferred";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// contactPointLookUp_Preferred
			//
			this.contactPointLookUp_Preferred.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PreferredTransportContactPoint", true));
			this.contactPointLookUp_Preferred.IntValue = 0;
			this.contactPointLookUp_Preferred.Location = new System.Drawing.Point(597, 352);
			this.contactPointLookUp_Preferred.Name = "contactPointLookUp_Preferred";
			this.contactPointLookUp_Preferred.ReadOnly = true;
			this.contactPointLookUp_Preferred.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Preferred.TabIndex = 53;
			this.contactPointLookUp_Preferred.Value = 0;
			//
			// nameEdit4
			//
			this.nameEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "MiddleNames", true));
			this.nameEdit4.Location = new System.Drawing.Point(14, 184);
			this.nameEdit4.Name = "nameEdit4";
			this.nameEdit4.Size = new System.Drawing.Size(272, 20);
			this.nameEdit4.TabIndex = 10;
			//
			// nameEdit3
			//
			this.nameEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "GivenName", true));
			this.nameEdit3.Location = new System.Drawing.Point(14, 144);
			this.nameEdit3.Name = "nameEdit3";
			this.nameEdit3.Size = new System.Drawing.Size(272, 20);
			this.nameEdit3.TabIndex = 8;
			//
			// nameEdit2
			//
			this.nameEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "FamilyName", true));
			this.nameEdit2.Location = new System.Drawing.Point(14, 104);
			this.nameEdit2.Name = "nameEdit2";
			this.nameEdit2.Size = new System.Drawing.Size(272, 20);
			this.nameEdit2.TabIndex = 6;
			//
			// label48
			//
			this.label48.Location = new System.Drawing.Point(14, 164);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(272, 20);
			this.label48.TabIndex = 9;
			this.label48.Text = "Middle Names";
			this.label48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label47
			//
			this.label47.Location = new System.Drawing.Point(14, 124);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(272, 20);
			this.label47.TabIndex = 7;
			this.label47.Text = "Given Name (For official Documents)";
			this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label33
			//
			this.label33.Location = new System.Drawing.Point(14, 84);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(272, 20);
			this.label33.TabIndex = 5;
			this.label33.Text = "Family Name (For official documents)";
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label9
			//
			this.label9.Location = new System.Drawing.Point(14, 484);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(111, 20);
			this.label9.TabIndex = 21;
			this.label9.Text = "Birthdate";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// dateEdit3
			//
			this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "BirthDate", true));
			this.dateEdit3.Location = new System.Drawing.Point(14, 504);
			this.dateEdit3.Name = "dateEdit3";
			this.dateEdit3.Size = new System.Drawing.Size(111, 20);
			this.dateEdit3.TabIndex = 22;
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(14, 204);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(103, 20);
			this.label3.TabIndex = 11;
			this.label3.Text = "Tax Department No";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// upperCaseEdit2
			//
			this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "TaxDepartmentNo", true));
			this.upperCaseEdit2.Location = new System.Drawing.Point(14, 224);
			this.upperCaseEdit2.Name = "upperCaseEdit2";
			this.upperCaseEdit2.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit2.TabIndex = 12;
			//
			// button_Audit
			//
			this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Audit.Location = new System.Drawing.Point(478, 546);
			this.button_Audit.Name = "button_Audit";
			this.button_Audit.Size = new System.Drawing.Size(100, 22);
			this.button_Audit.TabIndex = 99;
			this.button_Audit.TabStop = false;
			this.button_Audit.Text = "Audit";
			this.button_Audit.UseVisualStyleBackColor = true;
			this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
			//
			// groupBox1
			//
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.tabControl1);
			this.groupBox1.Location = new System.Drawing.Point(306, 158);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 377);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input/Reporting Permitted for These Branches";
			//
			// tabControl1
			//
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(6, 19);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(260, 352);
			this.tabControl1.TabIndex = 107;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			//
			// tabPage1
			//
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.button_RemoveInputBranch);
			this.tabPage1.Controls.Add(this.button_AddInputBranch);
			this.tabPage1.Controls.Add(this.branchLookUp_StaffInputBranch);
			this.tabPage1.Controls.Add(this.dataGridViewBase_StaffInputBranch);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(252, 326);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Input";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// label20
			//
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label20.Location = new System.Drawing.Point(-4, 228);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(260, 20);
			this.label20.TabIndex = 113;
			this.label20.Text = "Input Branch to add";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_RemoveInputBranch
			//
			this.button_RemoveInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_RemoveInputBranch.Location = new System.Drawing.Point(0, 297);
			this.button_RemoveInputBranch.Name = "button_RemoveInputBranch";
			this.button_RemoveInputBranch.Size = new System.Drawing.Size(252, 23);
			this.button_RemoveInputBranch.TabIndex = 112;
			this.button_RemoveInputBranch.Text = "Remove Highlighted Input Branch";
			this.button_RemoveInputBranch.UseVisualStyleBackColor = true;
			this.button_RemoveInputBranch.Click += new System.EventHandler(this.button_Delete_StaffInputBranch_Click);
			//
			// button_AddInputBranch
			//
			this.button_AddInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_AddInputBranch.Location = new System.Drawing.Point(0, 270);
			this.button_AddInputBranch.Name = "button_AddInputBranch";
			this.button_AddInputBranch.Size = new System.Drawing.Size(252, 23);
			this.button_AddInputBranch.TabIndex = 111;
			this.button_AddInputBranch.Text = "Add Branch to Input Branch List";
			this.button_AddInputBranch.UseVisualStyleBackColor = true;
			this.button_AddInputBranch.Click += new System.EventHandler(this.button_Add_StaffInputBranch_Click);
			//
			// branchLookUp_StaffInputBranch
			//
			this.branchLookUp_StaffInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.branchLookUp_StaffInputBranch.IntValue = 0;
			this.branchLookUp_StaffInputBranch.Location = new System.Drawing.Point(0, 248);
			this.branchLookUp_StaffInputBranch.Name = "branchLookUp_StaffInputBranch";
			this.branchLookUp_StaffInputBranch.ReadOnly = false;
			this.branchLookUp_StaffInputBranch.Size = new System.Drawing.Size(252, 20);
			this.branchLookUp_StaffInputBranch.TabIndex = 110;
			this.branchLookUp_StaffInputBranch.Value = 0;
			//
			// dataGridViewBase_StaffInputBranch
			//
			this.dataGridViewBase_StaffInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.dataGridViewBase_StaffInputBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_StaffInputBranch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2});
			this.dataGridViewBase_StaffInputBranch.Location = new System.Drawing.Point(-4, 9);
			this.dataGridViewBase_StaffInputBranch.Name = "dataGridViewBase_StaffInputBranch";
			this.dataGridViewBase_StaffInputBranch.Size = new System.Drawing.Size(260, 216);
			this.dataGridViewBase_StaffInputBranch.TabIndex = 109;
			//
			// Column1
			//
			this.Column1.DataPropertyName = "BranchCode";
			this.Column1.HeaderText = "Code";
			this.Column1.Name = "Column1";
			//
			// Column2
			//
			this.Column2.DataPropertyName = "BranchDescription";
			this.Column2.FillWeight = 300F;
			this.Column2.HeaderText = "Description";
			this.Column2.Name = "Column2";
			//
			// tabPage2
			//
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.button_RemoveReportingBranch);
			this.tabPage2.Controls.Add(this.button_AddReportingBranch);
			this.tabPage2.Controls.Add(this.branchLookUp_StaffReportingBranch);
			this.tabPage2.Controls.Add(this.dataGridViewBase_StaffReportingBranch);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(252, 326);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Reporting";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// label18
			//
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label18.Location = new System.Drawing.Point(-4, 228);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(253, 20);
			this.label18.TabIndex = 118;
			this.label18.Text = "Reporting Branch to add";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_RemoveReportingBranch
			//
			this.button_RemoveReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_RemoveReportingBranch.Location = new System.Drawing.Point(0, 297);
			this.button_RemoveReportingBranch.Name = "button_RemoveReportingBranch";
			this.button_RemoveReportingBranch.Size = new System.Drawing.Size(246, 23);
			this.button_RemoveReportingBranch.TabIndex = 117;
			this.button_RemoveReportingBranch.Text = "Remove Highlighted Reporting Branch";
			this.button_RemoveReportingBranch.UseVisualStyleBackColor = true;
			this.button_RemoveReportingBranch.Click += new System.EventHandler(this.button_Delete_StaffReportingBranch_Click);
			//
			// button_AddReportingBranch
			//
			this.button_AddReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_AddReportingBranch.Location = new System.Drawing.Point(0, 270);
			this.button_AddReportingBranch.Name = "button_AddReportingBranch";
			this.button_AddReportingBranch.Size = new System.Drawing.Size(246, 23);
			this.button_AddReportingBranch.TabIndex = 116;
			this.button_AddReportingBranch.Text = "Add Branch to Reporting Branch List";
			this.button_AddReportingBranch.UseVisualStyleBackColor = true;
			this.button_AddReportingBranch.Click += new System.EventHandler(this.button_Add_StaffReportingBranch_Click);
			//
			// branchLookUp_StaffReportingBranch
			//
			this.branchLookUp_StaffReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.branchLookUp_StaffReportingBranch.IntValue = 0;
			this.branchLookUp_StaffReportingBranch.Location = new System.Drawing.Point(0, 248);
			this.branchLookUp_StaffReportingBranch.Name = "branchLookUp_StaffReportingBranch";
			this.branchLookUp_StaffReportingBranch.ReadOnly = false;
			this.branchLookUp_StaffReportingBranch.Size = new System.Drawing.Size(246, 20);
			this.branchLookUp_StaffReportingBranch.TabIndex = 115;
			this.branchLookUp_StaffReportingBranch.Value = 0;
			//
			// dataGridViewBase_StaffReportingBranch
			//
			this.dataGridViewBase_StaffReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.dataGridViewBase_StaffReportingBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_StaffReportingBranch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dataGridViewTextBoxColumn1,
				this.dataGridViewTextBoxColumn2});
			this.dataGridViewBase_StaffReportingBranch.Location = new System.Drawing.Point(-4, 9);
			this.dataGridViewBase_StaffReportingBranch.Name = "dataGridViewBase_StaffReportingBranch";
			this.dataGridViewBase_StaffReportingBranch.Size = new System.Drawing.Size(260, 216);
			this.dataGridViewBase_StaffReportingBranch.TabIndex = 114;
			//
			// dataGridViewTextBoxColumn1
			//
			this.dataGridViewTextBoxColumn1.DataPropertyName = "BranchCode";
			this.dataGridViewTextBoxColumn1.HeaderText = "Code";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			//
			// dataGridViewTextBoxColumn2
			//
			this.dataGridViewTextBoxColumn2.DataPropertyName = "BranchDescription";
			this.dataGridViewTextBoxColumn2.FillWeight = 300F;
			this.dataGridViewTextBoxColumn2.HeaderText = "Description";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			//
			// label19
			//
			this.label19.Location = new System.Drawing.Point(14, 284);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(272, 20);
			this.label19.TabIndex = 15;
			this.label19.Text = "Staff Team";
			this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// staffTeamLookup1
			//
			this.staffTeamLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "StaffTeam", true));
			this.staffTeamLookup1.IntValue = 0;
			this.staffTeamLookup1.Location = new System.Drawing.Point(14, 304);
			this.staffTeamLookup1.Name = "staffTeamLookup1";
			this.staffTeamLookup1.ReadOnly = false;
			this.staffTeamLookup1.Size = new System.Drawing.Size(272, 20);
			this.staffTeamLookup1.TabIndex = 16;
			this.staffTeamLookup1.Value = 0;
			//
			// contactPointLookUp_Home
			//
			this.contactPointLookUp_Home.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "HomePhoneContactPoint", true));
			this.contactPointLookUp_Home.IntValue = 0;
			this.contactPointLookUp_Home.Location = new System.Drawing.Point(597, 126);
			this.contactPointLookUp_Home.Name = "contactPointLookUp_Home";
			this.contactPointLookUp_Home.ReadOnly = true;
			this.contactPointLookUp_Home.Size = new System.Drawing.Size(119, 20);
			this.contactPointLookUp_Home.TabIndex = 38;
			this.contactPointLookUp_Home.Value = 0;
			//
			// dateEdit_TerminationDate
			//
			this.dateEdit_TerminationDate.BackColor = System.Drawing.Color.White;
			this.dateEdit_TerminationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayTerminationDate", true));
			this.dateEdit_TerminationDate.ForeColor = System.Drawing.Color.Black;
			this.dateEdit_TerminationDate.Location = new System.Drawing.Point(175, 547);
			this.dateEdit_TerminationDate.Name = "dateEdit_TerminationDate";
			this.dateEdit_TerminationDate.Size = new System.Drawing.Size(111, 20);
			this.dateEdit_TerminationDate.TabIndex = 28;
			this.dateEdit_TerminationDate.TabStop = false;
			//
			// label21
			//
			this.label21.Location = new System.Drawing.Point(175, 527);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(111, 20);
			this.label21.TabIndex = 27;
			this.label21.Text = "Termination Date";
			this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_EditBudgets
			//
			this.button_EditBudgets.Location = new System.Drawing.Point(600, 401);
			this.button_EditBudgets.Name = "button_EditBudgets";
			this.button_EditBudgets.Size = new System.Drawing.Size(166, 23);
			this.button_EditBudgets.TabIndex = 103;
			this.button_EditBudgets.Text = "Edit Sales Budgets";
			this.button_EditBudgets.UseVisualStyleBackColor = true;
			this.button_EditBudgets.Click += new System.EventHandler(this.button_EditBudgets_Click);
			//
			// StaffEdit
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 593);
			this.Controls.Add(this.button_EditBudgets);
			this.Controls.Add(this.dateEdit_TerminationDate);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.contactPointLookUp_Home);
			this.Controls.Add(this.staffTeamLookup1);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_Audit);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.upperCaseEdit2);
			this.Controls.Add(this.nameEdit4);
			this.Controls.Add(this.nameEdit3);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.dateEdit3);
			this.Controls.Add(this.nameEdit2);
			this.Controls.Add(this.label48);
			this.Controls.Add(this.label47);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.nameEdit1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_Actual);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.contactPointLookUp_Postal);
			this.Controls.Add(this.button_Preferred);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.contactPointLookUp_Actual);
			this.Controls.Add(this.button_Postal);
			this.Controls.Add(this.contactPointLookUp_Preferred);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.button_Email);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.button_Home);
			this.Controls.Add(this.contactPointLookUp_Email);
			this.Controls.Add(this.dateEdit2);
			this.Controls.Add(this.contactPointLookUp_Work);
			this.Controls.Add(this.button_Fax);
			this.Controls.Add(this.dateEdit_CommencementDate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.memoEdit2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.button_Work);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.contactPointLookUp_Fax);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.contactPointLookUp_Mobile);
			this.Controls.Add(this.button_Mobile);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label8);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "StaffEdit";
			this.Text = "Staff";
			this.Load += new System.EventHandler(this.StaffEdit_Load);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.button_Mobile, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Mobile, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Fax, 0);
			this.Controls.SetChildIndex(this.memoEdit1, 0);
			this.Controls.SetChildIndex(this.button_Work, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.memoEdit2, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.dateEdit_CommencementDate, 0);
			this.Controls.SetChildIndex(this.button_Fax, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Work, 0);
			this.Controls.SetChildIndex(this.dateEdit2, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Email, 0);
			this.Controls.SetChildIndex(this.button_Home, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.button_Email, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Preferred, 0);
			this.Controls.SetChildIndex(this.button_Postal, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Actual, 0);
			this.Controls.SetChildIndex(this.label17, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.button_Preferred, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Postal, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.button_Actual, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.nameEdit1, 0);
			this.Controls.SetChildIndex(this.label33, 0);
			this.Controls.SetChildIndex(this.label47, 0);
			this.Controls.SetChildIndex(this.label48, 0);
			this.Controls.SetChildIndex(this.nameEdit2, 0);
			this.Controls.SetChildIndex(this.dateEdit3, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.nameEdit3, 0);
			this.Controls.SetChildIndex(this.nameEdit4, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.button_Audit, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label19, 0);
			this.Controls.SetChildIndex(this.staffTeamLookup1, 0);
			this.Controls.SetChildIndex(this.contactPointLookUp_Home, 0);
			this.Controls.SetChildIndex(this.label21, 0);
			this.Controls.SetChildIndex(this.dateEdit_TerminationDate, 0);
			this.Controls.SetChildIndex(this.button_EditBudgets, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Staff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffInputBranch)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_StaffReportingBranch)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Binds data once the form loads, so DataSet must already be set by this point.
		/// </summary>
		private void StaffEdit_Load(object sender, System.EventArgs e)
		{
			bindingSource_Staff.DataSource = DataSet.Tables["Staff"];

			DataGridViewBase.SetDefaultsForADataGridView( dataGridViewBase1);
			// The Address column has to exist and be filled before the grid is bound, because the
			// grid's DeliveryAddress column reads it by name.
			VeldazoDR.AddColumnToTable(DataSet.Tables["ContactPoint"], "Address", typeof(string));
			foreach (DataRow row in DataSet.Tables["ContactPoint"].Rows)
			{
				ContactPointDR cp = new ContactPointDR(row);
				cp.SetAddressRow();
			}

			// The context menu items give keyboard shortcuts for add (F8), edit (F12) and delete
			// (Shift+F9) on the contact point grid.
			ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Contact Point", Image.Add, new System.EventHandler(HandleAddEvent), Keys.F8));
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Contact Point", Image.Edit, new System.EventHandler(HandleEditEvent), Keys.F12));
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Contact Point", Image.Clear, new System.EventHandler(HandleDeleteEvent), Keys.F9 | Keys.Shift));
			dataGridViewBase1.DataSource = DataSet.Tables["ContactPoint"];

			dataGridViewBase_StaffInputBranch.SetDefaultsForADataGridView();
			dataGridViewBase_StaffInputBranch.DataSource = DataSet.Tables["StaffInputBranch"];

			dataGridViewBase_StaffReportingBranch.SetDefaultsForADataGridView();
			dataGridViewBase_StaffReportingBranch.DataSource = DataSet.Tables["StaffReportingBranch"];

			// Assumes the Staff table has at least one row. A record whose Oid is zero or less is
			// treated as new and is titled " - NEW".
			StaffDR staffDR = new StaffDR( DataSet.Tables["Staff"].Rows[0] );

			if ( staffDR.Oid <= 0 )
				this.Text += " - NEW";
			else
			{
				this.Text += " - " + staffDR.Description;
				SetStatusPanelOid(staffDR.Oid.ToString());
			}

			 // While payroll is active, audit viewing is disabled and the commencement and
			 // termination dates become read-only on this form.
			 if (ClientApplicationManager.Instance.IsPayrollSystemActive == true)
			 {
				 button_Audit.Enabled = false;
				 dateEdit_CommencementDate.ReadOnly = true;
				dateEdit_TerminationDate.ReadOnly = true;
			 }
		}

		/// <summary>
		/// Hides the base Show so permissions are checked first. SecurityCrud's first row decides:
		/// no read right throws ReadErrorText and the form is not shown; no update right makes the
		/// form read-only and shows UpdateErrorText. Without that table nothing is restricted.
		/// </summary>
		public void Show()
		{
			DataTable dtSecurityCrud = null;
			if ( DataSet.Tables.Contains( "SecurityCrud") )
			{
				dtSecurityCrud = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR dr = new SecurityCrudDR( dtSecurityCrud.Rows[0] );
				if ( dr.Read == false )
				{
					throw new Exception( dr.ReadErrorText );
				}
				else if ( dr.Update == false )
				{
					SetFormReadOnly();
					this.StatusStripText = dr.UpdateErrorText;
				}
			}
			base.Show();

		}

		/// <summary>
		/// Returns true once the service has saved. The handler receives the DataSet returned by
		/// the service, not this form's DataSet. A failure is shown in the status strip and gives
		/// false.
		/// </summary>
		public override bool  HandleAccept()
		{
			// Commits any edit still pending in a bound control into the Staff row, so it is part
			// of what gets saved.
			bindingSource_Staff.EndEdit();

			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = commonService.SetStaffDataSet(this.DataSet);
				if ( this.AcceptHandler != null )
					this.AcceptHandler( dataSet );
				return true;
			}
			catch ( Exception ex )
			{
				this.StatusStripText = ex.Message;
			}

			return false;
		}

		/// <summary>
		/// Returns true when the form may close. With no changes it returns true and skips
		/// CancelHandler. Otherwise Yes saves and returns the save result, Cancel returns false,
		/// and No calls CancelHandler with the unsaved DataSet and returns true.
		/// </summary>
		public override bool HandleCancel()
		{
			// Pending control edits must be committed first, or GetMemberChangedDetails would not
			// see them as changes.
			bindingSource_Staff.EndEdit();
			string errMsg = HelperDataSet.GetMemberChangedDetails(DataSet);
			if (string.IsNullOrEmpty(errMsg) == false)
			{
				string message = errMsg + "\r\n\r\nSave Changes?";
				DialogResult result = System.Windows.Forms.MessageBox.Show(
					message,
					"WARNING : Changes not saved",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Warning,
					System.Windows.Forms.MessageBoxDefaultButton.Button1
					);

				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					if (HandleAccept() == true)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (result == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}
				else if (result == System.Windows.Forms.DialogResult.No)
				{
					if (this.CancelHandler != null)
						this.CancelHandler(DataSet);

					return true;
				}
			}
			return true;
		}
		#region Event Handlers for buttons
		private void HandleAddEvent(object sender, System.EventArgs e)
		{
			HandleAdd();
		}

		private void HandleEditEvent(object sender, System.EventArgs e)
		{
			HandleEdit();
		}

		private void HandleDeleteEvent(object sender, System.EventArgs e)
		{
			HandleDelete();
		}
		#endregion


		#region Contact Point methods and Callbacks
		/// <summary>
		/// Called by a ContactPointEdit form when it accepts. Because that form is not modal, this
		/// form may already be disposed by then, hence the guard.
		/// </summary>
		private void AcceptCallback(object objRow)
		{
			if ( this.IsDisposed == true )
				return;

			DataRow dataRow = objRow as DataRow;
			ContactPointDR cpDR = new ContactPointDR(dataRow);
			// Recomputes the display address from the edited fields so the grid shows the new
			// value.
			dataRow["Address"] = cpDR.Address;
			dataGridViewBase1.Refresh();
			// Finds the grid row bound to the accepted DataRow, scrolls to it if it is off screen,
			// and makes its first cell current and selected.
			foreach (DataGridViewRow gridRow in dataGridViewBase1.Rows)
			{
				DataRowView drv = (DataRowView)gridRow.DataBoundItem;
				DataView dv = drv.DataView;
				if (drv.Row == dataRow)
				{
					if (gridRow.Displayed == false)
					{
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = gridRow.Index;
					}
					dataGridViewBase1.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					gridRow.Cells[0].Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// Undoes HandleAdd. Rows.Remove drops the row entirely rather than marking it deleted, so
		/// no trace of it reaches the save.
		/// </summary>
		private void CancelAddCallback(object objRow)
		{
			if ( this.IsDisposed == true )
				return;

			DataTable dataTableCPs = DataSet.Tables["ContactPoint"];
			dataTableCPs.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Adds the new row to the table before the editor opens, defaulting it to active with type
		/// PhoneAny. An accept in the editor refreshes its Address, and a cancel removes it again.
		/// </summary>
		private void HandleAdd()
		{
			try
			{
				DataTable dataTableCPs = DataSet.Tables["ContactPoint"];

				DataRow dataRowCP = dataTableCPs.NewRow();
				dataTableCPs.Rows.Add(dataRowCP);

				ContactPointDR cpDR = new ContactPointDR(dataRowCP);
				cpDR.Active = true;
				cpDR.Type = enumContactPointType.PhoneAny;

				ContactPointEdit contactPointEdit = new ContactPointEdit();
				contactPointEdit.DataRow = dataRowCP;
				contactPointEdit.MdiParent = this.MdiParent;
				contactPointEdit.CancelHandler = new Callback(CancelAddCallback);	
				contactPointEdit.AcceptHandler = new Callback(AcceptCallback);
				contactPointEdit.Show();
			}
			catch ( Exception ex )
			{
				this.StatusStripText = ex.Message;
			}
		}


		/// <summary>
		/// Opens the highlighted contact point in a non-modal editor. Only an accept callback is
		/// attached here, so no cancel handling runs for edits.
		/// </summary>
		private void HandleEdit()
		{
			try
			{
				DataRow dataRowCP = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				ContactPointEdit contactPointEdit = new ContactPointEdit();
				contactPointEdit.DataRow = dataRowCP;
				contactPointEdit.MdiParent = this.MdiParent;
				contactPointEdit.AcceptHandler = new Callback(AcceptCallback);
				contactPointEdit.Show();
			}
			catch ( Exception ex )
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleDelete()
		{
			try
			{
				// Get datarow from datagrid to be deleted
				DataRow dataRowCP = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				// DataRow.Delete removes a row that was only added, and marks a stored row Deleted
				// so the next save removes it.
				dataRowCP.Delete();
			}
			catch ( Exception ex )
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// A newly added contact point has no stored Oid yet, so the whole staff DataSet is saved
		/// and reloaded to get one. That save happens before the type check in
		/// CheckAndSetContactPoint. Any exception, including a type mismatch or a failed save, ends
		/// up in the status strip.
		/// </summary>
		private void SetHighlighted(enumContactPointType enumContactPointType, ContactPointLookUp contactPointLookUp )
		{
			try
			{
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row.RowState == DataRowState.Added)
				{
					ContactPointDR cpDR = new ContactPointDR(row);
					// Before saving, records the new row's single-line address and the Oids of
					// every row already stored. Added and deleted rows are left out of that list.
					string tempAddress = cpDR.SingleLineAddress;
					System.Collections.Generic.List<int> storedOids = new System.Collections.Generic.List<int>();
					foreach (DataRow rowStored in row.Table.Rows)
						if (rowStored.RowState != DataRowState.Added && rowStored.RowState != DataRowState.Deleted)
							storedOids.Add(HelperObject.ObjectToInt(rowStored["Oid"]));

					bindingSource_Staff.EndEdit();

					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet dataSet = commonService.SetStaffDataSet(this.DataSet);
					// Reloads the staff record using the Oid from the saved result, so a staff
					// record that was itself new gets its stored Oid here.
					dataSet = commonService.GetStaffDataSet(true, HelperObject.ObjectToInt(dataSet.Tables["Staff"].Rows[0]["Oid"]), false, true, true);
					this.DataSet = dataSet;
					// Every binding is repointed because the DataSet object has been replaced; the
					// old tables are no longer edited.
					bindingSource_Staff.DataSource = DataSet.Tables["Staff"];
					dataGridViewBase1.DataSource = DataSet.Tables["ContactPoint"];
					dataGridViewBase_StaffInputBranch.DataSource = DataSet.Tables["StaffInputBranch"];
					dataGridViewBase_StaffReportingBranch.DataSource = DataSet.Tables["StaffReportingBranch"];

					DataTable dataTableContactPoint = DataSet.Tables["ContactPoint"];
					if (dataTableContactPoint.Columns.Contains("Address") == false)
					{
						dataTableContactPoint.Columns.Add(new DataColumn("Address", typeof(string)));
					}
					foreach (DataRow rowContactPoint in dataTableContactPoint.Rows)
					{
						ContactPointDR cp = new ContactPointDR(rowContactPoint);
						rowContactPoint["Address"] = cp.Address;
					}

					// Marks every row unchanged, so the reload and the refilled Address values do
					// not count as unsaved changes in HandleCancel. Example: stored Oids {5, 7};
					// after reload the rows are 5, 7 and 9, and 9 has the same address, so row 9
					// is chosen.
					dataSet.AcceptChanges();
					row = null;
					foreach (DataRow rowContactPoint in dataTableContactPoint.Rows)
					{
						ContactPointDR cp = new ContactPointDR(rowContactPoint);
						// After the reload, the row is matched on its single-line address among the
						// contact points that were not stored before the save. If none matches,
						// nothing is set.
						if (cp.SingleLineAddress == tempAddress && !storedOids.Contains(HelperObject.ObjectToInt(rowContactPoint["Oid"])))
						{
							row = rowContactPoint;
							break;
						}
					}
					if (row == null)
						throw new Exception("The saved contact point could not be found.");
				}
				CheckAndSetContactPoint( enumContactPointType, contactPointLookUp, row );
			}
			catch ( Exception ex )
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Throws unless the contact point's type equals the requested one, for physical address,
		/// phone, email and fax. Any other requested type, such as TransportPreferred, skips the
		/// check, and any row is accepted.
		/// </summary>
		private void CheckAndSetContactPoint( enumContactPointType contactPointType, ContactPointLookUp contactPointLookUp, DataRow row )
		{
			ContactPointDR contactPointDR = new ContactPointDR(row);
			if (contactPointType == enumContactPointType.AddressPhysical)
			{
				if (contactPointDR.Type != enumContactPointType.AddressPhysical)
				{
					throw new Exception("Contact Point must be an address");
				}
			}
			else if (contactPointType == enumContactPointType.PhoneAny)
			{
				if (contactPointDR.Type != enumContactPointType.PhoneAny )
				{
					throw new Exception("Contact Point must be a phone");
				}
			}
			else if (contactPointType == enumContactPointType.Email)
			{
				if (contactPointDR.Type != enumContactPointType.Email )
				{
					throw new Exception("Contact Point must be an Email address");
				}
			}
			else if (contactPointType == enumContactPointType.FaxAny)
			{
				if (contactPointDR.Type != enumContactPointType.FaxAny)
				{
					throw new Exception("Contact Point must be a fax address");
				}
			}
			// Setting the lookup's Value writes the Oid into the Staff column it is bound to.
			contactPointLookUp.Value = contactPointDR.Oid;
		}


		private void button_Actual_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Actual and Postal both require a physical address. Home, Work and Mobile all
				// require a phone, and Preferred accepts any type.
				SetHighlighted(enumContactPointType.AddressPhysical, contactPointLookUp_Actual);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_Postal_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.AddressPhysical, contactPointLookUp_Postal);
		}

		private void button_Email_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.Email, contactPointLookUp_Email);
		}

		private void button_Fax_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.FaxAny, contactPointLookUp_Fax);
		}

		private void button_Mobile_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.PhoneAny, contactPointLookUp_Mobile);
		}

		private void button_Work_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.PhoneAny, contactPointLookUp_Work);
		}

		private void button_Home_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.PhoneAny, contactPointLookUp_Home);
		}

		private void button_Preferred_Click(object sender, System.EventArgs e)
		{
			SetHighlighted(enumContactPointType.TransportPreferred, contactPointLookUp_Preferred);
		}

		private void button_Audit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Shows audit details for the first row of the DataSet's first table.
				BaseForm.ViewAuditDetails(DataSet.Tables[0].Rows[0]);
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_Delete_StaffInputBranch_Click(object sender, System.EventArgs e)
		{
			// Get datarow from datagrid to be deleted
			try
			{
				// Marks the highlighted input branch row for deletion; the change is only stored
				// when the form is accepted.
				DataRow dataRawStaffBranch = dataGridViewBase_StaffInputBranch.GetHighlightedDataRowFromDataGridView();
				dataRawStaffBranch.Delete();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_Add_StaffInputBranch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An IntValue of 0 means no branch is chosen in the lookup, and the user gets an
				// error message.
				int branchOid = branchLookUp_StaffInputBranch.IntValue;
				if (branchOid == 0)
					throw new Exception("A Valid Branch must be entered");
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable dataTableStaffBranch = dataGridViewBase_StaffInputBranch.DataSource as DataTable;

				DataRow newRow = dataTableStaffBranch.NewRow();
				StaffInputBranchDR staffBranchDR = new StaffInputBranchDR(newRow);
				// Loads the branch so SetBranch can fill the new row before it is added, which
				// lets the grid's BranchCode and BranchDescription columns show at once. Nothing
				// here checks whether that branch is already listed.
				DataSet dataSetBranch = commonService.GetBranchDataSet(false, branchOid);
				staffBranchDR.SetBranch(new BranchDR(dataSetBranch));
				dataTableStaffBranch.Rows.Add(newRow);

				// Focus returns to the lookup so another branch can be entered straight away.
				branchLookUp_StaffInputBranch.Focus();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_Delete_StaffReportingBranch_Click(object sender, System.EventArgs e)
		{
			// Get datarow from datagrid to be deleted
			try
			{
				// Same as the input branch removal, but acts on the reporting branch grid.
				DataRow dataRawStaffBranch = dataGridViewBase_StaffReportingBranch.GetHighlightedDataRowFromDataGridView();
				dataRawStaffBranch.Delete();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void button_Add_StaffReportingBranch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as adding an input branch, but the row goes into the
				// StaffReportingBranch table through StaffReportingBranchDR.
				int branchOid = branchLookUp_StaffReportingBranch.IntValue;
				if (branchOid == 0)
					throw new Exception("A Valid Branch must be entered");
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable dataTableStaffBranch = dataGridViewBase_StaffReportingBranch.DataSource as DataTable;

				DataRow newRow = dataTableStaffBranch.NewRow();
				StaffReportingBranchDR agentBranchDR = new StaffReportingBranchDR(newRow);
				DataSet dataSetBranch = commonService.GetBranchDataSet(false, branchOid);
				agentBranchDR.SetBranch(new BranchDR(dataSetBranch));
				dataTableStaffBranch.Rows.Add(newRow);
				branchLookUp_StaffReportingBranch.Focus();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void button_EditBudgets_Click(object sender, EventArgs e)
		{
			try
            {

                // Loads the stored financial year end from the general ledger manager.
                GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR generalLedgerManagerDR = generalLedgerService.GetGeneralLedgerManagerDR();
				DateTime financialEndOfYearDate = generalLedgerManagerDR.FinancialEndOfYearDate;
				// Rolls the year end forward a whole year at a time until it is today or later.
				// Example: a year end lying 2 years and 3 months in the past moves forward 3
				// years; one equal to today stays as it is.
				while (financialEndOfYearDate < DateTime.Today)
				{
					financialEndOfYearDate = financialEndOfYearDate.AddYears(1);
				}

                // Reads the Oid of the first Staff row by direct cast, so the Oid value must be a
                // stored int.
                int staffOid = (int)this.DataSet.Tables["Staff"].Rows[0]["Oid"];
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable dataTableStaffBudget_24Month = commonService.GetStaffSalesBudget_24MonthSummaryDataTable( financialEndOfYearDate, staffOid );

        		// Opens the 24-month sales budget summary for this staff member in a separate,
        		// non-modal form under the same MDI parent.
        		Budget24MonthEdit budget24MonthEdit = new Budget24MonthEdit();
				budget24MonthEdit.DataTable = dataTableStaffBudget_24Month;
				budget24MonthEdit.MdiParent = this.MdiParent;
				budget24MonthEdit.Show();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}
		#endregion
	}
}
