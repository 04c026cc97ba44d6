namespace Veldazo
{
	partial class PeopleMatchingForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeopleMatchingForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGivenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMiddleNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFamilyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBirthDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEntityEnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameEdit_Keywords = new NameEdit();
			this.button_ViewPossibleDuplicates = new Button();
			this.button_ViewSimilarPeople = new Button();
			this.button_ConsolidatePeople = new Button();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(670, 526);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(570, 526);
			this.button_Accept.Visible = false;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.AllowUserToAddRows = false;
			this.dataGridViewBase1.AllowUserToDeleteRows = false;
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colCode,
				this.colGivenName,
				this.colMiddleNames,
				this.colFamilyName,
				this.colBirthDate,
				this.colAddress,
				this.colPhone,
				this.colEntityEnteredDateTime});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, -1);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.ReadOnly = true;
			this.dataGridViewBase1.Size = new System.Drawing.Size(794, 431);
			this.dataGridViewBase1.TabIndex = 0;
			this.dataGridViewBase1.SelectionChanged += new System.EventHandler(this.dataGridViewBase1_SelectionChanged);
			// 
			// colCode
			// 
			this.colCode.DataPropertyName = "Code";
			this.colCode.HeaderText = "Code";
			this.colCode.Name = "colCode";
			this.colCode.ReadOnly = true;
			// 
			// colGivenName
			// 
			this.colGivenName.DataPropertyName = "GivenName";
			this.colGivenName.HeaderText = "Given Name";
			this.colGivenName.MinimumWidth = 120;
			this.colGivenName.Name = "colGivenName";
			this.colGivenName.ReadOnly = true;
			this.colGivenName.Width = 120;
			// 
			// colMiddleNames
			// 
			this.colMiddleNames.DataPropertyName = "MiddleName";
			this.colMiddleNames.HeaderText = "Middle Names";
			this.colMiddleNames.MinimumWidth = 90;
			this.colMiddleNames.Name = "colMiddleNames";
			this.colMiddleNames.ReadOnly = true;
			// 
			// colFamilyName
			// 
			this.colFamilyName.DataPropertyName = "FamilyName";
			this.colFamilyName.HeaderText = "Family Name";
			this.colFamilyName.MinimumWidth = 120;
			this.colFamilyName.Name = "colFamilyName";
			this.colFamilyName.ReadOnly = true;
			this.colFamilyName.Width = 120;
			// 
			// colBirthDate
			// 
			this.colBirthDate.DataPropertyName = "BirthDate";
			dataGridViewCellStyle1.Format = "dd-MMM-yy";
			dataGridViewCellStyle1.NullValue = null;
			this.colBirthDate.DefaultCellStyle = dataGridViewCellStyle1;
			this.colBirthDate.HeaderText = "Birth Date";
			this.colBirthDate.MinimumWidth = 90;
			this.colBirthDate.Name = "colBirthDate";
			this.colBirthDate.ReadOnly = true;
			// 
			// colAddress
			// 
			this.colAddress.DataPropertyName = "Address";
			this.colAddress.HeaderText = "Address";
			this.colAddress.MinimumWidth = 250;
			this.colAddress.Name = "colAddress";
			this.colAddress.ReadOnly = true;
			this.colAddress.Width = 250;
			// 
			// colPhone
			// 
			this.colPhone.DataPropertyName = "Phone";
			this.colPhone.HeaderText = "Phone";
			this.colPhone.MinimumWidth = 250;
			this.colPhone.Name = "colPhone";
			this.colPhone.ReadOnly = true;
			this.colPhone.Width = 250;
			// 
			// colEntityEnteredDateTime
			// 
			this.colEntityEnteredDateTime.DataPropertyName = "EnteredDateTime";
			dataGridViewCellStyle2.Format = "dd-MMM-yy HH:mm:ss";
			dataGridViewCellStyle2.NullValue = null;
			this.colEntityEnteredDateTime.DefaultCellStyle = dataGridViewCellStyle2;
			this.colEntityEnteredDateTime.HeaderText = "Entity Entered Date";
			this.colEntityEnteredDateTime.Name = "colEntityEnteredDateTime";
			this.colEntityEnteredDateTime.ReadOnly = true;
			// 
			// nameEdit_Keywords
			// 
			this.nameEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nameEdit_Keywords.Location = new System.Drawing.Point(24, 453);
			this.nameEdit_Keywords.Name = "nameEdit_Keywords";
			this.nameEdit_Keywords.Size = new System.Drawing.Size(201, 20);
			this.nameEdit_Keywords.TabIndex = 103;
			// 
			// button_ViewPossibleDuplicates
			// 
			this.button_ViewPossibleDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ViewPossibleDuplicates.Location = new System.Drawing.Point(24, 486);
			this.button_ViewPossibleDuplicates.Name = "button_ViewPossibleDuplicates";
			this.button_ViewPossibleDuplicates.Size = new System.Drawing.Size(137, 23);
			this.button_ViewPossibleDuplicates.TabIndex = 104;
			this.button_ViewPossibleDuplicates.Text = "View Possible Duplicates";
			this.button_ViewPossibleDuplicates.UseVisualStyleBackColor = true;
			this.button_ViewPossibleDuplicates.Click += new System.EventHandler(this.button_ViewPossibleDuplicates_Click);
			// 
			// button_ViewSimilarPeople
			// 
			this.button_ViewSimilarPeople.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ViewSimilarPeople.Location = new System.Drawing.Point(24, 509);
			this.button_ViewSimilarPeople.Name = "button_ViewSimilarPeople";
			this.button_ViewSimilarPeople.Size = new System.Drawing.Size(137, 23);
			this.button_ViewSimilarPeople.TabIndex = 105;
			this.button_ViewSimilarPeople.Text = "View Similar People";
			this.button_ViewSimilarPeople.UseVisualStyleBackColor = true;
			this.button_ViewSimilarPeople.Click += new System.EventHandler(this.button_ViewSimilarPeople_Click);
			// 
			// button_ConsolidatePeople
			// 
			this.button_ConsolidatePeople.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ConsolidatePeople.Location = new System.Drawing.Point(231, 509);
			this.button_ConsolidatePeople.Name = "button_ConsolidatePeople";
			this.button_ConsolidatePeople.Size = new System.Drawing.Size(131, 23);
			this.button_ConsolidatePeople.TabIndex = 107;
			this.button_ConsolidatePeople.Text = "Consolidate People";
			this.button_ConsolidatePeople.UseVisualStyleBackColor = true;
			this.button_ConsolidatePeople.Click += new System.EventHandler(this.button_ConsolidatePeople_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(24, 433);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(204, 20);
			this.label1.TabIndex = 108;
			this.label1.Text = "Keywords";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PeopleMatchingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_ConsolidatePeople);
			this.Controls.Add(this.button_ViewSimilarPeople);
			this.Controls.Add(this.button_ViewPossibleDuplicates);
			this.Controls.Add(this.nameEdit_Keywords);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "PeopleMatchingForm";
			this.Text = "People Matching Form";
			this.Load += new System.EventHandler(this.PeopleMatchingForm_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.nameEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.button_ViewPossibleDuplicates, 0);
			this.Controls.SetChildIndex(this.button_ViewSimilarPeople, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_ConsolidatePeople, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DataGridViewBase dataGridViewBase1;
		private NameEdit nameEdit_Keywords;
		private Button button_ViewPossibleDuplicates;
		private Button button_ViewSimilarPeople;
		private Button button_ConsolidatePeople;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colGivenName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMiddleNames;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFamilyName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBirthDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEntityEnteredDateTime;
	}
}
