/*
 * Edits one communication record held in a DataSet that the caller must assign before the form
 * loads, binding its Communication row, an optional IncomingEmail row and its
 * CommunicationAttachment rows to the controls. Accept, Save and Transport, Save and Print, Save
 * and Preview and Save and Print as Memo all first push pending edits and save the whole set
 * through SetCommunicationDataSet, then act on the set the service returns. Reply and Forward mark
 * and save the current record, build a fresh DataSet for a new memo, open another instance of this
 * form on it and force this one closed. The transport association control is kept in step with the
 * Entity, Person, Staff and Account lookups, and it calls back into the form to fill in the
 * transport method and address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo {
  /// <summary>
  /// Editor form built on BaseEditForm, from which it inherits the accept and cancel buttons,
  /// AcceptHandler, CancelHandler, StatusStripText and FormCloseRequestBy that the handlers below
  /// use.
  /// </summary>
  public class CommunicationEdit : BaseEditForm {
    /// <summary>
    /// Must hold "Communication" and "CommunicationAttachment" tables before Load runs, and may
    /// hold "IncomingEmail". button_TransportNow_Click replaces it with the set the service
    /// returns.
    /// </summary>
    public DataSet DataSet;

    private IContainer components;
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
    private Button button_TransportNow;
    private Button Print;
    private DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
    private DataGridViewTextBoxColumn colPathAndFilename;
    private Button button_Preview;
    private Button button_QuickAddAttachments;
    private GeneralTextEdit generalTextEdit1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private DateEdit dateEdit1;
    private Label label7;
    private SwitchEdit switchEdit_Actioned;
    private Button button_ActionedAndSave;
    private Button button_Forward;
    private Button button_Reply;
    private NameEdit nameEdit4;
    private NameEdit nameEdit3;
    private NameEdit nameEdit2;
    private NameEdit nameEdit1;
    private Label label10;
    private Label label9;
    private Label label11;
    private Label label12;
    private TabPage tabPage3;
    private Label label13;
    private StaffLookup staffLookup1;
    private EntityLookup entityLookup1;
    private Label label14;
    private PersonLookup personLookup1;
    private Label label15;
    private Label label16;
    private AccountLookup accountLookup1;
    private DateTimeReadOnly dateTimeReadOnly_TransportDateTime;
    private Label label8;
    private Label label17;
    private GeneralTextEdit generalTextEdit_TransportAddress;
    private BaseCombo baseCombo_TransportMethod;
    private Label label18;
    private CommunicationTransportAssociationUserControl communicationAssociationUserControl1;
    private BaseCombo baseCombo_OwnedBy;
    private Label label19;
    private StaffLookup staffLookup2;
    private Label label20;
    private BindingSource bindingSource_IncomingEmail;
    private Button button_SaveAndPrintMemo;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The binding sources start with a row type as their DataSource so the
    /// bindings can be declared here, and bindSource later points them at the real tables. The body
    /// memo's MaxLength of 4000 matches the truncation in CreateNewCommunication.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationEdit));
      this.communicationBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.memoEdit_BodyNotes = new Veldazo.MemoEdit();
      this.button_QuickAddAttachments = new Veldazo.Button();
      this.dataGridViewBase_CommunicationAttachment = new Veldazo.DataGridViewBase();
      this.colPathAndFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.switchEdit_Active = new Veldazo.SwitchEdit();
      this.communicationTypeLookup_CommunicationType = new Veldazo.CommunicationTypeLookup();
      this.staffLookup_Staff = new Veldazo.StaffLookup();
      this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
      this.button_TransportNow = new Veldazo.Button();
      this.Print = new Veldazo.Button();
      this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
      this.button_Preview = new Veldazo.Button();
      this.dateEdit1 = new Veldazo.DateEdit();
      this.label7 = new System.Windows.Forms.Label();
      this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.baseCombo_OwnedBy = new Veldazo.BaseCombo();
      this.label19 = new System.Windows.Forms.Label();
      this.staffLookup2 = new Veldazo.StaffLookup();
      this.label20 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.staffLookup1 = new Veldazo.StaffLookup();
      this.entityLookup1 = new Veldazo.EntityLookup();
      this.label14 = new System.Windows.Forms.Label();
      this.personLookup1 = new Veldazo.PersonLookup();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.accountLookup1 = new Veldazo.AccountLookup();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.nameEdit4 = new Veldazo.NameEdit();
      this.bindingSource_IncomingEmail = new System.Windows.Forms.BindingSource(this.components);
      this.nameEdit3 = new Veldazo.NameEdit();
      this.nameEdit2 = new Veldazo.NameEdit();
      this.nameEdit1 = new Veldazo.NameEdit();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.switchEdit_Actioned = new Veldazo.SwitchEdit();
      this.button_ActionedAndSave = new Veldazo.Button();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.dateTimeReadOnly_TransportDateTime = new Veldazo.DateTimeReadOnly();
      this.label8 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.generalTextEdit_TransportAddress = new Veldazo.GeneralTextEdit();
      this.baseCombo_TransportMethod = new Veldazo.BaseCombo();
      this.label18 = new System.Windows.Forms.Label();
      this.communicationAssociationUserControl1 = new Veldazo.CommunicationTransportAssociationUserControl();
      this.button_Forward = new Veldazo.Button();
      this.button_Reply = new Veldazo.Button();
      this.button_SaveAndPrintMemo = new Veldazo.Button();
      ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_CommunicationAttachment)).BeginInit();
      this.tabControl1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource_IncomingEmail)).BeginInit();
      this.tabPage2.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
      this.button_Cancel.Location = new System.Drawing.Point(680, 539);
      // 
      // button_Accept
      // 
      this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
      this.button_Accept.Location = new System.Drawing.Point(580, 539);
      // 
      // communicationBindingSource
      // 
      this.communicationBindingSource.DataSource = typeof(Veldazo.CommunicationDR);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(7, 40);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(612, 20);
      this.label1.TabIndex = 0;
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
      this.label3.Location = new System.Drawing.Point(7, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(612, 20);
      this.label3.TabIndex = 2;
      this.label3.Text = "Communication Type";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(641, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(138, 20);
      this.label4.TabIndex = 6;
      this.label4.Text = "Entered by Staff";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(641, 40);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(138, 20);
      this.label5.TabIndex = 8;
      this.label5.Text = "Entered Date Time";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(460, 6);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(311, 20);
      this.label6.TabIndex = 12;
      this.label6.Text = "Internal Notes";
      this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
      this.splitContainer1.Location = new System.Drawing.Point(7, 80);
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
      this.splitContainer1.Size = new System.Drawing.Size(612, 259);
      this.splitContainer1.SplitterDistance = 173;
      this.splitContainer1.TabIndex = 4;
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
      this.memoEdit_BodyNotes.Size = new System.Drawing.Size(609, 153);
      this.memoEdit_BodyNotes.TabIndex = 1;
      // 
      // button_QuickAddAttachments
      // 
      this.button_QuickAddAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button_QuickAddAttachments.Location = new System.Drawing.Point(518, 3);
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
      this.dataGridViewBase_CommunicationAttachment.Size = new System.Drawing.Size(512, 82);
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
      this.switchEdit_Active.Location = new System.Drawing.Point(641, 80);
      this.switchEdit_Active.Name = "switchEdit_Active";
      this.switchEdit_Active.Size = new System.Drawing.Size(138, 20);
      this.switchEdit_Active.TabIndex = 10;
      this.switchEdit_Active.Text = "Active";
      this.switchEdit_Active.UseVisualStyleBackColor = true;
      // 
      // communicationTypeLookup_CommunicationType
      // 
      this.communicationTypeLookup_CommunicationType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "CommunicationType", true));
      this.communicationTypeLookup_CommunicationType.IntValue = 0;
      this.communicationTypeLookup_CommunicationType.Location = new System.Drawing.Point(7, 20);
      this.communicationTypeLookup_CommunicationType.Name = "communicationTypeLookup_CommunicationType";
      this.communicationTypeLookup_CommunicationType.ReadOnly = false;
      this.communicationTypeLookup_CommunicationType.Size = new System.Drawing.Size(612, 20);
      this.communicationTypeLookup_CommunicationType.TabIndex = 3;
      this.communicationTypeLookup_CommunicationType.Value = 0;
      // 
      // staffLookup_Staff
      // 
      this.staffLookup_Staff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "EnteredByStaff", true));
      this.staffLookup_Staff.IntValue = 0;
      this.staffLookup_Staff.Location = new System.Drawing.Point(641, 20);
      this.staffLookup_Staff.Name = "staffLookup_Staff";
      this.staffLookup_Staff.ReadOnly = true;
      this.staffLookup_Staff.Size = new System.Drawing.Size(138, 20);
      this.staffLookup_Staff.TabIndex = 7;
      this.staffLookup_Staff.Value = 0;
      // 
      // memoEdit_InternalNotes
      // 
      this.memoEdit_InternalNotes.AcceptsReturn = true;
      this.memoEdit_InternalNotes.BackColor = System.Drawing.Color.White;
      this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "InternalNotes", true));
      this.memoEdit_InternalNotes.Location = new System.Drawing.Point(460, 26);
      this.memoEdit_InternalNotes.MaxLength = 1024;
      this.memoEdit_InternalNotes.Multiline = true;
      this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
      this.memoEdit_InternalNotes.Size = new System.Drawing.Size(311, 61);
      this.memoEdit_InternalNotes.TabIndex = 13;
      // 
      // button_TransportNow
      // 
      this.button_TransportNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.button_TransportNow.BackColor = System.Drawing.Color.White;
      this.button_TransportNow.Location = new System.Drawing.Point(397, 140);
      this.button_TransportNow.Name = "button_TransportNow";
      this.button_TransportNow.Size = new System.Drawing.Size(193, 23);
      this.button_TransportNow.TabIndex = 7;
      this.button_TransportNow.Text = "Save and Transport Now";
      this.button_TransportNow.UseVisualStyleBackColor = false;
      this.button_TransportNow.Click += new System.EventHandler(this.button_TransportNow_Click);
      // 
      // Print
      // 
      this.Print.Location = new System.Drawing.Point(641, 179);
      this.Print.Name = "Print";
      this.Print.Size = new System.Drawing.Size(138, 23);
      this.Print.TabIndex = 14;
      this.Print.Text = "Save && Print";
      this.Print.UseVisualStyleBackColor = true;
      this.Print.Click += new System.EventHandler(this.Print_Click);
      // 
      // dateTimeReadOnly_EnteredDateTime
      // 
      this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
      this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "EnteredDateTime", true));
      this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
      this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(641, 60);
      this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
      this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
      this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(138, 20);
      this.dateTimeReadOnly_EnteredDateTime.TabIndex = 9;
      // 
      // button_Preview
      // 
      this.button_Preview.Location = new System.Drawing.Point(641, 150);
      this.button_Preview.Name = "button_Preview";
      this.button_Preview.Size = new System.Drawing.Size(138, 23);
      this.button_Preview.TabIndex = 13;
      this.button_Preview.Text = "Save && Preview";
      this.button_Preview.UseVisualStyleBackColor = true;
      this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
      // 
      // dateEdit1
      // 
      this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "DeleteDate", true));
      this.dateEdit1.Location = new System.Drawing.Point(641, 124);
      this.dateEdit1.Name = "dateEdit1";
      this.dateEdit1.Size = new System.Drawing.Size(138, 20);
      this.dateEdit1.TabIndex = 12;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(641, 104);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(138, 20);
      this.label7.TabIndex = 11;
      this.label7.Text = "Delete Date";
      this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // generalTextEdit1
      // 
      this.generalTextEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "Description", true));
      this.generalTextEdit1.Location = new System.Drawing.Point(7, 60);
      this.generalTextEdit1.Name = "generalTextEdit1";
      this.generalTextEdit1.Size = new System.Drawing.Size(612, 20);
      this.generalTextEdit1.TabIndex = 1;
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Location = new System.Drawing.Point(4, 345);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(783, 201);
      this.tabControl1.TabIndex = 5;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.baseCombo_OwnedBy);
      this.tabPage3.Controls.Add(this.label19);
      this.tabPage3.Controls.Add(this.staffLookup2);
      this.tabPage3.Controls.Add(this.label20);
      this.tabPage3.Controls.Add(this.label13);
      this.tabPage3.Controls.Add(this.staffLookup1);
      this.tabPage3.Controls.Add(this.entityLookup1);
      this.tabPage3.Controls.Add(this.label14);
      this.tabPage3.Controls.Add(this.personLookup1);
      this.tabPage3.Controls.Add(this.memoEdit_InternalNotes);
      this.tabPage3.Controls.Add(this.label15);
      this.tabPage3.Controls.Add(this.label16);
      this.tabPage3.Controls.Add(this.accountLookup1);
      this.tabPage3.Controls.Add(this.label6);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(775, 175);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Associations and Internal Notes";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // baseCombo_OwnedBy
      // 
      this.baseCombo_OwnedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.baseCombo_OwnedBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.communicationBindingSource, "OwnedBy", true));
      this.baseCombo_OwnedBy.DataSource = null;
      this.baseCombo_OwnedBy.DisplayMember = "";
      this.baseCombo_OwnedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo_OwnedBy.Location = new System.Drawing.Point(253, 66);
      this.baseCombo_OwnedBy.Name = "baseCombo_OwnedBy";
      this.baseCombo_OwnedBy.ReadOnly = false;
      this.baseCombo_OwnedBy.Size = new System.Drawing.Size(187, 21);
      this.baseCombo_OwnedBy.TabIndex = 11;
      this.baseCombo_OwnedBy.ValueMember = "";
      // 
      // label19
      // 
      this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.label19.Location = new System.Drawing.Point(253, 46);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(187, 20);
      this.label19.TabIndex = 10;
      this.label19.Text = "Owned by Status";
      this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // staffLookup2
      // 
      this.staffLookup2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.staffLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "OwnedByStaff", true));
      this.staffLookup2.IntValue = 0;
      this.staffLookup2.Location = new System.Drawing.Point(253, 26);
      this.staffLookup2.Name = "staffLookup2";
      this.staffLookup2.ReadOnly = false;
      this.staffLookup2.Size = new System.Drawing.Size(187, 20);
      this.staffLookup2.TabIndex = 9;
      this.staffLookup2.Value = 0;
      // 
      // label20
      // 
      this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.label20.Location = new System.Drawing.Point(253, 6);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(187, 20);
      this.label20.TabIndex = 8;
      this.label20.Text = "Owned by Staff";
      this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label13
      // 
      this.label13.Location = new System.Drawing.Point(8, 6);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(228, 20);
      this.label13.TabIndex = 0;
      this.label13.Text = "Entity";
      this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // staffLookup1
      // 
      this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Staff", true));
      this.staffLookup1.IntValue = 0;
      this.staffLookup1.Location = new System.Drawing.Point(8, 106);
      this.staffLookup1.Name = "staffLookup1";
      this.staffLookup1.ReadOnly = false;
      this.staffLookup1.Size = new System.Drawing.Size(228, 20);
      this.staffLookup1.TabIndex = 5;
      this.staffLookup1.Value = 0;
      this.staffLookup1.Leave += new System.EventHandler(this.staffLookup1_Leave);
      // 
      // entityLookup1
      // 
      this.entityLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Entity", true));
      this.entityLookup1.IntValue = 0;
      this.entityLookup1.Location = new System.Drawing.Point(8, 26);
      this.entityLookup1.Name = "entityLookup1";
      this.entityLookup1.ReadOnly = false;
      this.entityLookup1.Size = new System.Drawing.Size(228, 20);
      this.entityLookup1.TabIndex = 1;
      this.entityLookup1.Value = 0;
      this.entityLookup1.Leave += new System.EventHandler(this.entityLookup1_Leave);
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point(8, 86);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(228, 20);
      this.label14.TabIndex = 4;
      this.label14.Text = "Staff (Communication relates to staff member)";
      this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // personLookup1
      // 
      this.personLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Person", true));
      this.personLookup1.IntValue = 0;
      this.personLookup1.Location = new System.Drawing.Point(8, 66);
      this.personLookup1.Name = "personLookup1";
      this.personLookup1.ReadOnly = false;
      this.personLookup1.Size = new System.Drawing.Size(228, 20);
      this.personLookup1.TabIndex = 3;
      this.personLookup1.Value = 0;
      this.personLookup1.Leave += new System.EventHandler(this.personLookup1_Leave);
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point(8, 126);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(228, 20);
      this.label15.TabIndex = 6;
      this.label15.Text = "Account";
      this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label16
      // 
      this.label16.Location = new System.Drawing.Point(8, 46);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(228, 20);
      this.label16.TabIndex = 2;
      this.label16.Text = "Person";
      this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // accountLookup1
      // 
      this.accountLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "Account", true));
      this.accountLookup1.IntValue = 0;
      this.accountLookup1.Location = new System.Drawing.Point(8, 146);
      this.accountLookup1.Name = "accountLookup1";
      this.accountLookup1.ReadOnly = false;
      this.accountLookup1.Size = new System.Drawing.Size(228, 20);
      this.accountLookup1.TabIndex = 7;
      this.accountLookup1.Value = 0;
      this.accountLookup1.Leave += new System.EventHandler(this.accountLookup1_Leave);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.nameEdit4);
      this.tabPage1.Controls.Add(this.nameEdit3);
      this.tabPage1.Controls.Add(this.nameEdit2);
      this.tabPage1.Controls.Add(this.nameEdit1);
      this.tabPage1.Controls.Add(this.label10);
      this.tabPage1.Controls.Add(this.label9);
      this.tabPage1.Controls.Add(this.label11);
      this.tabPage1.Controls.Add(this.label12);
      this.tabPage1.Controls.Add(this.switchEdit_Actioned);
      this.tabPage1.Controls.Add(this.button_ActionedAndSave);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(775, 175);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Incoming Email Details";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // nameEdit4
      // 
      this.nameEdit4.BackColor = System.Drawing.Color.DimGray;
      this.nameEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_IncomingEmail, "ReplyAddressString", true));
      this.nameEdit4.ForeColor = System.Drawing.Color.Magenta;
      this.nameEdit4.Location = new System.Drawing.Point(293, 63);
      this.nameEdit4.Name = "nameEdit4";
      this.nameEdit4.ReadOnly = true;
      this.nameEdit4.Size = new System.Drawing.Size(265, 20);
      this.nameEdit4.TabIndex = 7;
      // 
      // bindingSource_IncomingEmail
      // 
      this.bindingSource_IncomingEmail.DataSource = typeof(Veldazo.IncomingEmailDR);
      // 
      // nameEdit3
      // 
      this.nameEdit3.BackColor = System.Drawing.Color.DimGray;
      this.nameEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_IncomingEmail, "CcAddressString", true));
      this.nameEdit3.ForeColor = System.Drawing.Color.Magenta;
      this.nameEdit3.Location = new System.Drawing.Point(12, 63);
      this.nameEdit3.Name = "nameEdit3";
      this.nameEdit3.ReadOnly = true;
      this.nameEdit3.Size = new System.Drawing.Size(265, 20);
      this.nameEdit3.TabIndex = 3;
      // 
      // nameEdit2
      // 
      this.nameEdit2.BackColor = System.Drawing.Color.DimGray;
      this.nameEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_IncomingEmail, "FromAddressString", true));
      this.nameEdit2.ForeColor = System.Drawing.Color.Magenta;
      this.nameEdit2.Location = new System.Drawing.Point(293, 23);
      this.nameEdit2.Name = "nameEdit2";
      this.nameEdit2.ReadOnly = true;
      this.nameEdit2.Size = new System.Drawing.Size(265, 20);
      this.nameEdit2.TabIndex = 5;
      // 
      // nameEdit1
      // 
      this.nameEdit1.BackColor = System.Drawing.Color.DimGray;
      this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_IncomingEmail, "ToAddressString", true));
      this.nameEdit1.ForeColor = System.Drawing.Color.Magenta;
      this.nameEdit1.Location = new System.Drawing.Point(12, 23);
      this.nameEdit1.Name = "nameEdit1";
      this.nameEdit1.ReadOnly = true;
      this.nameEdit1.Size = new System.Drawing.Size(265, 20);
      this.nameEdit1.TabIndex = 1;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(293, 43);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(265, 20);
      this.label10.TabIndex = 6;
      this.label10.Text = "Reply To";
      this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(12, 43);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(265, 20);
      this.label9.TabIndex = 2;
      this.label9.Text = "CC";
      this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(293, 3);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(265, 20);
      this.label11.TabIndex = 4;
      this.label11.Text = "From";
      this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(12, 3);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(265, 20);
      this.label12.TabIndex = 0;
      this.label12.Text = "To";
      this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // switchEdit_Actioned
      // 
      this.switchEdit_Actioned.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_IncomingEmail, "Actioned", true));
      this.switchEdit_Actioned.Location = new System.Drawing.Point(586, 23);
      this.switchEdit_Actioned.Name = "switchEdit_Actioned";
      this.switchEdit_Actioned.Size = new System.Drawing.Size(138, 20);
      this.switchEdit_Actioned.TabIndex = 8;
      this.switchEdit_Actioned.Text = "&Actioned";
      this.switchEdit_Actioned.UseVisualStyleBackColor = false;
      // 
      // button_ActionedAndSave
      // 
      this.button_ActionedAndSave.Location = new System.Drawing.Point(586, 60);
      this.button_ActionedAndSave.Name = "button_ActionedAndSave";
      this.button_ActionedAndSave.Size = new System.Drawing.Size(138, 23);
      this.button_ActionedAndSave.TabIndex = 11;
      this.button_ActionedAndSave.Text = "Mark Actioned and Save";
      this.button_ActionedAndSave.UseVisualStyleBackColor = true;
      this.button_ActionedAndSave.Click += new System.EventHandler(this.button_ActionedAndSave_Click);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.dateTimeReadOnly_TransportDateTime);
      this.tabPage2.Controls.Add(this.label8);
      this.tabPage2.Controls.Add(this.label17);
      this.tabPage2.Controls.Add(this.generalTextEdit_TransportAddress);
      this.tabPage2.Controls.Add(this.baseCombo_TransportMethod);
      this.tabPage2.Controls.Add(this.label18);
      this.tabPage2.Controls.Add(this.communicationAssociationUserControl1);
      this.tabPage2.Controls.Add(this.button_TransportNow);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(775, 175);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Outgoing Transport Details";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // dateTimeReadOnly_TransportDateTime
      // 
      this.dateTimeReadOnly_TransportDateTime.BackColor = System.Drawing.Color.DimGray;
      this.dateTimeReadOnly_TransportDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationBindingSource, "TransportDateTime", true));
      this.dateTimeReadOnly_TransportDateTime.ForeColor = System.Drawing.Color.Magenta;
      this.dateTimeReadOnly_TransportDateTime.Location = new System.Drawing.Point(406, 114);
      this.dateTimeReadOnly_TransportDateTime.Name = "dateTimeReadOnly_TransportDateTime";
      this.dateTimeReadOnly_TransportDateTime.ReadOnly = true;
      this.dateTimeReadOnly_TransportDateTime.Size = new System.Drawing.Size(193, 20);
      this.dateTimeReadOnly_TransportDateTime.TabIndex = 6;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(406, 94);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(193, 20);
      this.label8.TabIndex = 5;
      this.label8.Text = "Transport Date Time";
      this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label17
      // 
      this.label17.Location = new System.Drawing.Point(406, 54);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(228, 20);
      this.label17.TabIndex = 3;
      this.label17.Text = "Transport Address";
      this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // generalTextEdit_TransportAddress
      // 
      this.generalTextEdit_TransportAddress.BackColor = System.Drawing.Color.White;
      this.generalTextEdit_TransportAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.communicationBindingSource, "TransportAddress", true));
      this.generalTextEdit_TransportAddress.Location = new System.Drawing.Point(406, 74);
      this.generalTextEdit_TransportAddress.Name = "generalTextEdit_TransportAddress";
      this.generalTextEdit_TransportAddress.Size = new System.Drawing.Size(228, 20);
      this.generalTextEdit_TransportAddress.TabIndex = 4;
      // 
      // baseCombo_TransportMethod
      // 
      this.baseCombo_TransportMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.communicationBindingSource, "TransportMethod", true));
      this.baseCombo_TransportMethod.DataSource = null;
      this.baseCombo_TransportMethod.DisplayMember = "";
      this.baseCombo_TransportMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo_TransportMethod.Location = new System.Drawing.Point(406, 33);
      this.baseCombo_TransportMethod.Name = "baseCombo_TransportMethod";
      this.baseCombo_TransportMethod.ReadOnly = false;
      this.baseCombo_TransportMethod.Size = new System.Drawing.Size(228, 21);
      this.baseCombo_TransportMethod.TabIndex = 2;
      this.baseCombo_TransportMethod.ValueMember = "";
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(406, 13);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(228, 20);
      this.label18.TabIndex = 1;
      this.label18.Text = "Transport Method";
      this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // communicationAssociationUserControl1
      // 
      this.communicationAssociationUserControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.communicationAssociationUserControl1.Location = new System.Drawing.Point(17, 19);
      this.communicationAssociationUserControl1.Name = "communicationAssociationUserControl1";
      this.communicationAssociationUserControl1.Size = new System.Drawing.Size(370, 118);
      this.communicationAssociationUserControl1.TabIndex = 0;
      // 
      // button_Forward
      // 
      this.button_Forward.Location = new System.Drawing.Point(641, 309);
      this.button_Forward.Name = "button_Forward";
      this.button_Forward.Size = new System.Drawing.Size(138, 23);
      this.button_Forward.TabIndex = 10;
      this.button_Forward.Text = "Forward (New Memo)";
      this.button_Forward.UseVisualStyleBackColor = true;
      this.button_Forward.Click += new System.EventHandler(this.button_Forward_Click);
      // 
      // button_Reply
      // 
      this.button_Reply.Location = new System.Drawing.Point(641, 282);
      this.button_Reply.Name = "button_Reply";
      this.button_Reply.Size = new System.Drawing.Size(138, 23);
      this.button_Reply.TabIndex = 9;
      this.button_Reply.Text = "Reply (New Memo)";
      this.button_Reply.UseVisualStyleBackColor = true;
      this.button_Reply.Click += new System.EventHandler(this.button_Reply_Click);
      // 
      // button_SaveAndPrintMemo
      // 
      this.button_SaveAndPrintMemo.Location = new System.Drawing.Point(641, 208);
      this.button_SaveAndPrintMemo.Name = "button_SaveAndPrintMemo";
      this.button_SaveAndPrintMemo.Size = new System.Drawing.Size(138, 23);
      this.button_SaveAndPrintMemo.TabIndex = 103;
      this.button_SaveAndPrintMemo.Text = "Save && Print as Memo";
      this.button_SaveAndPrintMemo.UseVisualStyleBackColor = true;
      this.button_SaveAndPrintMemo.Click += new System.EventHandler(this.button_SaveAndPrintMemo_Click);
      // 
      // CommunicationEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 573);
      this.Controls.Add(this.button_SaveAndPrintMemo);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.dateEdit1);
      this.Controls.Add(this.generalTextEdit1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.communicationTypeLookup_CommunicationType);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.Print);
      this.Controls.Add(this.staffLookup_Staff);
      this.Controls.Add(this.button_Forward);
      this.Controls.Add(this.button_Preview);
      this.Controls.Add(this.button_Reply);
      this.Controls.Add(this.switchEdit_Active);
      this.MinimumSize = new System.Drawing.Size(0, 0);
      this.Name = "CommunicationEdit";
      this.Text = "Communication Edit";
      this.Load += new System.EventHandler(this.CommunicationEdit_Load);
      this.Controls.SetChildIndex(this.switchEdit_Active, 0);
      this.Controls.SetChildIndex(this.button_Reply, 0);
      this.Controls.SetChildIndex(this.button_Preview, 0);
      this.Controls.SetChildIndex(this.button_Forward, 0);
      this.Controls.SetChildIndex(this.staffLookup_Staff, 0);
      this.Controls.SetChildIndex(this.Print, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.dateTimeReadOnly_EnteredDateTime, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.splitContainer1, 0);
      this.Controls.SetChildIndex(this.communicationTypeLookup_CommunicationType, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.generalTextEdit1, 0);
      this.Controls.SetChildIndex(this.dateEdit1, 0);
      this.Controls.SetChildIndex(this.tabControl1, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_SaveAndPrintMemo, 0);
      ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_CommunicationAttachment)).EndInit();
      this.tabControl1.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource_IncomingEmail)).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// The callback and the enum-filled combos can only be set up after InitializeComponent has
    /// created the controls. DoNotSend and Staff are passed to InitialiseComboUsingEnum as the
    /// transport-method and owned-by arguments.
    /// </summary>
    public CommunicationEdit() {
      InitializeComponent();
      communicationAssociationUserControl1.SetAddTransportDetails(new CommunicationTransportAssociationUserControl.AddTransportDetails(CallBackAddTransport));
      this.baseCombo_TransportMethod.InitialiseComboUsingEnum(typeof(enumCommunicationTransportMethod), enumCommunicationTransportMethod.DoNotSend);
      this.baseCombo_OwnedBy.InitialiseComboUsingEnum(typeof(enumOwnedBy), enumOwnedBy.Staff);
    }

    /// <summary>
    /// Points all three bound controls at the current DataSet's tables. It runs on Load and again
    /// after Transport Now swaps in the returned DataSet. When there is no IncomingEmail table,
    /// that binding source keeps its design-time type-only source.
    /// </summary>
    private void bindSource() {
      communicationBindingSource.DataSource = DataSet.Tables["Communication"];
      if (DataSet.Tables.Contains("IncomingEmail"))
        bindingSource_IncomingEmail.DataSource = DataSet.Tables["IncomingEmail"];
      dataGridViewBase_CommunicationAttachment.DataSource = DataSet.Tables["CommunicationAttachment"];
    }

    /// <summary>
    /// Binding has to happen before the grid's context menu is extended and before the
    /// communication wrapper is read. The association control is then seeded with the saved Entity,
    /// Account, Staff and Person, because the lookups' Leave handlers only update it after the user
    /// has visited them.
    /// </summary>
    private void CommunicationEdit_Load(object sender, EventArgs e) {
      MoveCancelAndAcceptButton();
      dataGridViewBase_CommunicationAttachment.SetDefaultsForADataGridView();

      bindSource();

      ContextMenuStrip contextMenuStripCmm = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_CommunicationAttachment);

      // The shortcuts are F8 to add, F12 to edit and Shift+F9 to delete. Each item goes through a
      // thin wrapper to the matching Handle method below.
      contextMenuStripCmm.Items.Add(new ToolStripMenuItem("Add Communication Attachment", Image.Add, new EventHandler(HandleAddEventCommunicationAttachments), Keys.F8));
      contextMenuStripCmm.Items.Add(new ToolStripMenuItem("Edit Communication Attachment", Image.Edit, new EventHandler(HandleEditEventCommunicationAttachments), Keys.F12));
      contextMenuStripCmm.Items.Add(new ToolStripMenuItem("Delete Communication Attachment", Image.Clear, new EventHandler(HandleDeleteEventCommunicationAttachments), Keys.F9 | Keys.Shift));

      CommunicationDR thisCommunicationDR = new CommunicationDR(DataSet);
      // An Oid of zero or less is treated as a record not yet saved, so the title gets " - NEW"
      // and no Oid goes to the status panel.
      if (thisCommunicationDR.Oid <= 0)
        this.Text = this.Text + " - NEW";
      else {
        this.Text = this.Text + " - " + thisCommunicationDR.Description;
        SetStatusPanelOid(thisCommunicationDR.Oid.ToString());
      }

      communicationAssociationUserControl1.SetEntity(thisCommunicationDR.Entity);
      communicationAssociationUserControl1.SetAccount(thisCommunicationDR.Account);
      communicationAssociationUserControl1.SetStaff(thisCommunicationDR.Staff);
      communicationAssociationUserControl1.SetPerson(thisCommunicationDR.Person);
    }

    /// <summary>
    /// The association control calls this when a transport target is picked. If the method already
    /// selected in the combo matches, the new address is joined onto the existing text with ";".
    /// For example, a field holding "A" plus a callback carrying "B" gives "A;B". Otherwise the
    /// field is replaced and the combo switches to the incoming method.
    /// </summary>
    private void CallBackAddTransport(enumCommunicationTransportMethod transportMethod, string transportAddress) {
      enumCommunicationTransportMethod selectedTransportMethod = (enumCommunicationTransportMethod)baseCombo_TransportMethod.SelectedValue;
      string workingTransportAddress = this.generalTextEdit_TransportAddress.Text;

      if (transportMethod == selectedTransportMethod) {
        workingTransportAddress = HelperString.AddWithDelimiter(workingTransportAddress, transportAddress, ";");
        this.generalTextEdit_TransportAddress.Text = workingTransportAddress;
      } else {
        this.generalTextEdit_TransportAddress.Text = transportAddress;
        baseCombo_TransportMethod.SelectedValue = transportMethod;
      }
      // Setting the time back to MinValue marks the communication as not yet transported, which is
      // the condition button_TransportNow_Click tests before it sends anything.
      dateTimeReadOnly_TransportDateTime.Value = DateTime.MinValue;
    }

    /// <summary>
    /// EndEdit commits the values held by the bound controls into the current rows, so the save
    /// includes the last field edited. AcceptHandler receives the first Communication row of the
    /// service's returned set, not a row from this form's DataSet. A failed save shows its message
    /// in the status strip and returns false, so the form stays open.
    /// </summary>
    public override bool HandleAccept() {
      this.communicationBindingSource.EndEdit();
      this.bindingSource_IncomingEmail.EndEdit();

      try {
        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet returnDataSet = commonServices.SetCommunicationDataSet(DataSet);
        if (AcceptHandler != null)
          AcceptHandler(returnDataSet.Tables["Communication"].Rows[0]);

        return true;
      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }

      return false;
    }

    /// <summary>
    /// When GetMemberChangedDetails reports no changes, this returns true without asking and
    /// without calling CancelHandler. With changes, Yes saves through HandleAccept and returns that
    /// result, Cancel returns false to keep the form open, and No passes the unsaved DataSet to
    /// CancelHandler before returning true.
    /// </summary>
    public override bool HandleCancel() {
      this.communicationBindingSource.EndEdit();
      this.bindingSource_IncomingEmail.EndEdit();

      string changesMade = HelperDataSet.GetMemberChangedDetails(DataSet);
      if (!string.IsNullOrEmpty(changesMade)) {
        string message = changesMade + "\r\n\r\nSave Changes?";
        DialogResult Result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        if (Result == System.Windows.Forms.DialogResult.Yes) {
          if (HandleAccept())
            return true;
          else
            return false;
        } else if (Result == System.Windows.Forms.DialogResult.Cancel) {
          return false;
        } else if (Result == System.Windows.Forms.DialogResult.No) {
          if (CancelHandler != null)
            CancelHandler(DataSet);
          return true;
        }
      }

      return true;
    }

    /// <summary>
    /// Context-menu entry points; the three wrappers only adapt the EventHandler signature to the
    /// parameterless Handle methods.
    /// </summary>
    private void HandleAddEventCommunicationAttachments(object sender, System.EventArgs e) {
      HandleAddCommunicationAttachment();
    }

    private void HandleEditEventCommunicationAttachments(object sender, System.EventArgs e) {
      HandleEditCommunicationAttachment();
    }

    private void HandleDeleteEventCommunicationAttachments(object sender, System.EventArgs e) {
      HandleDeleteCommunicationAttachment();
    }

    /// <summary>
    /// Called by the non-modal attachment editor, which can finish after this form has closed,
    /// hence the IsDisposed guard. It searches the grid for the row the editor saved, scrolls it to
    /// the top if it is off screen and selects its first cell. If no grid row matches, nothing is
    /// selected.
    /// </summary>
    private void AcceptCallbackCommunicationAttachment(Object objRow) {
      if (base.IsDisposed)
        return;

      DataRow thisRow = objRow as DataRow;
      CommunicationAttachmentDR thisCommunicationAttachmentDR = new CommunicationAttachmentDR(thisRow);

      dataGridViewBase_CommunicationAttachment.Refresh();
      // Find the associated row and select it
      foreach (DataGridViewRow dataGridViewRow in dataGridViewBase_CommunicationAttachment.Rows) {
        DataRowView dataRowView = (DataRowView)dataGridViewRow.DataBoundItem;
        if (dataRowView.Row == thisRow) {
          if (!dataGridViewRow.Displayed) {
            // The row lies outside the displayed set of rows. Scroll to make it first row.
            dataGridViewBase_CommunicationAttachment.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
          }
          // Select the row
          dataGridViewBase_CommunicationAttachment.CurrentCell = dataGridViewRow.Cells[0];
          dataGridViewRow.Selected = true;
          dataGridViewRow.Cells[0].Selected = true;
          break;
        }
      }
    }

    /// <summary>
    /// Undoes the blank row that HandleAddCommunicationAttachment added before opening the editor.
    /// Rows.Remove drops the row from the table outright instead of leaving a Deleted row behind.
    /// </summary>
    private void CancelAddCallbackCommunicationAttachment(Object objRow) {
      if (base.IsDisposed)
        return;

      DataTable dataTable = this.DataSet.Tables["CommunicationAttachment"];
      dataTable.Rows.Remove(objRow as DataRow);
    }

    /// <summary>
    /// The new row is added to the table before the editor opens, so it shows in the grid at once.
    /// The editor is shown non-modally, so this method returns straight away, and its outcome comes
    /// back later through AcceptHandler or CancelHandler.
    /// </summary>
    private void HandleAddCommunicationAttachment() {
      try {
        DataTable dataTable = DataSet.Tables["CommunicationAttachment"];
        DataRow dataRow = dataTable.NewRow();
        dataTable.Rows.Add(dataRow);
        CommunicationAttachmentDR thisCommunicationAttachmentDR = new CommunicationAttachmentDR(dataRow);

        CommunicationAttachmentEdit thisCommunicationAttachmentEdit = new CommunicationAttachmentEdit();
        thisCommunicationAttachmentEdit.DataRow = dataRow;
        thisCommunicationAttachmentEdit.MdiParent = this.MdiParent;
        thisCommunicationAttachmentEdit.CancelHandler = CancelAddCallbackCommunicationAttachment;
        thisCommunicationAttachmentEdit.AcceptHandler = AcceptCallbackCommunicationAttachment;
        thisCommunicationAttachmentEdit.Show();

      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Unlike the add path, no CancelHandler is set, so cancelling the editor never calls back into
    /// this form.
    /// </summary>
    private void HandleEditCommunicationAttachment() {
      try {
        DataRow dataRow = dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();

        CommunicationAttachmentEdit thisCommunicationAttachmentEdit = new CommunicationAttachmentEdit();
        thisCommunicationAttachmentEdit.DataRow = dataRow;
        thisCommunicationAttachmentEdit.MdiParent = this.MdiParent;
        thisCommunicationAttachmentEdit.AcceptHandler = AcceptCallbackCommunicationAttachment;
        thisCommunicationAttachmentEdit.Show();

      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    private void HandleDeleteCommunicationAttachment() {
      try {
        DataRow dataRow = dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();
        // DataRow.Delete removes a row that was added and never accepted, and only marks an
        // existing row as Deleted so the save can send the deletion. An exception, such as one
        // caused by no highlighted row, ends up in the status strip.
        dataRow.Delete();

      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Saves, adopts the returned DataSet, rebinds and calls AcceptChanges so that those rows count
    /// as unchanged. Sending only happens while TransportDateTime is still MinValue. EmailSource
    /// asks the service to email by Oid, and Printed prints a MemoReport of the returned set. Phone
    /// and InPerson do nothing here, and any other method just stamps the current time. The set is
    /// then saved again, and the form is closed with ProgramMustClose. Any failure leaves the form
    /// open with the exception displayed.
    /// </summary>
    private void button_TransportNow_Click(object sender, EventArgs e) {
      try {
        communicationBindingSource.EndEdit();
        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet returnDataSet = commonServices.SetCommunicationDataSet(this.DataSet);
        this.DataSet = returnDataSet;
        bindSource();
        this.DataSet.AcceptChanges();

        // This row wrapper reads from returnDataSet, which is now the same object as this.DataSet.
        // That is why the timestamp set below goes out in the second save.
        CommunicationDR thisCommunicationDR = new CommunicationDR(returnDataSet.Tables["Communication"].Rows[0]);
        if (thisCommunicationDR.TransportDateTime == DateTime.MinValue) {
          if (thisCommunicationDR.TransportMethod == enumCommunicationTransportMethod.EmailSource) {
            commonServices.EmailCommunication(thisCommunicationDR.Oid, String.Empty, String.Empty);
          } else if (thisCommunicationDR.TransportMethod == enumCommunicationTransportMethod.Printed) {
            MemoReport memoReport = new MemoReport();
            memoReport.Initialise(returnDataSet);
            memoReport.Print();
          } else if (thisCommunicationDR.TransportMethod != enumCommunicationTransportMethod.Phone &&
                    thisCommunicationDR.TransportMethod != enumCommunicationTransportMethod.InPerson) {
            thisCommunicationDR.TransportDateTime = DateTime.Now;
          }
        }

        commonServices.SetCommunicationDataSet(this.DataSet);
        base.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
        this.Close();

      } catch (Exception ex) {
        BaseForm.DisplayException(ex);
      }
    }

    /// <summary>
    /// Only the communication binding is committed before saving. After the save, the returned set
    /// decides what gets printed: when it has at least one attachment row, the service prints the
    /// attachment path read through a wrapper over that table, otherwise it prints the
    /// communication report by Oid. The form keeps its own DataSet, because the returned one is
    /// only read here.
    /// </summary>
    private void Print_Click(object sender, EventArgs e) {
      try {
        communicationBindingSource.EndEdit();
        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet returnDataSet = commonServices.SetCommunicationDataSet(this.DataSet);
        DataTable dataTable = returnDataSet.Tables["CommunicationAttachment"];

        if (dataTable.Rows.Count >= 1) {
          // Attachments
          CommunicationAttachmentDR thisCommunicationAttachmentDR = new CommunicationAttachmentDR(dataTable);
          commonServices.PrintCommunicationAttachment(thisCommunicationAttachmentDR.PathAndFilename);
        } else {
          // Report Memo
          CommunicationDR thisCommunicationDR = new CommunicationDR(returnDataSet);
          commonServices.PrintCommunication(thisCommunicationDR.Oid);
        }
      } catch (Exception ex) {
        BaseForm.DisplayException(ex);
      }
    }

    /// <summary>
    /// Same save-then-branch as Print_Click, but it calls the service's preview methods instead of
    /// the print methods.
    /// </summary>
    private void button_Preview_Click(object sender, EventArgs e) {
      try {
        communicationBindingSource.EndEdit();
        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet returnDataSet = commonServices.SetCommunicationDataSet(this.DataSet);
        DataTable dataTable = returnDataSet.Tables["CommunicationAttachment"];

        if (dataTable.Rows.Count >= 1) {
          // Attachments
          CommunicationAttachmentDR thisCommunicationAttachmentDR = new CommunicationAttachmentDR(dataTable);
          commonServices.PreviewCommunicationAttachment(thisCommunicationAttachmentDR.PathAndFilename);
        } else {
          // Report Memo
          CommunicationDR thisCommunicationDR = new CommunicationDR(returnDataSet);
          commonServices.PreviewCommunication(thisCommunicationDR.Oid);
        }
      } catch (Exception ex) {
        BaseForm.DisplayException(ex);
      }
    }

    /// <summary>
    /// Previews the file behind the highlighted attachment row. A missing selection is turned into
    /// an exception so it goes through the same error display as a service failure.
    /// </summary>
    private void dataGridViewBase_CommunicationAttachment_DoubleClick(object sender, EventArgs e) {
      try {
        DataRow dataRow = dataGridViewBase_CommunicationAttachment.GetHighlightedDataRowFromDataGridView();
        if (dataRow == null)
          throw new Exception("Row not selected");

        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        commonServices.PreviewCommunicationAttachment(HelperObject.ObjectToString(dataRow["PathAndFilename"]));
      } catch (Exception ex) {
        BaseForm.DisplayException(ex);
      }
    }

    /// <summary>
    /// Each file picked in the multi-select dialog becomes one new attachment row, with
    /// PathAndFilename set before the row is added to the table. Closing the dialog without OK adds
    /// nothing.
    /// </summary>
    private void button_QuickAddAttachments_Click(object sender, EventArgs e) {
      try {
        OpenFileDialog openFileDialog = new OpenFileDialog();

        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        openFileDialog.Multiselect = true;
        DialogResult result = openFileDialog.ShowDialog(this);
        if (result == System.Windows.Forms.DialogResult.OK) {
          DataTable dataTable = DataSet.Tables["CommunicationAttachment"];
          foreach (string fileName in openFileDialog.FileNames) {
            DataRow dataRow = dataTable.NewRow();
            CommunicationAttachmentDR thisCommunicationAttachmentDR = new CommunicationAttachmentDR(dataRow);
            thisCommunicationAttachmentDR.PathAndFilename = fileName;
            dataTable.Rows.Add(dataRow);
          }
        }
      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// The four Leave handlers copy a lookup's IntValue into the association control when focus
    /// leaves it. A value changed in any other way is not passed on until the next Load.
    /// </summary>
    private void entityLookup1_Leave(object sender, EventArgs e) {
      communicationAssociationUserControl1.SetEntity(entityLookup1.IntValue);
    }

    private void personLookup1_Leave(object sender, EventArgs e) {
      communicationAssociationUserControl1.SetPerson(personLookup1.IntValue);
    }

    private void staffLookup1_Leave(object sender, EventArgs e) {
      communicationAssociationUserControl1.SetStaff(staffLookup1.IntValue);
    }

    private void accountLookup1_Leave(object sender, EventArgs e) {
      communicationAssociationUserControl1.SetAccount(accountLookup1.IntValue);
    }

    /// <summary>
    /// Sets Actioned on the first IncomingEmail row when that table exists. It then refuses to
    /// continue when Entity is 0, but the Actioned flag set just before stays in the unsaved
    /// DataSet. The note is appended straight onto the existing InternalNotes, followed by a space
    /// and today's date in dd-MMM-yy form. The service's returned set is not kept.
    /// </summary>
    private void MarkCommunicationAsRepliedOrForwarded(string details) {
      if (DataSet.Tables.Contains("IncomingEmail")) {
        IncomingEmailDR incomingEmailDR = new IncomingEmailDR(DataSet.Tables["IncomingEmail"].Rows[0]);
        incomingEmailDR.Actioned = true;
      }

      CommunicationDR thisCommunicationDR = new CommunicationDR(DataSet.Tables["Communication"].Rows[0]);
      if (thisCommunicationDR.Entity == 0)
        throw new Exception("Please associate communication with an entity before replying or fowrarding");
      thisCommunicationDR.InternalNotes = thisCommunicationDR.InternalNotes + details + " " + DateTime.Today.ToString("dd-MMM-yy");
      CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
      commonServices.SetCommunicationDataSet(this.DataSet);
    }

    /// <summary>
    /// Builds the new memo's DataSet with the two tables bindSource needs: a Communication table
    /// holding one new row and an empty CommunicationAttachment table. It leaves out IncomingEmail,
    /// so the new form skips that binding. The signature comes from the logged-in staff member's
    /// record.
    /// </summary>
    private DataSet CreateNewCommunication() {
      CommunicationDR thisCommunicationDR = new CommunicationDR(DataSet.Tables["Communication"].Rows[0]);
      if (thisCommunicationDR.Entity == 0)
        throw new Exception("Please associate this communication with an entity before replying or forwarding");

      CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
      DataSet returnDataSet = commonServices.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, true, true);
      StaffDR staffDR = new StaffDR(returnDataSet.Tables[0].Rows[0]);

      DataSet newCommunication = new DataSet();
      DataTable communicationTable = new DataTable("Communication");
      VeldazoDR.AddColumnsToTable(communicationTable, CommunicationDR.DBColumnDefinitions);
      newCommunication.Tables.Add(communicationTable);

      communicationTable.Rows.Add(communicationTable.NewRow());
      CommunicationManagerDR communicationManagerDR = commonServices.GetCommunicationManagerDR();

      CommunicationDR newCommunicationDR = new CommunicationDR(communicationTable.Rows[0]);
      newCommunicationDR.CommunicationType = communicationManagerDR.MemoType;
      newCommunicationDR.Description = thisCommunicationDR.Description;
      newCommunicationDR.EnteredDateTime = DateTime.Now;
      newCommunicationDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
      newCommunicationDR.Active = true;
      // The separator is 38 characters long. For example, a 100-character signature and a
      // 3900-character original body make 4038 characters, which is cut back to 4000 and so loses
      // the last 38 characters of the quoted body.
      newCommunicationDR.BodyNotes = staffDR.EmailSignature + "\r\n\r\n-------- Original Message ------\r\n" + thisCommunicationDR.BodyNotes;
      if (newCommunicationDR.BodyNotes.Length > 4000)
        newCommunicationDR.BodyNotes = newCommunicationDR.BodyNotes.Substring(0, 4000);

      // Only a communication that came from an incoming email gets an email transport method and a
      // reply address preset. Otherwise the transport fields keep the new row's defaults.
      if (DataSet.Tables.Contains("IncomingEmail")) {
        IncomingEmailDR incomingEmailDR = new IncomingEmailDR(DataSet.Tables["IncomingEmail"].Rows[0]);
        newCommunicationDR.TransportMethod = enumCommunicationTransportMethod.EmailSource;
        newCommunicationDR.TransportAddress = incomingEmailDR.GetBestReplyAddress(DataSet);
      }

      newCommunicationDR.Entity = thisCommunicationDR.Entity;

      DataTable communicationAttachmentTable = new DataTable("CommunicationAttachment");
      VeldazoDR.AddColumnsToTable(communicationAttachmentTable, CommunicationAttachmentDR.DBColumnDefinitions);
      newCommunication.Tables.Add(communicationAttachmentTable);

      return newCommunication;
    }

    /// <summary>
    /// Pending edits are committed on both binding sources before the current record is marked and
    /// saved. An exception at any step before Show leaves this form open, with the message in the
    /// status strip.
    /// </summary>
    private void button_Reply_Click(object sender, EventArgs e) {
      try {
        communicationBindingSource.EndEdit();
        bindingSource_IncomingEmail.EndEdit();
        MarkCommunicationAsRepliedOrForwarded("Replied");
        DataSet newCommunication = CreateNewCommunication();
        CommunicationEdit communicationEdit = new CommunicationEdit();
        communicationEdit.DataSet = newCommunication;
        communicationEdit.MdiParent = this.MdiParent;
        communicationEdit.MaximiseHeight = true;
        communicationEdit.Show();

        base.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
        this.Close();
      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Sets the switch bound to the IncomingEmail row's Actioned column and saves through
    /// HandleAccept. The form is force-closed only when the save succeeds; otherwise HandleAccept
    /// has already put the error in the status strip.
    /// </summary>
    private void button_ActionedAndSave_Click(object sender, EventArgs e) {
      switchEdit_Actioned.Checked = true;
      if (HandleAccept()) {
        base.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
        this.Close();
      }
    }

    /// <summary>
    /// Works like Reply, except that the new memo always gets no address and DoNotSend, whatever
    /// its source was, and it receives copies of the current attachments.
    /// </summary>
    private void button_Forward_Click(object sender, EventArgs e) {
      try {
        communicationBindingSource.EndEdit();
        bindingSource_IncomingEmail.EndEdit();
        MarkCommunicationAsRepliedOrForwarded("Forwarded");
        DataSet newCommunication = CreateNewCommunication();
        // This wrapper is built over the whole new DataSet, whose Communication table holds the
        // single row made by CreateNewCommunication.
        CommunicationDR newCommunicationDR = new CommunicationDR(newCommunication);
        newCommunicationDR.TransportAddress = null;
        newCommunicationDR.TransportMethod = enumCommunicationTransportMethod.DoNotSend;

        // Add Attachments
        DataTable oldAttachmentsTable = DataSet.Tables["CommunicationAttachment"];
        DataTable newAttachmentsTable = newCommunication.Tables["CommunicationAttachment"];
        // Every row is copied except rows marked Deleted, whose fields cannot be read
        // normally. Only the path and filename are carried across to the new memo.
        foreach (DataRow dataRow in oldAttachmentsTable.Rows) {
          if (dataRow.RowState == DataRowState.Deleted)
            continue;
          CommunicationAttachmentDR oldAttachmentDR = new CommunicationAttachmentDR(dataRow);

          DataRow newRow = newAttachmentsTable.NewRow();
          CommunicationAttachmentDR newAttachmentDR = new CommunicationAttachmentDR(newRow);
          newAttachmentDR.PathAndFilename = oldAttachmentDR.PathAndFilename;
          newAttachmentsTable.Rows.Add(newRow);
        }

        CommunicationEdit communicationEdit = new CommunicationEdit();
        communicationEdit.DataSet = newCommunication;
        communicationEdit.MdiParent = this.MdiParent;
        communicationEdit.MaximiseHeight = true;
        communicationEdit.Show();

        base.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
        this.Close();
      } catch (Exception ex) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Saves, then always prints the returned set as a MemoReport, whatever attachments or
    /// transport method it has. The form stays open and keeps its own DataSet.
    /// </summary>
    private void button_SaveAndPrintMemo_Click(object sender, EventArgs e) {
      try {
        this.communicationBindingSource.EndEdit();

        CommonService commonServices = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet returnDataSet = commonServices.SetCommunicationDataSet(this.DataSet);

        MemoReport memoReport = new MemoReport();
        memoReport.Initialise(returnDataSet);
        memoReport.Print();

      } catch (Exception ex) {
        BaseForm.DisplayException(ex);
      }
    }

  }
}
