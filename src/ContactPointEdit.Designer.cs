namespace Veldazo
{
    partial class ContactPointEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactPointEdit));
            this.label2 = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelDeliveryAddress = new System.Windows.Forms.Label();
            this.labelAddressStreet = new System.Windows.Forms.Label();
            this.labelAddressSuburb = new System.Windows.Forms.Label();
            this.labelAddressCity = new System.Windows.Forms.Label();
            this.labelAddressPostCode = new System.Windows.Forms.Label();
            this.labelCountry = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.contactPointBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.baseCombo_Type = new Veldazo.BaseCombo();
            this.nameEdit_Description = new Veldazo.NameEdit();
            this.nameEdit_Street = new Veldazo.NameEdit();
            this.nameEdit_Suburb = new Veldazo.NameEdit();
            this.nameEdit_City = new Veldazo.NameEdit();
            this.nameEdit_PostCode = new Veldazo.NameEdit();
            this.countryLookup_Country = new Veldazo.CountryLookup();
            this.integerEdit_NumberYears = new Veldazo.IntegerEdit();
            this.dateEditReadOnly_EnteredDate = new Veldazo.DateEditReadOnly();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.generalTextEdit_DeliveryAddress = new Veldazo.GeneralTextEdit();
            ( (System.ComponentModel.ISupportInitialize)( this.contactPointBindingSource ) ).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ( (System.Drawing.Image)( resources.GetObject( "button_Cancel.Image" ) ) );
            this.button_Cancel.Location = new System.Drawing.Point( 533, 244 );
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ( (System.Drawing.Image)( resources.GetObject( "button_Accept.Image" ) ) );
            this.button_Accept.Location = new System.Drawing.Point( 433, 244 );
            this.button_Accept.Text = "Accept (F10)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 489, 56 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 140, 19 );
            this.label2.TabIndex = 18;
            this.label2.Text = "Number Of Years";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point( 12, 12 );
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size( 177, 20 );
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point( 12, 54 );
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size( 177, 21 );
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDeliveryAddress
            // 
            this.labelDeliveryAddress.Location = new System.Drawing.Point( 229, 12 );
            this.labelDeliveryAddress.Name = "labelDeliveryAddress";
            this.labelDeliveryAddress.Size = new System.Drawing.Size( 209, 21 );
            this.labelDeliveryAddress.TabIndex = 5;
            this.labelDeliveryAddress.Text = "Building Name ";
            this.labelDeliveryAddress.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelAddressStreet
            // 
            this.labelAddressStreet.Location = new System.Drawing.Point( 229, 53 );
            this.labelAddressStreet.Name = "labelAddressStreet";
            this.labelAddressStreet.Size = new System.Drawing.Size( 209, 21 );
            this.labelAddressStreet.TabIndex = 7;
            this.labelAddressStreet.Text = "Street No and Name  ( P O Box )";
            this.labelAddressStreet.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelAddressSuburb
            // 
            this.labelAddressSuburb.Location = new System.Drawing.Point( 229, 94 );
            this.labelAddressSuburb.Name = "labelAddressSuburb";
            this.labelAddressSuburb.Size = new System.Drawing.Size( 209, 21 );
            this.labelAddressSuburb.TabIndex = 9;
            this.labelAddressSuburb.Text = "Suburb";
            this.labelAddressSuburb.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelAddressCity
            // 
            this.labelAddressCity.Location = new System.Drawing.Point( 229, 135 );
            this.labelAddressCity.Name = "labelAddressCity";
            this.labelAddressCity.Size = new System.Drawing.Size( 120, 21 );
            this.labelAddressCity.TabIndex = 11;
            this.labelAddressCity.Text = "City";
            this.labelAddressCity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelAddressPostCode
            // 
            this.labelAddressPostCode.Location = new System.Drawing.Point( 378, 135 );
            this.labelAddressPostCode.Name = "labelAddressPostCode";
            this.labelAddressPostCode.Size = new System.Drawing.Size( 60, 21 );
            this.labelAddressPostCode.TabIndex = 13;
            this.labelAddressPostCode.Text = "PostCode";
            this.labelAddressPostCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelCountry
            // 
            this.labelCountry.Location = new System.Drawing.Point( 229, 176 );
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size( 209, 21 );
            this.labelCountry.TabIndex = 15;
            this.labelCountry.Text = "Country";
            this.labelCountry.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 489, 95 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 140, 21 );
            this.label1.TabIndex = 20;
            this.label1.Text = "Entered Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointBindingSource
            // 
            this.contactPointBindingSource.DataSource = typeof( Veldazo.ContactPointDR );
            // 
            // baseCombo_Type
            // 
            this.baseCombo_Type.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.contactPointBindingSource, "Type", true ) );
            this.baseCombo_Type.DataSource = null;
            this.baseCombo_Type.DisplayMember = "";
            this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Type.Location = new System.Drawing.Point( 12, 33 );
            this.baseCombo_Type.Name = "baseCombo_Type";
            this.baseCombo_Type.ReadOnly = false;
            this.baseCombo_Type.Size = new System.Drawing.Size( 177, 21 );
            this.baseCombo_Type.TabIndex = 1;
            this.baseCombo_Type.ValueMember = "";
            this.baseCombo_Type.SelectedValueChanged += new System.EventHandler( this.baseCombo_Type_SelectedValueChanged );
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "Description", true ) );
            this.nameEdit_Description.Location = new System.Drawing.Point( 12, 75 );
            this.nameEdit_Description.Name = "nameEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size( 177, 20 );
            this.nameEdit_Description.TabIndex = 3;
            // 
            // nameEdit_Street
            // 
            this.nameEdit_Street.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "Street", true ) );
            this.nameEdit_Street.Location = new System.Drawing.Point( 229, 74 );
            this.nameEdit_Street.Name = "nameEdit_Street";
            this.nameEdit_Street.Size = new System.Drawing.Size( 209, 20 );
            this.nameEdit_Street.TabIndex = 8;
            // 
            // nameEdit_Suburb
            // 
            this.nameEdit_Suburb.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "Suburb", true ) );
            this.nameEdit_Suburb.Location = new System.Drawing.Point( 229, 115 );
            this.nameEdit_Suburb.Name = "nameEdit_Suburb";
            this.nameEdit_Suburb.Size = new System.Drawing.Size( 209, 20 );
            this.nameEdit_Suburb.TabIndex = 10;
            // 
            // nameEdit_City
            // 
            this.nameEdit_City.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "City", true ) );
            this.nameEdit_City.Location = new System.Drawing.Point( 229, 156 );
            this.nameEdit_City.Name = "nameEdit_City";
            this.nameEdit_City.Size = new System.Drawing.Size( 120, 20 );
            this.nameEdit_City.TabIndex = 12;
            // 
            // nameEdit_PostCode
            // 
            this.nameEdit_PostCode.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "PostCode", true ) );
            this.nameEdit_PostCode.Location = new System.Drawing.Point( 378, 156 );
            this.nameEdit_PostCode.Name = "nameEdit_PostCode";
            this.nameEdit_PostCode.Size = new System.Drawing.Size( 60, 20 );
            this.nameEdit_PostCode.TabIndex = 14;
            // 
            // countryLookup_Country
            // 
            this.countryLookup_Country.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.contactPointBindingSource, "Country", true ) );
            this.countryLookup_Country.IntValue = 0;
            this.countryLookup_Country.Location = new System.Drawing.Point( 229, 197 );
            this.countryLookup_Country.Name = "countryLookup_Country";
            this.countryLookup_Country.ReadOnly = false;
            this.countryLookup_Country.Size = new System.Drawing.Size( 209, 20 );
            this.countryLookup_Country.TabIndex = 16;
            this.countryLookup_Country.Value = 0;
            // 
            // integerEdit_NumberYears
            // 
            this.integerEdit_NumberYears.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.contactPointBindingSource, "NumberYears", true ) );
            this.integerEdit_NumberYears.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.integerEdit_NumberYears.Location = new System.Drawing.Point( 489, 75 );
            this.integerEdit_NumberYears.Name = "integerEdit_NumberYears";
            this.integerEdit_NumberYears.Size = new System.Drawing.Size( 140, 20 );
            this.integerEdit_NumberYears.TabIndex = 19;
            // 
            // dateEditReadOnly_EnteredDate
            // 
            this.dateEditReadOnly_EnteredDate.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.contactPointBindingSource, "EnteredDate", true ) );
            this.dateEditReadOnly_EnteredDate.Location = new System.Drawing.Point( 489, 116 );
            this.dateEditReadOnly_EnteredDate.Name = "dateEditReadOnly_EnteredDate";
            this.dateEditReadOnly_EnteredDate.ReadOnly = true;
            this.dateEditReadOnly_EnteredDate.Size = new System.Drawing.Size( 140, 20 );
            this.dateEditReadOnly_EnteredDate.TabIndex = 21;
            this.dateEditReadOnly_EnteredDate.TabStop = false;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.contactPointBindingSource, "Active", true ) );
            this.switchEdit_Active.Location = new System.Drawing.Point( 492, 16 );
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size( 140, 20 );
            this.switchEdit_Active.TabIndex = 17;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // generalTextEdit_DeliveryAddress
            // 
            this.generalTextEdit_DeliveryAddress.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.contactPointBindingSource, "DeliveryAddress", true ) );
            this.generalTextEdit_DeliveryAddress.Location = new System.Drawing.Point( 229, 33 );
            this.generalTextEdit_DeliveryAddress.Name = "generalTextEdit_DeliveryAddress";
            this.generalTextEdit_DeliveryAddress.Size = new System.Drawing.Size( 209, 20 );
            this.generalTextEdit_DeliveryAddress.TabIndex = 6;
            // 
            // ContactPointEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 645, 291 );
            this.Controls.Add( this.generalTextEdit_DeliveryAddress );
            this.Controls.Add( this.switchEdit_Active );
            this.Controls.Add( this.dateEditReadOnly_EnteredDate );
            this.Controls.Add( this.integerEdit_NumberYears );
            this.Controls.Add( this.countryLookup_Country );
            this.Controls.Add( this.nameEdit_PostCode );
            this.Controls.Add( this.nameEdit_City );
            this.Controls.Add( this.nameEdit_Suburb );
            this.Controls.Add( this.nameEdit_Street );
            this.Controls.Add( this.nameEdit_Description );
            this.Controls.Add( this.baseCombo_Type );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.labelType );
            this.Controls.Add( this.labelDescription );
            this.Controls.Add( this.labelDeliveryAddress );
            this.Controls.Add( this.labelAddressStreet );
            this.Controls.Add( this.labelAddressSuburb );
            this.Controls.Add( this.labelAddressCity );
            this.Controls.Add( this.labelAddressPostCode );
            this.Controls.Add( this.labelCountry );
            this.Controls.Add( this.label1 );
            this.Name = "ContactPointEdit";
            this.Text = "Contact Point Edit";
            this.Load += new System.EventHandler( this.ContactPointEdit_Load );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.labelCountry, 0 );
            this.Controls.SetChildIndex( this.labelAddressPostCode, 0 );
            this.Controls.SetChildIndex( this.labelAddressCity, 0 );
            this.Controls.SetChildIndex( this.labelAddressSuburb, 0 );
            this.Controls.SetChildIndex( this.labelAddressStreet, 0 );
            this.Controls.SetChildIndex( this.labelDeliveryAddress, 0 );
            this.Controls.SetChildIndex( this.labelDescription, 0 );
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.labelType, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.baseCombo_Type, 0 );
            this.Controls.SetChildIndex( this.nameEdit_Description, 0 );
            this.Controls.SetChildIndex( this.nameEdit_Street, 0 );
            this.Controls.SetChildIndex( this.nameEdit_Suburb, 0 );
            this.Controls.SetChildIndex( this.nameEdit_City, 0 );
            this.Controls.SetChildIndex( this.nameEdit_PostCode, 0 );
            this.Controls.SetChildIndex( this.countryLookup_Country, 0 );
            this.Controls.SetChildIndex( this.integerEdit_NumberYears, 0 );
            this.Controls.SetChildIndex( this.dateEditReadOnly_EnteredDate, 0 );
            this.Controls.SetChildIndex( this.switchEdit_Active, 0 );
            this.Controls.SetChildIndex( this.generalTextEdit_DeliveryAddress, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.contactPointBindingSource ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label labelType;
        protected System.Windows.Forms.Label labelDescription;
        protected System.Windows.Forms.Label labelDeliveryAddress;
        protected System.Windows.Forms.Label labelAddressStreet;
        protected System.Windows.Forms.Label labelAddressSuburb;
        protected System.Windows.Forms.Label labelAddressCity;
        protected System.Windows.Forms.Label labelAddressPostCode;
        protected System.Windows.Forms.Label labelCountry;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource contactPointBindingSource;
        private BaseCombo baseCombo_Type;
        private NameEdit nameEdit_Description;
        private NameEdit nameEdit_Street;
        private NameEdit nameEdit_Suburb;
        private NameEdit nameEdit_City;
        private NameEdit nameEdit_PostCode;
        private CountryLookup countryLookup_Country;
        private IntegerEdit integerEdit_NumberYears;
        private DateEditReadOnly dateEditReadOnly_EnteredDate;
        private SwitchEdit switchEdit_Active;
        private GeneralTextEdit generalTextEdit_DeliveryAddress;
    }
}
