/*
 * Edits one communication record held in a DataSet with "Communication" and
 * "CommunicationAttachment" tables. The record's fields are data-bound through a BindingSource,
 * and its attachments are listed in a grid. The caller must set DataSet before the form loads;
 * Load binds it, adds the attachment context menu and seeds the association control from the saved
 * record. Accept, Print, Preview and Save and Transport Now all call EndEdit and then save through
 * CommonService.SetCommunicationDataSet. Print, Preview and Transport Now also replace DataSet
 * with the returned one and rebind it. Adding or editing an attachment opens a non-modal
 * CommunicationAttachmentEdit window that reports back through callbacks.
 */
namespace Veldazo
{
    using DevExpress.XtraReports.UI;
    using Veldazo.Report;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class MemoEditForm : BaseEditForm
    {
        /// <summary>
        /// Must be assigned before Load, because bindSource and the Load handler read it. Print,
        /// Preview and Transport Now reassign it to whatever SetCommunicationDataSet returns, so a
        /// reference the caller kept can end up pointing at a different object.
        /// </summary>
        public DataSet DataSet;
        private IContainer components;
        /// <summary>
        /// The designer binds this to the CommunicationDR type only so the controls have a schema;
        /// bindSource swaps in the real "Communication" table at load.
        /// </summary>
        private BindingSource communicationBindingSource;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private SplitContainer splitContainer1;
        private MemoEdit memoEdit_BodyNotes;
        private DataGridViewBase dataGridViewBase_CommunicationAttachment;
        private SwitchEdit switchEdit_Active;
        private CommunicationTypeLookup communicationTypeLookup_CommunicationType;
        private StaffLookup staffLookup_Staff;
        private MemoEdit memoEdit_InternalNotes;
        private System.Windows.Forms.Button button_TransportNow;
        private System.Windows.Forms.Button Print;
        private DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
        private DataGridViewTextBoxColumn colPathAndFilename;
        private System.Windows.Forms.Button button_Preview;
        private System.Windows.Forms.Button button_QuickAddAttachments;
        private GeneralTextEdit generalTextEdit1;
        private CommunicationTransportAssociationUserControl communicationAssociationUserControl1;
        private Label label7;
        private BaseCombo baseCombo1;
        private GeneralTextEdit generalTextEdit2;
        private Label label8;
        private Label label9;
        private DateTimeReadOnly dateTimeReadOnly1;
        private AccountLookup accountLookup1;
        private Label label13;
        private Label label10;
        private StaffLookup staffLookup1;
        private Label label11;
        private EntityLookup entityLookup1;
        private PersonLookup personLookup1;
        private Label label12;
        private GroupBox groupBox1;

        /// <summary>
        /// components owns the binding source created in InitializeComponent, so disposing it here
        /// also releases that source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the four association lookups' Leave events to their
        /// handlers and moves the inherited Accept and Cancel buttons. It also caps Body/Notes at
        /// 4000 characters and Internal Notes at 1024.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoEditForm));
            this.communicationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.memoEdit_BodyNotes = new MemoEdit();
            this.button_QuickAddAttachments = new System.Windows.Forms.Button();
            this.dataGridViewBase_CommunicationAttachment = new DataGridViewBase();
            this.colPathAndFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.switchEdit_Active = new SwitchEdit();
            this.communicationTypeLookup_CommunicationType = new CommunicationTypeLookup();
            this.staffLookup_Staff = new StaffLookup();
            this.memoEdit_InternalNotes = new MemoEdit();
            this.button_TransportNow = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.dateTimeReadOnly_EnteredDateTime = new DateTimeReadOnly();
            this.button_Preview = new System.Windows.Forms.Button();
            this.generalTextEdit1 = new GeneralTextEdit();
            this.communicationAssociationUserControl1 = new CommunicationTransportAssociationUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.baseCombo1 = new BaseCombo();
            this.generalTextEdit2 = new GeneralTextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly1 = new DateTimeReadOnly();
            this.accountLookup1 = new AccountLookup();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.staffLookup1 = new StaffLookup();
            this.label11 = new System.Windows.Forms.Label();
            this.entityLookup1 = new EntityLookup();
            this.personLookup1 = new PersonLookup();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_CommunicationAttachment)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(790, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(690, 526);
            // 
            // communicationBindingSource
            // 
            this.communicationBindingSource.DataSource = typeof(Veldazo.CommunicationDR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(565, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Body/Notes";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(529, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Communication Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.label4.Location = new System.Drawing.Point(549, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(193, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Entered by Staff";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.label5.Location = new System.Drawing.Point(549, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(193, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "Entered Date Time";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.label6.Location = new System.Drawing.Point(549, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(193, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "Internal Notes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Location = new System.Drawing.Point(1, 80);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.memoEdit_BodyNotes);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.button_QuickAddAttachments);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase_CommunicationAttachment);
            this.splitContainer1.Size = new System.Drawing.Size(529, 243);
            this.splitContainer1.SplitterDistance = 131;
            this.splitContainer1.TabIndex = 2;
            // 
            // memoEdit_BodyNotes
            // 
            this.memoEdit_BodyNotes.AcceptsReturn = true;
            this.memoEdit_BodyNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_BodyNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "BodyNotes", true));
            this.memoEdit_BodyNotes.Location = new System.Drawing.Point(3, 18);
            this.memoEdit_BodyNotes.MaxLength = 4000;
            this.memoEdit_BodyNotes.Multiline = true;
            this.memoEdit_BodyNotes.Name = "memoEdit_BodyNotes";
            this.memoEdit_BodyNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoEdit_BodyNotes.Size = new System.Drawing.Size(529, 112);
            this.memoEdit_BodyNotes.TabIndex = 1;
            // 
            // button_QuickAddAttachments
            // 
            this.button_QuickAddAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_QuickAddAttachments.Location = new System.Drawing.Point(435, 3);
            this.button_QuickAddAttachments.Name = "button_QuickAddAttachments";
            this.button_QuickAddAttachments.Size = new System.Drawing.Size(91, 67);
            this.button_QuickAddAttachments.TabIndex = 1;
            this.button_QuickAddAttachments.Text = "Quick &Add Attachment(s)";
            this.button_QuickAddAttachments.UseVisualStyleBackColor = true;
            this.button_QuickAddAttachments.Click += new System.EventHandler(this.button_QuickAddAttachments_Click);
            // 
            // dataGridViewBase_CommunicationAttachment
            // 
            this.dataGridViewBase_CommunicationAttachment.AllowUserToAddRows = false;
            this.dataGridViewBase_CommunicationAttachment.AllowUserToDeleteRows = false;
            this.dataGridViewBase_CommunicationAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_CommunicationAttachment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_CommunicationAttachment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPathAndFilename});
            this.dataGridViewBase_CommunicationAttachment.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_CommunicationAttachment.Name = "dataGridViewBase_CommunicationAttachment";
            this.dataGridViewBase_CommunicationAttachment.RowHeadersVisible = false;
            this.dataGridViewBase_CommunicationAttachment.Size = new System.Drawing.Size(429, 105);
            this.dataGridViewBase_CommunicationAttachment.TabIndex = 0;
            this.dataGridViewBase_CommunicationAttachment.DoubleClick += new System.EventHandler(this.dataGridViewBase_CommunicationAttachment_DoubleClick);
            // 
            // colPathAndFilename
            // 
            this.colPathAndFilename.DataPropertyName = "PathAndFilename";
            this.colPathAndFilename.FillWeight = 400F;
            this.colPathAndFilename.HeaderText = "Attachment Path and Filename";
            this.colPathAndFilename.Name = "colPathAndFilename";
            this.colPathAndFilename.ReadOnly = true;
            this.colPathAndFilename.Width = 200;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.communicationBindingSource, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(549, 0);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(193, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // communicationTypeLookup_CommunicationType
            // 
            this.communicationTypeLookup_CommunicationType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "CommunicationType", true));
            this.communicationTypeLookup_CommunicationType.IntValue = 0;
            this.communicationTypeLookup_CommunicationType.Location = new System.Drawing.Point(1, 20);
            this.communicationTypeLookup_CommunicationType.Name = "communicationTypeLookup_CommunicationType";
            this.communicationTypeLookup_CommunicationType.ReadOnly = false;
            this.communicationTypeLookup_CommunicationType.Size = new System.Drawing.Size(529, 20);
            this.communicationTypeLookup_CommunicationType.TabIndex = 1;
            this.communicationTypeLookup_CommunicationType.Value = 0;
            // 
            // staffLookup_Staff
            // 
            this.staffLookup_Staff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "EnteredByStaff", true));
            this.staffLookup_Staff.IntValue = 0;
            this.staffLookup_Staff.Location = new System.Drawing.Point(549, 40);
            this.staffLookup_Staff.Name = "staffLookup_Staff";
            this.staffLookup_Staff.ReadOnly = true;
            this.staffLookup_Staff.Size = new System.Drawing.Size(193, 20);
            this.staffLookup_Staff.TabIndex = 6;
            this.staffLookup_Staff.Value = 0;
            // 
            // memoEdit_InternalNotes
            // 
            this.memoEdit_InternalNotes.AcceptsReturn = true;
            this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "InternalNotes", true));
            this.memoEdit_InternalNotes.Location = new System.Drawing.Point(549, 120);
            this.memoEdit_InternalNotes.MaxLength = 1024;
            this.memoEdit_InternalNotes.Multiline = true;
            this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
            this.memoEdit_InternalNotes.Size = new System.Drawing.Size(311, 98);
            this.memoEdit_InternalNotes.TabIndex = 10;
            // 
            // button_TransportNow
            // 
            this.button_TransportNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_TransportNow.BackColor = System.Drawing.Color.White;
            this.button_TransportNow.Location = new System.Drawing.Point(242, 526);
            this.button_TransportNow.Name = "button_TransportNow";
            this.button_TransportNow.Size = new System.Drawing.Size(136, 23);
            this.button_TransportNow.TabIndex = 97;
            this.button_TransportNow.Text = "Save and Transport Now";
            this.button_TransportNow.UseVisualStyleBackColor = false;
            this.button_TransportNow.Click += new System.EventHandler(this.button_TransportNow_Click);
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.Location = new System.Drawing.Point(547, 526);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(136, 23);
            this.Print.TabIndex = 99;
            this.Print.Text = "Print";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // dateTimeReadOnly_EnteredDateTime
            // 
            this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "EnteredDateTime", true));
            this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(549, 80);
            this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
            this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
            this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(193, 20);
            this.dateTimeReadOnly_EnteredDateTime.TabIndex = 8;
            // 
            // button_Preview
            // 
            this.button_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Preview.Location = new System.Drawing.Point(395, 526);
            this.button_Preview.Name = "button_Preview";
            this.button_Preview.Size = new System.Drawing.Size(136, 23);
            this.button_Preview.TabIndex = 98;
            this.button_Preview.Text = "Preview";
            this.button_Preview.UseVisualStyleBackColor = true;
            this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.BackColor = System.Drawing.Color.White;
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(1, 60);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(529, 20);
            this.generalTextEdit1.TabIndex = 3;
            // 
            // communicationAssociationUserControl1
            // 
            this.communicationAssociationUserControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.communicationAssociationUserControl1.Location = new System.Drawing.Point(254, 22);
            this.communicationAssociationUserControl1.Name = "communicationAssociationUserControl1";
            this.communicationAssociationUserControl1.Size = new System.Drawing.Size(370, 154);
            this.communicationAssociationUserControl1.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(643, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(228, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "Transport Method";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo1
            // 
            this.baseCombo1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.communicationBindingSource, "TransportMethod", true));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(643, 36);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(228, 21);
            this.baseCombo1.TabIndex = 9;
            this.baseCombo1.ValueMember = "";
            // 
            // generalTextEdit2
            // 
            this.generalTextEdit2.BackColor = System.Drawing.Color.White;
            this.generalTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "TransportAddress", true));
            this.generalTextEdit2.Location = new System.Drawing.Point(643, 77);
            this.generalTextEdit2.Name = "generalTextEdit2";
            this.generalTextEdit2.Size = new System.Drawing.Size(228, 20);
            this.generalTextEdit2.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(643, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(228, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "Transport Address";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(643, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(193, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Transport Date Time";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "TransportDateTime", true));
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(643, 117);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(193, 20);
            this.dateTimeReadOnly1.TabIndex = 13;
            // 
            // accountLookup1
            // 
            this.accountLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Account", true));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(6, 156);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(228, 20);
            this.accountLookup1.TabIndex = 7;
            this.accountLookup1.Value = 0;
            this.accountLookup1.Leave += new System.EventHandler(this.accountLookup1_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(228, 20);
            this.label13.TabIndex = 6;
            this.label13.Text = "Account";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(228, 20);
            this.label10.TabIndex = 4;
            this.label10.Text = "Staff";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Staff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(6, 116);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(228, 20);
            this.staffLookup1.TabIndex = 5;
            this.staffLookup1.Value = 0;
            this.staffLookup1.Leave += new System.EventHandler(this.staffLookup1_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(228, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Entity";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityLookup1
            // 
            this.entityLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Entity", true));
            this.entityLookup1.IntValue = 0;
            this.entityLookup1.Location = new System.Drawing.Point(6, 36);
            this.entityLookup1.Name = "entityLookup1";
            this.entityLookup1.ReadOnly = false;
            this.entityLookup1.Size = new System.Drawing.Size(228, 20);
            this.entityLookup1.TabIndex = 1;
            this.entityLookup1.Value = 0;
            this.entityLookup1.Leave += new System.EventHandler(this.entityLookup1_Leave);
            // 
            // personLookup1
            // 
            this.personLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Person", true));
            this.personLookup1.IntValue = 0;
            this.personLookup1.Location = new System.Drawing.Point(6, 76);
            this.personLookup1.Name = "personLookup1";
            this.personLookup1.ReadOnly = false;
            this.personLookup1.Size = new System.Drawing.Size(228, 20);
            this.personLookup1.TabIndex = 3;
            this.personLookup1.Value = 0;
            this.personLookup1.Leave += new System.EventHandler(this.personLookup1_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(228, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "Person";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.dateTimeReadOnly1);
            this.groupBox1.Controls.Add(this.staffLookup1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.entityLookup1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.generalTextEdit2);
            this.groupBox1.Controls.Add(this.personLookup1);
            this.groupBox1.Controls.Add(this.baseCombo1);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.communicationAssociationUserControl1);
            this.groupBox1.Controls.Add(this.accountLookup1);
            this.groupBox1.Location = new System.Drawing.Point(1, 329);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(889, 189);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Communication Associations and Transport details";
            // 
            // MemoEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 573);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.memoEdit_InternalNotes);
            this.Controls.Add(this.button_Preview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_TransportNow);
            this.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.communicationTypeLookup_CommunicationType);
            this.Controls.Add(this.staffLookup_Staff);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "MemoEditForm";
            this.Text = "Memo Edit";
            this.Load += new System.EventHandler(this.MemoEditForm_Load);
            this.Controls.SetChildIndex(this.staffLookup_Staff, 0);
            this.Controls.SetChildIndex(this.communicationTypeLookup_CommunicationType, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly_EnteredDateTime, 0);
            this.Controls.SetChildIndex(this.button_TransportNow, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.Print, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Preview, 0);
            this.Controls.SetChildIndex(this.memoEdit_InternalNotes, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_CommunicationAttachment)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both calls after InitializeComponent need the controls it creates. The callback lets the
        /// association control push transport addresses into this form. The combo is filled from
        /// the transport-method enum, with the enum's default value selected.
        /// </summary>
        public MemoEditForm()
        {
            this.InitializeComponent();
            this.communicationAssociationUserControl1.SetAddTransportDetails(CallBackAddTransport);
            this.baseCombo1.InitialiseComboUsingEnum(typeof(enumCommunicationTransportMethod), default(enumCommunicationTransportMethod));
        }

        /// <summary>
        /// Rebinds both the edit fields and the attachment grid to the current DataSet's tables. It
        /// must run again whenever DataSet is reassigned, or the controls keep showing the old
        /// tables.
        /// </summary>
        private void bindSource()
        {
            this.communicationBindingSource.DataSource = this.DataSet.Tables["Communication"];
            this.dataGridViewBase_CommunicationAttachment.DataSource = this.DataSet.Tables["CommunicationAttachment"];
        }

        private void MemoEditForm_Load(object sender, EventArgs e)
        {
            // Grid defaults are applied before binding, so they are in place when the first rows
            // appear.
            this.dataGridViewBase_CommunicationAttachment.SetDefaultsForADataGridView();
            this.bindSource();

            // The three items add shortcuts: F8 adds, F12 edits and Shift+F9 deletes an
            // attachment.
            ContextMenuStrip colCommunicationAttachmentContextMenu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_CommunicationAttachment);
            colCommunicationAttachmentContextMenu.Items.Add(new ToolStripMenuItem("Add Communication Attachment", Veldazo.Image.Add, new System.EventHandler(this.HandleAddEventCommunicationAttachments), Keys.F8));
            colCommunicationAttachmentContextMenu.Items.Add(new ToolStripMenuItem("Edit Communication Attachment", Veldazo.Image.Edit, new System.EventHandler(this.HandleEditEventCommunicationAttachments), Keys.F12));
            colCommunicationAttachmentContextMenu.Items.Add(new ToolStripMenuItem("Delete Communication Attachment", Veldazo.Image.Clear, new System.EventHandler(this.HandleDeleteEventCommunicationAttachments), Keys.Shift | Keys.F9));
            CommunicationDR communicationDR = new CommunicationDR(this.DataSet);
            // An Oid of zero or less is treated as a new record. The early return skips seeding
            // the association control and setting the status panel Oid, so for a new record only
            // the Leave handlers feed that control.
            if (communicationDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
                return;
            }
            else
                this.Text = this.Text + " - " + communicationDR.Description;

            // Seeds the association control with the stored ids, so it reflects the saved record
            // before the user touches any lookup.
            communicationAssociationUserControl1.SetEntity(communicationDR.Entity);
            communicationAssociationUserControl1.SetAccount(communicationDR.Account);
            communicationAssociationUserControl1.SetStaff(communicationDR.Staff);
            communicationAssociationUserControl1.SetPerson(communicationDR.Person);

            SetStatusPanelOid(communicationDR.Oid.ToString());
        }

        /// <summary>
        /// When the association control supplies an address whose method matches the combo, the
        /// address is appended to the existing text with ";" as the delimiter. Otherwise the text
        /// is replaced and the combo switches to the new method. For example, with the combo on
        /// Email, a second Email address is appended, while a Printer address overwrites the field.
        /// The cast below throws if the combo has no selected value.
        /// </summary>
        private void CallBackAddTransport(enumCommunicationTransportMethod transportMethod, string transportAddress)
        {
            enumCommunicationTransportMethod selectedTransportMethod = (enumCommunicationTransportMethod)this.baseCombo1.SelectedValue;
            string currentTransportAddress = this.generalTextEdit2.Text;

            if (transportMethod == selectedTransportMethod)
            {
                currentTransportAddress = HelperString.AddWithDelimiter(currentTransportAddress, transportAddress, ";");
                this.generalTextEdit2.Text = currentTransportAddress;
            }
            else
            {
                this.generalTextEdit2.Text = transportAddress;
                this.baseCombo1.SelectedValue = transportMethod;
            }

            // Resetting the transport time to MinValue is what button_TransportNow tests, so any
            // address change marks the record as not yet transported.
            this.dateTimeReadOnly1.Value = DateTime.MinValue;
        }

        /// <summary>
        /// EndEdit runs first so the value in the control currently being edited is written into
        /// the row; without it, the last change could be missing from the save. It sits outside the
        /// try block, so a failure there is not caught here. On success, AcceptHandler receives the
        /// first Communication row of the returned DataSet. On failure, the message goes to the
        /// status strip and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            this.communicationBindingSource.EndEdit();
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet returnDataSet = commonService.SetCommunicationDataSet(this.DataSet);
                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(returnDataSet.Tables["Communication"].Rows[0]);
                }
                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// EndEdit first so pending control edits count as changes. With no changes, it returns
        /// true without calling CancelHandler. Choosing Yes returns whatever HandleAccept returns,
        /// Cancel returns false, and No reports the unsaved DataSet to CancelHandler and returns
        /// true.
        /// </summary>
        public override bool HandleCancel()
        {
            this.communicationBindingSource.EndEdit();
            string changedMemberDetails = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            if (!string.IsNullOrEmpty(changedMemberDetails))
            {
                string message = changedMemberDetails + "\r\n\r\nSave Changes?";
                DialogResult dialogResult = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    // accept changes
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        this.CancelHandler(this.DataSet);
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// These three menu handlers only forward to the parameterless methods below.
        /// </summary>
        private void HandleAddEventCommunicationAttachments(object sender, EventArgs e)
        {
            this.HandleAddCommunicationAttachment();
        }

        private void HandleEditEventCommunicationAttachments(object sender, EventArgs e)
        {
            this.HandleEditCommunicationAttachment();
        }

        private void HandleDeleteEventCommunicationAttachments(object sender, EventArgs e)
        {
            this.HandleDeleteCommunicationAttachment();
        }

        /// <summary>
        /// Called by the attachment edit window when it accepts. Because that window is non-modal,
        /// this form may already be closed, hence the IsDisposed check. The grid row is matched by
        /// DataRow reference, scrolled into view if hidden, and its first cell selected; if no row
        /// matches, nothing is selected.
        /// </summary>
        private void AcceptCallbackCommunicationAttachment(object objRow)
        {
            if (this.IsDisposed)
            {
                return;
            }

            DataRow dataRow = objRow as DataRow;
            CommunicationAttachmentDR communicationAttachmentDR = new CommunicationAttachmentDR(dataRow);

            // Refresh first so the grid shows the values the edit window just wrote.
            this.dataGridViewBase_CommunicationAttachment.Refresh();
            foreach (DataGridViewRow dataGridViewRow in this.dataGridViewBase_CommunicationAttachment.Rows)
            {
                DataRowView dataRowView = (DataRowView)dataGridViewRow.DataBoundItem;
                DataView dataView = dataRowView.DataView;
                if (dataRowView.Row == dataRow)
                {
                    if (!(dataGridViewRow.Displayed))
                    {
                        this.dataGridViewBase_CommunicationAttachment.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    }
                    this.dataGridViewBase_CommunicationAttachment.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Wired only for the add path. Rows.Remove drops the placeholder row entirely, so an
        /// abandoned add leaves nothing behind to save.
        /// </summary>
        private void CancelAddCallbackCommunicationAttachment(object objRow)
        {
            if (this.IsDisposed)
            {
                return;
            }

            DataTable dataTable = this.DataSet.Tables["CommunicationAttachment"];
            dataTable.Rows.Remove(objRow as DataRow);
        }

        /// <summary>
        /// The row is added to the table before the window opens, so it already appears in the
        /// grid. Show does not block, so this method returns immediately and the outcome arrives
        /// later through AcceptCallback or CancelAddCallback.
        /// </summary>
        private void HandleAddCommunicationAttachment()
        {
            try
            {
                DataTable dataTable = this.DataSet.Tables["CommunicationAttachment"];
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                CommunicationAttachmentDR dataRowCommunicationAttachment = new CommunicationAttachmentDR(dataRow);

                CommunicationAttachmentEdit communicationAttachmentEdit = new CommunicationAttachmentEdit();
                communicationAttachmentEdit.DataRow = dataRow;
                communicationAttachmentEdit.MdiParent = this.MdiParent;
                communicationAttachmentEdit.CancelHandler = this.CancelAddCallbackCommunicationAttachment;
                communicationAttachmentEdit.AcceptHandler = this.AcceptCallbackCommunicationAttachment;
                communicationAttachmentEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// No CancelHandler is set, so cancelling an edit leaves the existing row as it was and in
        /// place.
        /// </summary>
        private void HandleEditCommunicationAttachment()
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();
                CommunicationAttachmentEdit communicationAttachmentEdit = new CommunicationAttachmentEdit();
                communicationAttachmentEdit.DataRow = dataRow;
                communicationAttachmentEdit.MdiParent = this.MdiParent;
                communicationAttachmentEdit.AcceptHandler = this.AcceptCallbackCommunicationAttachment;
                communicationAttachmentEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// DataRow.Delete marks a saved row as Deleted so the next save can remove it; a row that
        /// was only added is dropped at once. If no row is highlighted, the resulting exception
        /// message goes to the status strip.
        /// </summary>
        private void HandleDeleteCommunicationAttachment()
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Saves and rebinds as Print does. Only if TransportDateTime is still MinValue does it
        /// email or print according to the method, then stamp the current time and save a second
        /// time. If the record was already transported, nothing is sent and there is no second
        /// save, but the form still closes. Exceptions show in a dialog and keep the form open.
        /// </summary>
        private void button_TransportNow_Click(object sender, EventArgs e)
        {
            try
            {
                this.communicationBindingSource.EndEdit();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                this.DataSet = commonService.SetCommunicationDataSet(this.DataSet);
                this.bindSource();
                // AcceptChanges clears the row states after the first save, so the only change the
                // second save carries is the transport time stamped below.
                this.DataSet.AcceptChanges();

                CommunicationDR communicationDR = new CommunicationDR(this.DataSet.Tables["Communication"].Rows[0]);
                bool okToSave = false;
                if (communicationDR.TransportDateTime == DateTime.MinValue)
                {
                    if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Email)
                    {
                        commonService.EmailCommunication(communicationDR.Oid, string.Empty, string.Empty);
                    }

                    if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Printer)
                    {
                        MemoReport memoReport = new MemoReport();
                        memoReport.Initialise(this.DataSet);
                        memoReport.Print();
                    }

                    communicationDR.TransportDateTime = DateTime.Now;
                    okToSave = true;
                }
                if (okToSave)
                {
                    // The DataSet returned by this second save is not kept, and the form closes
                    // right afterwards.
                    commonService.SetCommunicationDataSet(this.DataSet);
                }
                this.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();

            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Because the saved DataSet's changes are accepted, a later Cancel finds no unsaved
        /// changes unless the user edits again after printing.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                this.communicationBindingSource.EndEdit();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Print and Preview save first and report from the returned DataSet. That copy
                // replaces the form's own DataSet and is rebound, with its row states accepted.
                this.DataSet = commonService.SetCommunicationDataSet(this.DataSet);
                this.bindSource();
                this.DataSet.AcceptChanges();
                MemoReport memoReport = new MemoReport();
                memoReport.Initialise(this.DataSet);
                memoReport.Print();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Follows the same save, rebind and accept steps as Print_Click, but opens a preview
        /// instead of sending the report to the printer.
        /// </summary>
        private void button_Preview_Click(object sender, EventArgs e)
        {
            try
            {
                this.communicationBindingSource.EndEdit();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                this.DataSet = commonService.SetCommunicationDataSet(this.DataSet);
                this.bindSource();
                this.DataSet.AcceptChanges();
                MemoReport memoReport = new MemoReport();
                memoReport.Initialise(this.DataSet);
                memoReport.ShowPreview();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        private void dataGridViewBase_CommunicationAttachment_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();
                // Throwing here sends a readable message to the exception dialog instead of
                // failing on the index below.
                if (dataRow == null)
                {
                    throw new Exception("Row not selected");
                }

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.PreviewCommunicationAttachment(Veldazo.HelperObject.ObjectToString(dataRow["PathAndFilename"]));
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Each selected file becomes a new attachment row with only PathAndFilename set, and no
        /// edit window is opened. The path is written through the wrapper before the row is added
        /// to the table. If the dialog is cancelled, nothing changes.
        /// </summary>
        private void button_QuickAddAttachments_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = true;
                DialogResult dialogResult = dialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    DataTable dataTable = this.DataSet.Tables["CommunicationAttachment"];
                    foreach (string fileName in dialog.FileNames)
                    {
                        DataRow dataRow = dataTable.NewRow();
                        CommunicationAttachmentDR communicationAttachmentDR = new CommunicationAttachmentDR(dataRow);
                        communicationAttachmentDR.PathAndFilename = fileName;
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// These four Leave handlers keep the association control in step with each lookup's
        /// IntValue once focus leaves the lookup, including for new records that Load did not seed.
        /// </summary>
        private void entityLookup1_Leave(object sender, EventArgs e)
        {
            communicationAssociationUserControl1.SetEntity(entityLookup1.IntValue);
        }

        private void personLookup1_Leave(object sender, EventArgs e)
        {
            communicationAssociationUserControl1.SetPerson(personLookup1.IntValue);
        }

        private void staffLookup1_Leave(object sender, EventArgs e)
        {
            communicationAssociationUserControl1.SetStaff(staffLookup1.IntValue);
        }

        /// <summary>
        /// Same sync as the entity, person and staff lookups, here for the account id.
        /// </summary>
        private void accountLookup1_Leave(object sender, EventArgs e)
        {
            communicationAssociationUserControl1.SetAccount(accountLookup1.IntValue);
        }
    }
}
