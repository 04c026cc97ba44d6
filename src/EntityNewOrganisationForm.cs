/*
 * A Windows Forms dialog that collects a new organisation entity, its phone, fax, email, two
 * addresses and an optional linked person, and saves them through the common service. The
 * constructor builds an in-memory DataSet with one Entity row bound to the designer controls, plus
 * empty ContactPoint and EntityXPerson tables. On accept, CreateContactPoints rebuilds the contact
 * rows from the unbound boxes. A person is then picked, created from the typed names, or reused
 * from an earlier attempt. The entity is saved once, then saved again after the contact point Oids
 * read from the first result are written onto its contact fields. The second result goes to
 * AcceptHandler, while cancel hands the unsaved set to CancelHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
    /// <summary>
    /// Summary description for EntityNewOrganisationForm.
    /// </summary>
    public class EntityNewOrganisationForm : BaseEditForm
    {
        /// <summary>
        /// Holds the Entity, ContactPoint and EntityXPerson tables built in the constructor.
        /// HandleAccept sends it to the service and HandleCancel passes it to CancelHandler. The
        /// Entity table has exactly one row, which the bound controls edit.
        /// </summary>
        public DataSet DataSet;

        private Label label1;
        private MemoEdit memoEdit_InternalNotes;
        private Label label2;
        private CountryLookup countryLookup_PostalAddressCountry;
        private Label label3;
        private CountryLookup countryLookup_ActualAddressCountry;
        private Label label4;
        private Label label5;
        private NameEdit nameEdit_PostalAddressCity;
        private Label label6;
        private NameEdit nameEdit_PostalAddressPostCode;
        private NameEdit nameEdit_PostalAddressSuburb;
        private Label label8;
        private NameEdit nameEdit_PostalAddressStreet;
        private NameEdit nameEdit_PostalAddressBuildingName;
        private Label label10;
        private NameEdit nameEdit_WorkFax;
        private Label label11;
        private Label label12;
        private NameEdit nameEdit__ActualAddressPostCode;
        private Label label13;
        private NameEdit nameEdit_ActualAddressCity;
        private Label label14;
        private NameEdit nameEdit_ActualAddressSuburb;
        private Label label15;
        private NameEdit nameEdit_ActualAddressStreet;
        private Label label16;
        private NameEdit nameEdit_ActualAddressBuildingName;
        private Label label17;
        private NameEdit nameEdit_MobilePhone;
        private Label label18;
        private Label label19;
        private NameEdit nameEdit_WorkPhone;
        private Label label24;
        private Label label23;
        private Label label22;
        private NameEdit nameEdit_CompanyOrganisationNo;
        private Label label21;
        private NameEdit nameEdit_TradingName;
        private Label label20;
        private NameEdit nameEdit_CompanyOrganisationName;
        /// <summary>
        /// Supplies DefaultCountry, the country every contact point starts with; only a positive
        /// address country lookup overrides it.
        /// </summary>
        private DatabaseManagerDR DatabaseManagerDR;
        /// <summary>
        /// Wraps row 0 of the Entity table at first. After the first save in HandleAccept it is
        /// replaced by a wrapper over the row in the returned set, so later edits go to that set
        /// rather than to DataSet.
        /// </summary>
        private EntityDR EntityDR;
        /// <summary>
        /// Set only when a person is created from the typed names. It must survive between calls,
        /// because the retry branch edits and resaves the DataSet behind it.
        /// </summary>
        private PersonDR PersonDR;
        /// <summary>
        /// Oid of the person linked on accept, taken from the lookup or from a saved new person; 0
        /// means no link row is added.
        /// </summary>
        private int personInt = 0;
        /// <summary>
        /// The Oid of the person saved from the typed names on an earlier attempt; 0 means none.
        /// </summary>
        private int createdPersonInt = 0;
        /// <summary>
        /// Container handed to the binding source; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// A nonzero IntValue selects an existing person and takes precedence over any typed names.
        /// </summary>
        private PersonLookup personLookup1;
        private Label label26;
        private GroupBox groupBox_ActualAddress;
        private GroupBox groupBox_PostalAddress;
        private GroupBox groupBox_ContactDetails;
        private Label label7;
        private Label label9;
        private Label label25;
        private Label label27;
        private Label label28;
        private Label label29;
        private OrganisationLookup organisationLookup_Organisation;
        private CountryLookup countryLookup_Country;
        private OccupationLookup occupationLookup_Occupation;
        private StaffLookup staffLookup_Staff;
        private BranchLookUp branchLookUp_Branch;
        private NameEdit nameEdit_TaxDepartmentNo;
        private NameEdit nameEdit_ExternalIdentityNo;
        /// <summary>
        /// The designer binds the codes, names, numbers, notes and the organisation, country,
        /// occupation, staff and branch lookups to this source, and the constructor points it at
        /// the Entity table. The contact, address and person boxes are not bound and are read
        /// directly in code.
        /// </summary>
        private System.Windows.Forms.BindingSource entityBindingSource;
        /// <summary>
        /// The given and family names are used only when both are non-empty and no existing person
        /// is chosen.
        /// </summary>
        private NameEdit nameEdit_GivenName;
        private Label label30;
        private NameEdit nameEdit_FamilyName;
        private Label label31;
        private UpperCaseEdit upperCaseEdit_Code;
        private UpperCaseEdit upperCaseEdit_SecondaryCode;
        private GeneralTextEdit generalTextEdit_Email;

        public EntityNewOrganisationForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This service instance is used only to read the DatabaseManagerDR; HandleAccept
            // fetches its own.
            CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DatabaseManagerDR = CommonService.GetDatabaseManagerDR();

            // Create a dataset 
            this.DataSet = new DataSet();
            DataTable EntityDataTable = new DataTable("Entity");
            // The schema comes from EntityDR's column definitions, with two extra string columns
            // appended below.
            VeldazoDR.AddColumnsToTable(EntityDataTable, EntityDR.DBColumnDefinitions);
            // These columns are required for the contact point manipulations
            EntityDataTable.Columns.Add("Phone", typeof(System.String));
            EntityDataTable.Columns.Add("Address", typeof(System.String));
            // The single row is added before the table joins DataSet and before EntityDR wraps
            // Rows[0]; the form edits only this row.
            EntityDataTable.Rows.Add(EntityDataTable.NewRow());
            this.DataSet.Tables.Add(EntityDataTable);
            this.EntityDR = new EntityDR(this.DataSet.Tables["Entity"].Rows[0]);
            // These defaults cover fields that no control on the form edits.
            this.EntityDR.Active = true;
            this.EntityDR.Type = enumEntityType.Organisation;
            this.EntityDR.EnteredDateTime = System.DateTime.Now;
            // Replaces the design-time type source with the live table, so the bound controls edit
            // row 0.
            this.entityBindingSource.DataSource = EntityDataTable;

            DataTable ContactPointDataTable;
            ContactPointDataTable = new DataTable("ContactPoint");
            // Starts empty; CreateContactPoints fills it on each accept.
            VeldazoDR.AddColumnsToTable(ContactPointDataTable, ContactPointDR.DBColumnDefinitions);
            this.DataSet.Tables.Add(ContactPointDataTable);

            DataTable EntityXPersonDataTable;
            EntityXPersonDataTable = new DataTable("EntityXPerson");
            // Starts empty; HandleAccept adds at most one link row.
            VeldazoDR.AddColumnsToTable(EntityXPersonDataTable, EntityXPersonDR.DBColumnDefinitions);
            this.DataSet.Tables.Add(EntityXPersonDataTable);

        }
        /// <summary>
        /// Returns true after both saves succeed and AcceptHandler has run, and false after any
        /// exception. It can be called again after a failure. Because createdPersonInt is kept and
        /// the tables are cleared and rebuilt, a retry reuses the saved person instead of creating
        /// another.
        /// </summary>
        public override bool HandleAccept()
        {
            // Commits any edit still pending in a bound control into the Entity row before the set
            // is saved; without it the field last typed into may be lost.
            this.entityBindingSource.EndEdit();
            try
            {
                // Runs first, so the ContactPoint table reflects the current text on every
                // attempt.
                this.CreateContactPoints();

                CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                if (this.personLookup1.IntValue == 0)
                {
                    // A new person is created only when both names are non-empty and no earlier
                    // attempt has saved one. Length counts spaces, so a name of only spaces passes
                    // this test and is then saved trimmed to empty.
                    if (this.nameEdit_GivenName.Text.Length > 0 && this.nameEdit_FamilyName.Text.Length > 0 && this.createdPersonInt == 0)
                    {
                        // Create the person
                        DataSet PersonDataSet = new DataSet();
                        DataTable PersonDataTable;
                        PersonDataTable = new DataTable("Person");
                        PersonDataSet.Tables.Add(PersonDataTable);
                        VeldazoDR.AddColumnsToTable(PersonDataTable, PersonDR.DBColumnDefinitions);
                        PersonDataTable.Rows.Add(PersonDataTable.NewRow());
                        this.PersonDR = new PersonDR(PersonDataSet.Tables["Person"].Rows[0]);
                        this.PersonDR.Active = true;
                        this.PersonDR.GivenName = this.nameEdit_GivenName.Text.Trim();
                        this.PersonDR.FamilyName = this.nameEdit_FamilyName.Text.Trim();
                        // The person is saved on its own before the entity. If a later step
                        // throws, the person stays saved, and accepting again links that same
                        // person.
                        DataSet SavedPersonDataSet = CommonService.SetPersonDataSet(PersonDataSet);
                        // The returned set is wrapped to read the Oid the service gave the new
                        // person. createdPersonInt records that Oid so a retry updates this person
                        // instead of creating another.
                        this.PersonDR = new PersonDR(SavedPersonDataSet);
                        this.personInt = this.PersonDR.Oid;
                        this.createdPersonInt = this.personInt;
                    }
                    else if (this.nameEdit_GivenName.Text.Length > 0 && this.nameEdit_FamilyName.Text.Length > 0)
                    {
                        // The person saved on the earlier attempt takes the names typed now.
                        this.PersonDR.GivenName = this.nameEdit_GivenName.Text.Trim();
                        this.PersonDR.FamilyName = this.nameEdit_FamilyName.Text.Trim();
                        CommonService.SetPersonDataSet(this.PersonDR.Row.Table.DataSet);
                        this.personInt = this.createdPersonInt;
                    }
                }
                else // existing person
                {
                    // A chosen existing person wins even if names were also typed.
                    this.personInt = this.personLookup1.IntValue;
                }

                // Clean up the EntityXPerson that we are not going to use
                if (this.DataSet.Tables["EntityXPerson"] != null)
                {
                    // Emptied on every attempt so a retry does not add a second link row.
                    this.DataSet.Tables["EntityXPerson"].Rows.Clear();
                }

                // Create an EntityXPerson in this DataSet to save to the new Entity
                if (this.personInt != 0)
                {
                    // Type marks the link as Individual, and Person is set after the row joins the
                    // table. PrimaryContact on the entity points at the same Oid.
                    EntityXPersonDR EntityXPersonDR = new EntityXPersonDR(this.DataSet.Tables["EntityXPerson"].NewRow());
                    EntityXPersonDR.Type = enumPersonType.Individual;
                    this.DataSet.Tables["EntityXPerson"].Rows.Add(EntityXPersonDR.Row);
                    EntityXPersonDR.Person = this.personInt;
                    this.EntityDR.PrimaryContact = this.personInt;
                }

                // In the first save, the result carries the contact point Oids read below.
                // AcceptChanges marks all its rows Unchanged, so the contact fields set in the
                // loop are the only pending changes on the entity row when it is saved again.
                DataSet EntityXPersonDataSet = CommonService.SetEntityDataSet(this.DataSet);
                EntityXPersonDataSet.AcceptChanges();

                // From here EntityDR wraps the returned row, not the row in DataSet.
                this.EntityDR = new EntityDR(EntityXPersonDataSet.Tables["Entity"].Rows[0]);

                // Set the contact points on the entity record
                foreach (DataRow ContactPointDataRow in EntityXPersonDataSet.Tables["ContactPoint"].Rows)
                {
                    ContactPointDR ContactPointDR = new ContactPointDR(ContactPointDataRow);
                    // Each saved contact point is matched to an entity field by the Description
                    // text set in CreateContactPoints, so these strings must stay identical to
                    // those. A row whose Description matches none is left unlinked. For example, a
                    // row described "Fax" puts its Oid into FaxContactPoint.
                    if (ContactPointDR.Description == "Work Phone")
                    {
                        this.EntityDR.WorkPhoneContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Home Phone")
                    {
                        this.EntityDR.HomePhoneContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Fax")
                    {
                        this.EntityDR.FaxContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Email")
                    {
                        this.EntityDR.EmailContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Mobile Phone")
                    {
                        this.EntityDR.MobilePhoneContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Actual Address")
                    {
                        this.EntityDR.ActualAddressContactPoint = ContactPointDR.Oid;
                    }
                    if (ContactPointDR.Description == "Postal Address")
                    {
                        this.EntityDR.PostalAddressContactPoint = ContactPointDR.Oid;
                    }
                }

                // The second save writes the contact point links onto the entity; its result, not
                // the first, is passed to AcceptHandler.
                DataSet SavedEntityDataSet = CommonService.SetEntityDataSet(EntityXPersonDataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(SavedEntityDataSet);
                }
                return true;
            }

            catch (Exception ex)
            {
                // Any failure ends here, whether it comes from a contact row, the person save or
                // either entity save. The message goes to the status strip and false is returned.
                // Nothing saved before the failure is undone here.
                this.StatusStripText = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                // Passes the unsaved DataSet as edited so far; nothing is sent to the service.
                CancelHandler(this.DataSet);
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the ContactPoint table from the unbound contact and address controls.
        /// HandleAccept calls it at the start of every attempt, so rows from an earlier attempt are
        /// cleared first.
        /// </summary>
        private void CreateContactPoints()
        {
            // clear the contact points in the dataset. 
            DataSet.Tables["ContactPoint"].Rows.Clear();

            // Phone, mobile, fax and email rows are added only when their box is non-empty. Their
            // text is trimmed, and each row keeps the default country.
            if (this.nameEdit_WorkPhone.Text.Length > 0)
            {
                System.Data.DataRow HomeDataRow = DataSet.Tables["ContactPoint"].NewRow();
                ContactPointDR HomeContactPointDR = new ContactPointDR(HomeDataRow);
                HomeContactPointDR.Active = true;
                HomeContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
                HomeContactPointDR.Description = "Work Phone";
                HomeContactPointDR.DeliveryAddress = this.nameEdit_WorkPhone.Text.Trim();
                HomeContactPointDR.EnteredDate = System.DateTime.Now;
                HomeContactPointDR.Type = enumContactPointType.Phone;
                this.DataSet.Tables["ContactPoint"].Rows.Add(HomeDataRow);
            }

            if (this.nameEdit_MobilePhone.Text.Length > 0)
            {
                System.Data.DataRow MobileDataRow = DataSet.Tables["ContactPoint"].NewRow();
                ContactPointDR MobileContactPointDR = new ContactPointDR(MobileDataRow);
                MobileContactPointDR.Active = true;
                MobileContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
                MobileContactPointDR.Description = "Mobile Phone";
                MobileContactPointDR.DeliveryAddress = this.nameEdit_MobilePhone.Text.Trim();
                MobileContactPointDR.EnteredDate = System.DateTime.Now;
                MobileContactPointDR.Type = enumContactPointType.Phone;
                this.DataSet.Tables["ContactPoint"].Rows.Add(MobileDataRow);
            }

            if (this.nameEdit_WorkFax.Text.Length > 0)
            {
                System.Data.DataRow FaxDataRow = DataSet.Tables["ContactPoint"].NewRow();
                ContactPointDR FaxContactPointDR = new ContactPointDR(FaxDataRow);
                FaxContactPointDR.Active = true;
                FaxContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
                FaxContactPointDR.Description = "Fax";
                FaxContactPointDR.DeliveryAddress = this.nameEdit_WorkFax.Text.Trim();
                FaxContactPointDR.EnteredDate = System.DateTime.Now;
                FaxContactPointDR.Type = enumContactPointType.Fax;
                this.DataSet.Tables["ContactPoint"].Rows.Add(FaxDataRow);
            }

            if (this.generalTextEdit_Email.Text.Length > 0)
            {
                System.Data.DataRow EmailDataRow = DataSet.Tables["ContactPoint"].NewRow();
                ContactPointDR EmailContactPointDR = new ContactPointDR(EmailDataRow);
                EmailContactPointDR.Active = true;
                EmailContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
                EmailContactPointDR.Description = "Email";
                EmailContactPointDR.DeliveryAddress = this.generalTextEdit_Email.Text.Trim();
                EmailContactPointDR.EnteredDate = System.DateTime.Now;
                EmailContactPointDR.Type = enumContactPointType.Email;
                this.DataSet.Tables["ContactPoint"].Rows.Add(EmailDataRow);
            }

            // An address row is always built but is added only when its street box is non-empty,
            // so a building name, suburb, city or post code typed without a street is dropped.
            // Address fields are stored untrimmed, and the building name goes into
            // DeliveryAddress.
            System.Data.DataRow ActualDataRow = DataSet.Tables["ContactPoint"].NewRow();
            ContactPointDR ActualAddressContactPointDR = new ContactPointDR(ActualDataRow);
            ActualAddressContactPointDR.Active = true;
            ActualAddressContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
            ActualAddressContactPointDR.Description = "Actual Address";
            ActualAddressContactPointDR.EnteredDate = System.DateTime.Now;
            ActualAddressContactPointDR.Type = enumContactPointType.Address;
            ActualAddressContactPointDR.DeliveryAddress = this.nameEdit_ActualAddressBuildingName.Text;
            ActualAddressContactPointDR.Street = this.nameEdit_ActualAddressStreet.Text;
            ActualAddressContactPointDR.Suburb = this.nameEdit_ActualAddressSuburb.Text;
            ActualAddressContactPointDR.City = this.nameEdit_ActualAddressCity.Text;
            ActualAddressContactPointDR.PostCode = this.nameEdit__ActualAddressPostCode.Text;
            // A lookup value of 0 or less keeps DefaultCountry; for example 0 leaves the default,
            // while any positive Oid replaces it.
            if (this.countryLookup_ActualAddressCountry.IntValue > 0)
            {
                ActualAddressContactPointDR.Country = this.countryLookup_ActualAddressCountry.IntValue;
            }
            if (this.nameEdit_ActualAddressStreet.Text.Length > 0)
            {
                this.DataSet.Tables["ContactPoint"].Rows.Add(ActualAddressContactPointDR.Row);
            }

            System.Data.DataRow PostalDataRow = DataSet.Tables["ContactPoint"].NewRow();
            ContactPointDR PostalAddressContactPointDR = new ContactPointDR(PostalDataRow);
            PostalAddressContactPointDR.Active = true;
            PostalAddressContactPointDR.Country = this.DatabaseManagerDR.DefaultCountry;
            PostalAddressContactPointDR.Description = "Postal Address";
            PostalAddressContactPointDR.EnteredDate = System.DateTime.Now;
            PostalAddressContactPointDR.Type = enumContactPointType.Address;
            PostalAddressContactPointDR.DeliveryAddress = this.nameEdit_PostalAddressBuildingName.Text;
            PostalAddressContactPointDR.Street = this.nameEdit_PostalAddressStreet.Text;
            PostalAddressContactPointDR.Suburb = this.nameEdit_PostalAddressSuburb.Text;
            PostalAddressContactPointDR.City = this.nameEdit_PostalAddressCity.Text;
            PostalAddressContactPointDR.PostCode = this.nameEdit_PostalAddressPostCode.Text;
            // Same country rule as the actual address.
            if (this.countryLookup_PostalAddressCountry.IntValue > 0)
            {
                PostalAddressContactPointDR.Country = this.countryLookup_PostalAddressCountry.IntValue;
            }
            // Same street rule as the actual address: a postal address with text in the street
            // box, such as a P O Box, is kept, and one without it is not.
            if (this.nameEdit_PostalAddressStreet.Text.Length > 0)
            {
                this.DataSet.Tables["ContactPoint"].Rows.Add(PostalAddressContactPointDR.Row);
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityNewOrganisationForm));
            this.label1 = new System.Windows.Forms.Label();
            this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
            this.entityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.countryLookup_PostalAddressCountry = new Veldazo.CountryLookup();
            this.label3 = new System.Windows.Forms.Label();
            this.countryLookup_ActualAddressCountry = new Veldazo.CountryLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nameEdit_PostalAddressCity = new Veldazo.NameEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.nameEdit_PostalAddressPostCode = new Veldazo.NameEdit();
            this.nameEdit_PostalAddressSuburb = new Veldazo.NameEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.nameEdit_PostalAddressStreet = new Veldazo.NameEdit();
            this.nameEdit_PostalAddressBuildingName = new Veldazo.NameEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.nameEdit_WorkFax = new Veldazo.NameEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.nameEdit__ActualAddressPostCode = new Veldazo.NameEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.nameEdit_ActualAddressCity = new Veldazo.NameEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.nameEdit_ActualAddressSuburb = new Veldazo.NameEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.nameEdit_ActualAddressStreet = new Veldazo.NameEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.nameEdit_ActualAddressBuildingName = new Veldazo.NameEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.nameEdit_MobilePhone = new Veldazo.NameEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.nameEdit_WorkPhone = new Veldazo.NameEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.nameEdit_CompanyOrganisationNo = new Veldazo.NameEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.nameEdit_TradingName = new Veldazo.NameEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.nameEdit_CompanyOrganisationName = new Veldazo.NameEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nameEdit_GivenName = new Veldazo.NameEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.nameEdit_FamilyName = new Veldazo.NameEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.personLookup1 = new Veldazo.PersonLookup();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox_ActualAddress = new System.Windows.Forms.GroupBox();
            this.groupBox_PostalAddress = new System.Windows.Forms.GroupBox();
            this.groupBox_ContactDetails = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.organisationLookup_Organisation = new Veldazo.OrganisationLookup();
            this.countryLookup_Country = new Veldazo.CountryLookup();
            this.occupationLookup_Occupation = new Veldazo.OccupationLookup();
            this.staffLookup_Staff = new Veldazo.StaffLookup();
            this.branchLookUp_Branch = new Veldazo.BranchLookUp();
            this.nameEdit_TaxDepartmentNo = new Veldazo.NameEdit();
            this.nameEdit_ExternalIdentityNo = new Veldazo.NameEdit();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.upperCaseEdit_SecondaryCode = new Veldazo.UpperCaseEdit();
            this.generalTextEdit_Email = new Veldazo.GeneralTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.entityBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_ActualAddress.SuspendLayout();
            this.groupBox_PostalAddress.SuspendLayout();
            this.groupBox_ContactDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(598, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(498, 526);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code(s)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // memoEdit_InternalNotes
            // 
            this.memoEdit_InternalNotes.AcceptsReturn = true;
            this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "InternalNotes", true));
            this.memoEdit_InternalNotes.Location = new System.Drawing.Point(12, 229);
            this.memoEdit_InternalNotes.Multiline = true;
            this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
            this.memoEdit_InternalNotes.Size = new System.Drawing.Size(195, 66);
            this.memoEdit_InternalNotes.TabIndex = 12;
            // 
            // entityBindingSource
            // 
            this.entityBindingSource.DataSource = typeof(Veldazo.EntityDR);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(195, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Company Organisation Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // countryLookup_PostalAddressCountry
            // 
            this.countryLookup_PostalAddressCountry.IntValue = 0;
            this.countryLookup_PostalAddressCountry.Location = new System.Drawing.Point(6, 196);
            this.countryLookup_PostalAddressCountry.Name = "countryLookup_PostalAddressCountry";
            this.countryLookup_PostalAddressCountry.ReadOnly = false;
            this.countryLookup_PostalAddressCountry.Size = new System.Drawing.Size(195, 20);
            this.countryLookup_PostalAddressCountry.TabIndex = 11;
            this.countryLookup_PostalAddressCountry.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(195, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Trading Name";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // countryLookup_ActualAddressCountry
            // 
            this.countryLookup_ActualAddressCountry.IntValue = 0;
            this.countryLookup_ActualAddressCountry.Location = new System.Drawing.Point(6, 195);
            this.countryLookup_ActualAddressCountry.Name = "countryLookup_ActualAddressCountry";
            this.countryLookup_ActualAddressCountry.ReadOnly = false;
            this.countryLookup_ActualAddressCountry.Size = new System.Drawing.Size(195, 20);
            this.countryLookup_ActualAddressCountry.TabIndex = 11;
            this.countryLookup_ActualAddressCountry.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Company Organisation No";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(195, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Organisation";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_PostalAddressCity
            // 
            this.nameEdit_PostalAddressCity.Location = new System.Drawing.Point(6, 156);
            this.nameEdit_PostalAddressCity.Name = "nameEdit_PostalAddressCity";
            this.nameEdit_PostalAddressCity.Size = new System.Drawing.Size(129, 20);
            this.nameEdit_PostalAddressCity.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(195, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Internal Notes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_PostalAddressPostCode
            // 
            this.nameEdit_PostalAddressPostCode.Location = new System.Drawing.Point(140, 156);
            this.nameEdit_PostalAddressPostCode.Name = "nameEdit_PostalAddressPostCode";
            this.nameEdit_PostalAddressPostCode.Size = new System.Drawing.Size(61, 20);
            this.nameEdit_PostalAddressPostCode.TabIndex = 9;
            // 
            // nameEdit_PostalAddressSuburb
            // 
            this.nameEdit_PostalAddressSuburb.Location = new System.Drawing.Point(6, 116);
            this.nameEdit_PostalAddressSuburb.Name = "nameEdit_PostalAddressSuburb";
            this.nameEdit_PostalAddressSuburb.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_PostalAddressSuburb.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(195, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Phone";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_PostalAddressStreet
            // 
            this.nameEdit_PostalAddressStreet.Location = new System.Drawing.Point(6, 76);
            this.nameEdit_PostalAddressStreet.Name = "nameEdit_PostalAddressStreet";
            this.nameEdit_PostalAddressStreet.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_PostalAddressStreet.TabIndex = 3;
            // 
            // nameEdit_PostalAddressBuildingName
            // 
            this.nameEdit_PostalAddressBuildingName.Location = new System.Drawing.Point(6, 36);
            this.nameEdit_PostalAddressBuildingName.Name = "nameEdit_PostalAddressBuildingName";
            this.nameEdit_PostalAddressBuildingName.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_PostalAddressBuildingName.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(195, 20);
            this.label10.TabIndex = 6;
            this.label10.Text = "Mobile Phone";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_WorkFax
            // 
            this.nameEdit_WorkFax.Location = new System.Drawing.Point(6, 120);
            this.nameEdit_WorkFax.Name = "nameEdit_WorkFax";
            this.nameEdit_WorkFax.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_WorkFax.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(195, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Actual Address - Building Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(195, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "Street";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit__ActualAddressPostCode
            // 
            this.nameEdit__ActualAddressPostCode.Location = new System.Drawing.Point(140, 155);
            this.nameEdit__ActualAddressPostCode.Name = "nameEdit__ActualAddressPostCode";
            this.nameEdit__ActualAddressPostCode.Size = new System.Drawing.Size(61, 20);
            this.nameEdit__ActualAddressPostCode.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(195, 20);
            this.label13.TabIndex = 4;
            this.label13.Text = "Suburb";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_ActualAddressCity
            // 
            this.nameEdit_ActualAddressCity.Location = new System.Drawing.Point(6, 155);
            this.nameEdit_ActualAddressCity.Name = "nameEdit_ActualAddressCity";
            this.nameEdit_ActualAddressCity.Size = new System.Drawing.Size(129, 20);
            this.nameEdit_ActualAddressCity.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 135);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 20);
            this.label14.TabIndex = 6;
            this.label14.Text = "City";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_ActualAddressSuburb
            // 
            this.nameEdit_ActualAddressSuburb.Location = new System.Drawing.Point(6, 115);
            this.nameEdit_ActualAddressSuburb.Name = "nameEdit_ActualAddressSuburb";
            this.nameEdit_ActualAddressSuburb.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_ActualAddressSuburb.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(140, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 20);
            this.label15.TabIndex = 8;
            this.label15.Text = "Post Code";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_ActualAddressStreet
            // 
            this.nameEdit_ActualAddressStreet.Location = new System.Drawing.Point(6, 75);
            this.nameEdit_ActualAddressStreet.Name = "nameEdit_ActualAddressStreet";
            this.nameEdit_ActualAddressStreet.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_ActualAddressStreet.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 175);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(195, 20);
            this.label16.TabIndex = 10;
            this.label16.Text = "Country";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_ActualAddressBuildingName
            // 
            this.nameEdit_ActualAddressBuildingName.Location = new System.Drawing.Point(6, 35);
            this.nameEdit_ActualAddressBuildingName.Name = "nameEdit_ActualAddressBuildingName";
            this.nameEdit_ActualAddressBuildingName.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_ActualAddressBuildingName.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(195, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "Primary Email";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_MobilePhone
            // 
            this.nameEdit_MobilePhone.Location = new System.Drawing.Point(6, 163);
            this.nameEdit_MobilePhone.Name = "nameEdit_MobilePhone";
            this.nameEdit_MobilePhone.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_MobilePhone.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(195, 20);
            this.label18.TabIndex = 4;
            this.label18.Text = "Fax";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(195, 20);
            this.label19.TabIndex = 0;
            this.label19.Text = "Postal Address - Building Name";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_WorkPhone
            // 
            this.nameEdit_WorkPhone.Location = new System.Drawing.Point(6, 77);
            this.nameEdit_WorkPhone.Name = "nameEdit_WorkPhone";
            this.nameEdit_WorkPhone.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_WorkPhone.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(195, 20);
            this.label24.TabIndex = 2;
            this.label24.Text = "Street or P O Box ";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 96);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(195, 20);
            this.label23.TabIndex = 4;
            this.label23.Text = "Suburb";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 136);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(129, 20);
            this.label22.TabIndex = 6;
            this.label22.Text = "City";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_CompanyOrganisationNo
            // 
            this.nameEdit_CompanyOrganisationNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "CompanyOrganisationNo", true));
            this.nameEdit_CompanyOrganisationNo.Location = new System.Drawing.Point(12, 149);
            this.nameEdit_CompanyOrganisationNo.Name = "nameEdit_CompanyOrganisationNo";
            this.nameEdit_CompanyOrganisationNo.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_CompanyOrganisationNo.TabIndex = 8;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(140, 136);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(61, 20);
            this.label21.TabIndex = 8;
            this.label21.Text = "Post Code";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_TradingName
            // 
            this.nameEdit_TradingName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "TradingName", true));
            this.nameEdit_TradingName.Location = new System.Drawing.Point(12, 109);
            this.nameEdit_TradingName.Name = "nameEdit_TradingName";
            this.nameEdit_TradingName.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_TradingName.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 176);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(195, 20);
            this.label20.TabIndex = 10;
            this.label20.Text = "Country";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_CompanyOrganisationName
            // 
            this.nameEdit_CompanyOrganisationName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "CompanyOrganisationName", true));
            this.nameEdit_CompanyOrganisationName.Location = new System.Drawing.Point(12, 69);
            this.nameEdit_CompanyOrganisationName.Name = "nameEdit_CompanyOrganisationName";
            this.nameEdit_CompanyOrganisationName.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_CompanyOrganisationName.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nameEdit_GivenName);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.nameEdit_FamilyName);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.personLookup1);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Location = new System.Drawing.Point(478, 314);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 192);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add new or search for an existing person";
            // 
            // nameEdit_GivenName
            // 
            this.nameEdit_GivenName.Location = new System.Drawing.Point(10, 36);
            this.nameEdit_GivenName.Name = "nameEdit_GivenName";
            this.nameEdit_GivenName.Size = new System.Drawing.Size(204, 20);
            this.nameEdit_GivenName.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 16);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(204, 20);
            this.label30.TabIndex = 0;
            this.label30.Text = "Given Name";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_FamilyName
            // 
            this.nameEdit_FamilyName.Location = new System.Drawing.Point(10, 78);
            this.nameEdit_FamilyName.Name = "nameEdit_FamilyName";
            this.nameEdit_FamilyName.Size = new System.Drawing.Size(204, 20);
            this.nameEdit_FamilyName.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 58);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(204, 20);
            this.label31.TabIndex = 2;
            this.label31.Text = "Family Name";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // personLookup1
            // 
            this.personLookup1.IntValue = 0;
            this.personLookup1.Location = new System.Drawing.Point(10, 120);
            this.personLookup1.Name = "personLookup1";
            this.personLookup1.ReadOnly = false;
            this.personLookup1.Size = new System.Drawing.Size(204, 20);
            this.personLookup1.TabIndex = 5;
            this.personLookup1.Value = 0;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 106);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(204, 14);
            this.label26.TabIndex = 4;
            this.label26.Text = "Existing Person Search";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_ActualAddress
            // 
            this.groupBox_ActualAddress.Controls.Add(this.label11);
            this.groupBox_ActualAddress.Controls.Add(this.nameEdit_ActualAddressBuildingName);
            this.groupBox_ActualAddress.Controls.Add(this.label16);
            this.groupBox_ActualAddress.Controls.Add(this.nameEdit_ActualAddressStreet);
            this.groupBox_ActualAddress.Controls.Add(this.label15);
            this.groupBox_ActualAddress.Controls.Add(this.nameEdit_ActualAddressSuburb);
            this.groupBox_ActualAddress.Controls.Add(this.label14);
            this.groupBox_ActualAddress.Controls.Add(this.countryLookup_ActualAddressCountry);
            this.groupBox_ActualAddress.Controls.Add(this.nameEdit_ActualAddressCity);
            this.groupBox_ActualAddress.Controls.Add(this.label13);
            this.groupBox_ActualAddress.Controls.Add(this.nameEdit__ActualAddressPostCode);
            this.groupBox_ActualAddress.Controls.Add(this.label12);
            this.groupBox_ActualAddress.Location = new System.Drawing.Point(248, 59);
            this.groupBox_ActualAddress.Name = "groupBox_ActualAddress";
            this.groupBox_ActualAddress.Size = new System.Drawing.Size(209, 236);
            this.groupBox_ActualAddress.TabIndex = 25;
            this.groupBox_ActualAddress.TabStop = false;
            this.groupBox_ActualAddress.Text = "Actual Address";
            // 
            // groupBox_PostalAddress
            // 
            this.groupBox_PostalAddress.Controls.Add(this.label19);
            this.groupBox_PostalAddress.Controls.Add(this.label20);
            this.groupBox_PostalAddress.Controls.Add(this.label21);
            this.groupBox_PostalAddress.Controls.Add(this.label22);
            this.groupBox_PostalAddress.Controls.Add(this.label23);
            this.groupBox_PostalAddress.Controls.Add(this.label24);
            this.groupBox_PostalAddress.Controls.Add(this.countryLookup_PostalAddressCountry);
            this.groupBox_PostalAddress.Controls.Add(this.nameEdit_PostalAddressBuildingName);
            this.groupBox_PostalAddress.Controls.Add(this.nameEdit_PostalAddressStreet);
            this.groupBox_PostalAddress.Controls.Add(this.nameEdit_PostalAddressSuburb);
            this.groupBox_PostalAddress.Controls.Add(this.nameEdit_PostalAddressPostCode);
            this.groupBox_PostalAddress.Controls.Add(this.nameEdit_PostalAddressCity);
            this.groupBox_PostalAddress.Location = new System.Drawing.Point(478, 59);
            this.groupBox_PostalAddress.Name = "groupBox_PostalAddress";
            this.groupBox_PostalAddress.Size = new System.Drawing.Size(213, 236);
            this.groupBox_PostalAddress.TabIndex = 27;
            this.groupBox_PostalAddress.TabStop = false;
            this.groupBox_PostalAddress.Text = "Postal Address";
            // 
            // groupBox_ContactDetails
            // 
            this.groupBox_ContactDetails.Controls.Add(this.generalTextEdit_Email);
            this.groupBox_ContactDetails.Controls.Add(this.label17);
            this.groupBox_ContactDetails.Controls.Add(this.nameEdit_WorkPhone);
            this.groupBox_ContactDetails.Controls.Add(this.label8);
            this.groupBox_ContactDetails.Controls.Add(this.nameEdit_WorkFax);
            this.groupBox_ContactDetails.Controls.Add(this.label18);
            this.groupBox_ContactDetails.Controls.Add(this.nameEdit_MobilePhone);
            this.groupBox_ContactDetails.Controls.Add(this.label10);
            this.groupBox_ContactDetails.Location = new System.Drawing.Point(248, 314);
            this.groupBox_ContactDetails.Name = "groupBox_ContactDetails";
            this.groupBox_ContactDetails.Size = new System.Drawing.Size(209, 192);
            this.groupBox_ContactDetails.TabIndex = 26;
            this.groupBox_ContactDetails.TabStop = false;
            this.groupBox_ContactDetails.Text = "Organisation Contact Details";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 295);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(195, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Country";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 335);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(195, 20);
            this.label9.TabIndex = 15;
            this.label9.Text = "Occupation";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 375);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(195, 20);
            this.label25.TabIndex = 17;
            this.label25.Text = "Staff";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 415);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(195, 20);
            this.label27.TabIndex = 19;
            this.label27.Text = "Branch";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(12, 455);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(195, 20);
            this.label28.TabIndex = 21;
            this.label28.Text = "Tax Department No.";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(12, 495);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(195, 20);
            this.label29.TabIndex = 23;
            this.label29.Text = "External Identity No.";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // organisationLookup_Organisation
            // 
            this.organisationLookup_Organisation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityBindingSource, "Organisation", true));
            this.organisationLookup_Organisation.IntValue = 0;
            this.organisationLookup_Organisation.Location = new System.Drawing.Point(12, 189);
            this.organisationLookup_Organisation.Name = "organisationLookup_Organisation";
            this.organisationLookup_Organisation.ReadOnly = false;
            this.organisationLookup_Organisation.Size = new System.Drawing.Size(195, 20);
            this.organisationLookup_Organisation.TabIndex = 10;
            this.organisationLookup_Organisation.Value = 0;
            // 
            // countryLookup_Country
            // 
            this.countryLookup_Country.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityBindingSource, "Country", true));
            this.countryLookup_Country.IntValue = 0;
            this.countryLookup_Country.Location = new System.Drawing.Point(12, 315);
            this.countryLookup_Country.Name = "countryLookup_Country";
            this.countryLookup_Country.ReadOnly = false;
            this.countryLookup_Country.Size = new System.Drawing.Size(195, 20);
            this.countryLookup_Country.TabIndex = 14;
            this.countryLookup_Country.Value = 0;
            // 
            // occupationLookup_Occupation
            // 
            this.occupationLookup_Occupation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityBindingSource, "Occupation", true));
            this.occupationLookup_Occupation.IntValue = 0;
            this.occupationLookup_Occupation.Location = new System.Drawing.Point(12, 355);
            this.occupationLookup_Occupation.Name = "occupationLookup_Occupation";
            this.occupationLookup_Occupation.ReadOnly = false;
            this.occupationLookup_Occupation.Size = new System.Drawing.Size(195, 20);
            this.occupationLookup_Occupation.TabIndex = 16;
            this.occupationLookup_Occupation.Value = 0;
            // 
            // staffLookup_Staff
            // 
            this.staffLookup_Staff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityBindingSource, "Staff", true));
            this.staffLookup_Staff.IntValue = 0;
            this.staffLookup_Staff.Location = new System.Drawing.Point(12, 395);
            this.staffLookup_Staff.Name = "staffLookup_Staff";
            this.staffLookup_Staff.ReadOnly = false;
            this.staffLookup_Staff.Size = new System.Drawing.Size(195, 20);
            this.staffLookup_Staff.TabIndex = 18;
            this.staffLookup_Staff.Value = 0;
            // 
            // branchLookUp_Branch
            // 
            this.branchLookUp_Branch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityBindingSource, "Branch", true));
            this.branchLookUp_Branch.IntValue = 0;
            this.branchLookUp_Branch.Location = new System.Drawing.Point(12, 435);
            this.branchLookUp_Branch.Name = "branchLookUp_Branch";
            this.branchLookUp_Branch.ReadOnly = false;
            this.branchLookUp_Branch.Size = new System.Drawing.Size(195, 20);
            this.branchLookUp_Branch.TabIndex = 20;
            this.branchLookUp_Branch.Value = 0;
            // 
            // nameEdit_TaxDepartmentNo
            // 
            this.nameEdit_TaxDepartmentNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "TaxDepartmentNo", true));
            this.nameEdit_TaxDepartmentNo.Location = new System.Drawing.Point(12, 475);
            this.nameEdit_TaxDepartmentNo.Name = "nameEdit_TaxDepartmentNo";
            this.nameEdit_TaxDepartmentNo.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_TaxDepartmentNo.TabIndex = 22;
            // 
            // nameEdit_ExternalIdentityNo
            // 
            this.nameEdit_ExternalIdentityNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "ExternalIdentityNo", true));
            this.nameEdit_ExternalIdentityNo.Location = new System.Drawing.Point(12, 515);
            this.nameEdit_ExternalIdentityNo.Name = "nameEdit_ExternalIdentityNo";
            this.nameEdit_ExternalIdentityNo.Size = new System.Drawing.Size(195, 20);
            this.nameEdit_ExternalIdentityNo.TabIndex = 24;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(15, 29);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(91, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // upperCaseEdit_SecondaryCode
            // 
            this.upperCaseEdit_SecondaryCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SecondaryCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityBindingSource, "SecondaryCode", true));
            this.upperCaseEdit_SecondaryCode.Location = new System.Drawing.Point(116, 29);
            this.upperCaseEdit_SecondaryCode.Name = "upperCaseEdit_SecondaryCode";
            this.upperCaseEdit_SecondaryCode.Size = new System.Drawing.Size(91, 20);
            this.upperCaseEdit_SecondaryCode.TabIndex = 2;
            // 
            // generalTextEdit_Email
            // 
            this.generalTextEdit_Email.Location = new System.Drawing.Point(6, 35);
            this.generalTextEdit_Email.Name = "generalTextEdit_Email";
            this.generalTextEdit_Email.Size = new System.Drawing.Size(195, 20);
            this.generalTextEdit_Email.TabIndex = 1;
            // 
            // EntityNewOrganisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 573);
            this.Controls.Add(this.upperCaseEdit_SecondaryCode);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.nameEdit_ExternalIdentityNo);
            this.Controls.Add(this.nameEdit_TaxDepartmentNo);
            this.Controls.Add(this.branchLookUp_Branch);
            this.Controls.Add(this.staffLookup_Staff);
            this.Controls.Add(this.occupationLookup_Occupation);
            this.Controls.Add(this.countryLookup_Country);
            this.Controls.Add(this.organisationLookup_Organisation);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox_ContactDetails);
            this.Controls.Add(this.groupBox_PostalAddress);
            this.Controls.Add(this.groupBox_ActualAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.memoEdit_InternalNotes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nameEdit_CompanyOrganisationNo);
            this.Controls.Add(this.nameEdit_TradingName);
            this.Controls.Add(this.nameEdit_CompanyOrganisationName);
            this.Controls.Add(this.groupBox1);
            this.Name = "EntityNewOrganisationForm";
            this.Text = "Entity New Organisation Form";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.nameEdit_CompanyOrganisationName, 0);
            this.Controls.SetChildIndex(this.nameEdit_TradingName, 0);
            this.Controls.SetChildIndex(this.nameEdit_CompanyOrganisationNo, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.memoEdit_InternalNotes, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBox_ActualAddress, 0);
            this.Controls.SetChildIndex(this.groupBox_PostalAddress, 0);
            this.Controls.SetChildIndex(this.groupBox_ContactDetails, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            this.Controls.SetChildIndex(this.label29, 0);
            this.Controls.SetChildIndex(this.organisationLookup_Organisation, 0);
            this.Controls.SetChildIndex(this.countryLookup_Country, 0);
            this.Controls.SetChildIndex(this.occupationLookup_Occupation, 0);
            this.Controls.SetChildIndex(this.staffLookup_Staff, 0);
            this.Controls.SetChildIndex(this.branchLookUp_Branch, 0);
            this.Controls.SetChildIndex(this.nameEdit_TaxDepartmentNo, 0);
            this.Controls.SetChildIndex(this.nameEdit_ExternalIdentityNo, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SecondaryCode, 0);
            ((System.ComponentModel.ISupportInitialize)(this.entityBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_ActualAddress.ResumeLayout(false);
            this.groupBox_ActualAddress.PerformLayout();
            this.groupBox_PostalAddress.ResumeLayout(false);
            this.groupBox_PostalAddress.PerformLayout();
            this.groupBox_ContactDetails.ResumeLayout(false);
            this.groupBox_ContactDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
