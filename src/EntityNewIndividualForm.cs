/*
 * Creates a new individual from unbound text fields, all in HandleAccept. It checks both names and
 * the code, including that no other entity uses the code. It then builds a one-table Person set
 * and an Entity set with Entity, ContactPoint and EntityXPerson tables from their column
 * definitions. AddContactPoint adds one row per filled-in phone, e-mail or street. The saves run
 * in stages, and the Oids they return are used to link the contact points to the entity and person
 * slots. Cancel discards without prompting.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Enters a new individual: the person, the entity that stands for them with the person as its
	/// individual and primary contact, and the entity's phone, e-mail and address contact points.
	/// </summary>
	public class EntityNewIndividualForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label0;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_Title;
		private System.Windows.Forms.Label label2;
		private NameEdit nameEdit_GivenName;
		private System.Windows.Forms.Label label3;
		private NameEdit nameEdit_FamilyName;
		private System.Windows.Forms.Label label4;
		private NameEdit nameEdit_HomePhone;
		private System.Windows.Forms.Label label5;
		private NameEdit nameEdit_MobilePhone;
		private System.Windows.Forms.Label label6;
		private GeneralTextEdit generalTextEdit_Email;
		private System.Windows.Forms.Label label7;
		private NameEdit nameEdit_Street;
		private System.Windows.Forms.Label label8;
		private NameEdit nameEdit_Suburb;
		private System.Windows.Forms.Label label9;
		private NameEdit nameEdit_City;
		private System.Windows.Forms.Label label10;
		private NameEdit nameEdit_PostCode;
		private System.Windows.Forms.Label label11;
		private BranchLookUp branchLookUp_Branch;

		public EntityNewIndividualForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Adds an active contact point of the type to the set's ContactPoint table where the text is
		/// not empty.
		/// </summary>
		private static void AddContactPoint(DataSet dataSet, enumContactPointType type, string description, string deliveryAddress, string street, string suburb, string city, string postCode, int country)
		{
			// Phone and e-mail text arrive as deliveryAddress and the address as street, so only
			// those two decide. For example, a blank street with a suburb filled in adds no row.
			if ((deliveryAddress + street).Trim().Length == 0)
			{
				return;
			}
			DataTable table = dataSet.Tables["ContactPoint"];
			ContactPointDR contactPointDR = new ContactPointDR(table.NewRow());
			contactPointDR.Type = type;
			// The description is the key HandleAccept uses to match saved rows to slots, so these
			// strings must stay identical to the ones it compares.
			contactPointDR.Description = description;
			contactPointDR.DeliveryAddress = deliveryAddress.Trim();
			contactPointDR.Street = street.Trim();
			contactPointDR.Suburb = suburb.Trim();
			contactPointDR.City = city.Trim();
			contactPointDR.PostCode = postCode.Trim();
			contactPointDR.Country = country;
			contactPointDR.Active = true;
			contactPointDR.EnteredDate = DateTime.Now;
			table.Rows.Add(contactPointDR.Row);
		}

		public override bool HandleAccept()
		{
			try
			{
				// The names are checked before any service call, so nothing is saved when they
				// fail.
				if (this.nameEdit_GivenName.Text.Trim().Length == 0 || this.nameEdit_FamilyName.Text.Trim().Length == 0)
				{
					throw new Exception("Given Name and Family Name must be entered");
				}
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = cs.GetDatabaseManagerDR();

				DataSet personDataSet = new DataSet();
				DataTable personTable = new DataTable("Person");
				VeldazoDR.AddColumnsToTable(personTable, PersonDR.DBColumnDefinitions);
				personDataSet.Tables.Add(personTable);
				PersonDR personDR = new PersonDR(personTable.NewRow());
				personDR.Title = this.nameEdit_Title.Text.Trim();
				personDR.GivenName = this.nameEdit_GivenName.Text.Trim();
				personDR.FamilyName = this.nameEdit_FamilyName.Text.Trim();
				personDR.Active = true;
				personTable.Rows.Add(personDR.Row);

				DataSet dataSet = new DataSet();
				DataTable entityTable = new DataTable("Entity");
				VeldazoDR.AddColumnsToTable(entityTable, EntityDR.DBColumnDefinitions);
				dataSet.Tables.Add(entityTable);
				DataTable contactPointTable = new DataTable("ContactPoint");
				VeldazoDR.AddColumnsToTable(contactPointTable, ContactPointDR.DBColumnDefinitions);
				dataSet.Tables.Add(contactPointTable);
				DataTable entityXPersonTable = new DataTable("EntityXPerson");
				VeldazoDR.AddColumnsToTable(entityXPersonTable, EntityXPersonDR.DBColumnDefinitions);
				dataSet.Tables.Add(entityXPersonTable);

				EntityDR entityDR = new EntityDR(entityTable.NewRow());
				entityDR.Code = this.upperCaseEdit_Code.Text.Trim();
				// For example, given name "Jane" and family name "Smith" give "Smith, Jane".
				entityDR.Description = personDR.FamilyName + ", " + personDR.GivenName;
				entityDR.Type = enumEntityType.Individual;
				entityDR.Active = true;
				// A branch IntValue of 0 or less, such as nothing chosen, falls back to the staff
				// member's branch.
				entityDR.Branch = this.branchLookUp_Branch.IntValue > 0 ? this.branchLookUp_Branch.IntValue : ClientApplicationManager.Instance.StaffBranchOid;
				entityDR.Country = databaseManagerDR.DefaultCountry;
				entityDR.EnteredDateTime = DateTime.Now;
				entityTable.Rows.Add(entityDR.Row);
				// The code check comes after the row is added but before any save, so a failure
				// here persists nothing.
				if (entityDR.Code.Length == 0)
				{
					throw new Exception("Code must be entered");
				}
				// Any non-empty result from the query means an entity with this code already
				// exists.
				if (cs.GetStringFromSql("SELECT Oid FROM Entity WHERE Code = @p0", entityDR.Code).Length > 0)
				{
					throw new Exception("Another entity already has the code " + entityDR.Code);
				}
				AddContactPoint(dataSet, enumContactPointType.Phone, "Home Phone", this.nameEdit_HomePhone.Text, "", "", "", "", databaseManagerDR.DefaultCountry);
				AddContactPoint(dataSet, enumContactPointType.Phone, "Mobile Phone", this.nameEdit_MobilePhone.Text, "", "", "", "", databaseManagerDR.DefaultCountry);
				AddContactPoint(dataSet, enumContactPointType.Email, "Email", this.generalTextEdit_Email.Text, "", "", "", "", databaseManagerDR.DefaultCountry);
				AddContactPoint(dataSet, enumContactPointType.Address, "Actual Address", "", this.nameEdit_Street.Text, this.nameEdit_Suburb.Text, this.nameEdit_City.Text,
					this.nameEdit_PostCode.Text, databaseManagerDR.DefaultCountry);

				// the person is saved first for its Oid; the entity, its contact points and the link
				// next; a second save points the entity's slots, and the person's address slots, at the contact points
				personDR = new PersonDR(cs.SetPersonDataSet(personDataSet));
				// The link row is only built here because it needs the Oid returned by the person
				// save.
				EntityXPersonDR entityXPersonDR = new EntityXPersonDR(entityXPersonTable.NewRow());
				entityXPersonDR.Person = personDR.Oid;
				entityXPersonDR.Type = enumPersonType.Individual;
				entityXPersonTable.Rows.Add(entityXPersonDR.Row);
				entityDR.PrimaryContact = personDR.Oid;
				// entityDR is rebuilt from the returned set so the slot assignments below land in
				// rows that are saved again.
				dataSet = cs.SetEntityDataSet(dataSet);
				entityDR = new EntityDR(dataSet);
				foreach (DataRow row in dataSet.Tables["ContactPoint"].Rows)
				{
					ContactPointDR contactPointDR = new ContactPointDR(row);
					// Rows are matched by description. An "Actual Address" row fills both the
					// actual and postal slots and is also tied to the person.
					if (contactPointDR.Description == "Home Phone")
					{
						entityDR.HomePhoneContactPoint = contactPointDR.Oid;
					}
					else if (contactPointDR.Description == "Mobile Phone")
					{
						entityDR.MobilePhoneContactPoint = contactPointDR.Oid;
					}
					else if (contactPointDR.Description == "Email")
					{
						entityDR.EmailContactPoint = contactPointDR.Oid;
					}
					else if (contactPointDR.Description == "Actual Address")
					{
						entityDR.ActualAddressContactPoint = contactPointDR.Oid;
						entityDR.PostalAddressContactPoint = contactPointDR.Oid;
						contactPointDR.Person = personDR.Oid;
						personDR.ActualAddressContactPoint = contactPointDR.Oid;
						personDR.PostalAddressContactPoint = contactPointDR.Oid;
					}
				}
				// The second entity save stores the contact point Oids written into the entity
				// slots.
				dataSet = cs.SetEntityDataSet(dataSet);
				cs.SetPersonDataSet(personDataSet);
				if (this.AcceptHandler != null)
				{
					// AcceptHandler receives the entity set from the second save.
					this.AcceptHandler(dataSet);
				}
				return true;
			}
			catch (Exception e)
			{
				// A failure after the first person save leaves that person saved, and the form
				// reports only the message.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Cancel closes without prompting and saves nothing.
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The fields are not data-bound; HandleAccept reads their Text directly, and the code box
		/// upper-cases its input.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label0 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.nameEdit_Title = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.nameEdit_GivenName = new Veldazo.NameEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.nameEdit_FamilyName = new Veldazo.NameEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.nameEdit_HomePhone = new Veldazo.NameEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.nameEdit_MobilePhone = new Veldazo.NameEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.generalTextEdit_Email = new Veldazo.GeneralTextEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.nameEdit_Street = new Veldazo.NameEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.nameEdit_Suburb = new Veldazo.NameEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.nameEdit_City = new Veldazo.NameEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.nameEdit_PostCode = new Veldazo.NameEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.branchLookUp_Branch = new Veldazo.BranchLookUp();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(401, 271);
			this.button_Accept.Location = new System.Drawing.Point(285, 271);
			this.label0.Location = new System.Drawing.Point(21, 12);
			this.label0.Name = "label0";
			this.label0.Size = new System.Drawing.Size(220, 18);
			this.label0.Text = "Code";
			this.label0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 30);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(220, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label1.Location = new System.Drawing.Point(261, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 18);
			this.label1.Text = "Title";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Title.Location = new System.Drawing.Point(261, 30);
			this.nameEdit_Title.Name = "nameEdit_Title";
			this.nameEdit_Title.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Title.TabIndex = 2;
			this.label2.Location = new System.Drawing.Point(21, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(220, 18);
			this.label2.Text = "Given Name";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_GivenName.Location = new System.Drawing.Point(21, 70);
			this.nameEdit_GivenName.Name = "nameEdit_GivenName";
			this.nameEdit_GivenName.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_GivenName.TabIndex = 3;
			this.label3.Location = new System.Drawing.Point(261, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(220, 18);
			this.label3.Text = "Family Name";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_FamilyName.Location = new System.Drawing.Point(261, 70);
			this.nameEdit_FamilyName.Name = "nameEdit_FamilyName";
			this.nameEdit_FamilyName.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_FamilyName.TabIndex = 4;
			this.label4.Location = new System.Drawing.Point(21, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(220, 18);
			this.label4.Text = "Home Phone";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_HomePhone.Location = new System.Drawing.Point(21, 110);
			this.nameEdit_HomePhone.Name = "nameEdit_HomePhone";
			this.nameEdit_HomePhone.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_HomePhone.TabIndex = 5;
			this.label5.Location = new System.Drawing.Point(261, 92);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(220, 18);
			this.label5.Text = "Mobile Phone";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_MobilePhone.Location = new System.Drawing.Point(261, 110);
			this.nameEdit_MobilePhone.Name = "nameEdit_MobilePhone";
			this.nameEdit_MobilePhone.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_MobilePhone.TabIndex = 6;
			this.label6.Location = new System.Drawing.Point(21, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(220, 18);
			this.label6.Text = "Email";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.generalTextEdit_Email.Location = new System.Drawing.Point(21, 150);
			this.generalTextEdit_Email.Name = "generalTextEdit_Email";
			this.generalTextEdit_Email.Size = new System.Drawing.Size(220, 20);
			this.generalTextEdit_Email.TabIndex = 7;
			this.label7.Location = new System.Drawing.Point(261, 132);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(220, 18);
			this.label7.Text = "Street";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Street.Location = new System.Drawing.Point(261, 150);
			this.nameEdit_Street.Name = "nameEdit_Street";
			this.nameEdit_Street.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Street.TabIndex = 8;
			this.label8.Location = new System.Drawing.Point(21, 172);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(220, 18);
			this.label8.Text = "Suburb";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Suburb.Location = new System.Drawing.Point(21, 190);
			this.nameEdit_Suburb.Name = "nameEdit_Suburb";
			this.nameEdit_Suburb.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Suburb.TabIndex = 9;
			this.label9.Location = new System.Drawing.Point(261, 172);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(220, 18);
			this.label9.Text = "City";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_City.Location = new System.Drawing.Point(261, 190);
			this.nameEdit_City.Name = "nameEdit_City";
			this.nameEdit_City.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_City.TabIndex = 10;
			this.label10.Location = new System.Drawing.Point(21, 212);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(220, 18);
			this.label10.Text = "Post Code";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_PostCode.Location = new System.Drawing.Point(21, 230);
			this.nameEdit_PostCode.Name = "nameEdit_PostCode";
			this.nameEdit_PostCode.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_PostCode.TabIndex = 11;
			this.label11.Location = new System.Drawing.Point(261, 212);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(220, 18);
			this.label11.Text = "Branch";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.branchLookUp_Branch.Location = new System.Drawing.Point(261, 230);
			this.branchLookUp_Branch.Name = "branchLookUp_Branch";
			this.branchLookUp_Branch.Size = new System.Drawing.Size(220, 20);
			this.branchLookUp_Branch.TabIndex = 12;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 321);
			this.Controls.Add(this.label0);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_Title);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameEdit_GivenName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nameEdit_FamilyName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nameEdit_HomePhone);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nameEdit_MobilePhone);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.generalTextEdit_Email);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.nameEdit_Street);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.nameEdit_Suburb);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.nameEdit_City);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.nameEdit_PostCode);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.branchLookUp_Branch);
			this.Name = "EntityNewIndividualForm";
			this.Text = "New Individual";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
