/*
 * Drives the program's entity, communication, letter, PPSR, report, currency and lookup screens
 * against the shared fixture database, partly through CommonService and PPSRService calls and
 * partly by working the Windows Forms windows as a user would. Helpers insert rows with
 * parameterised SQL and return their identity Oids, reach private fields and handlers by
 * reflection, and type into data-bound controls so the binding writes straight to the row. All
 * tests share one database, so each makes records under its own codes and filters what it checks
 * by them. Dispose runs after every test and closes each window the test left open.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The "Database" collection hands this class the DatabaseFixture, built once before the first
	/// test and shared by all of them; xUnit runs the tests of one collection one after another, so
	/// Application.OpenForms holds only the windows of the test now running.
	/// </summary>
	[Collection("Database")]
	public class EntityTests : IDisposable
	{
		/// <summary>
		/// Closes the windows a test left open without their unsaved-changes questions.
		/// </summary>
		public void Dispose()
		{
			// ToArray takes a copy first because closing a form removes it from
			// Application.OpenForms, and changing that collection while it is being enumerated
			// would throw.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				// Only the program's BaseForm windows have FormCloseRequestBy; any other form,
				// such as the bare host Form one test creates, is simply closed.
				if (form is BaseForm)
				{
					((BaseForm)form).FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
				}
				form.Close();
			}
		}

		/// <summary>
		/// Read anew on each use from the factory of the signed-in ClientApplicationManager; the
		/// fixture's constructor signs in the start user before any test here runs.
		/// </summary>
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static T FirstField<T>(object owner)
		{
			// Returns the value of the first instance field, public or private, whose type is T or
			// derives from T. A window with two grids gives whichever field reflection lists
			// first, and First throws InvalidOperationException when no field fits.
			return (T)owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(f => typeof(T).IsAssignableFrom(f.FieldType)).GetValue(owner);
		}

		/// <summary>
		/// Types the value into the control bound to the column and leaves it, as a user does.
		/// </summary>
		private static void Enter(Control form, string column, object value)
		{
			// Searches the DataBindings of every control for the one whose bound field is the
			// column; First throws when no control is bound to it, so a wrong column name fails
			// the test here.
			Binding binding = AdminTests.AllControls(form).SelectMany(c => c.DataBindings.Cast<Binding>()).First(b => b.BindingMemberInfo.BindingField == column);
			// Selects each tab page the control sits on, innermost first, so the control is on a
			// shown page when its value is set, as a user would have to select that page before
			// typing.
			for (Control parent = binding.Control.Parent; parent != null; parent = parent.Parent)
			{
				if (parent is TabPage)
				{
					((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
				}
			}
			// Sets whichever property the binding names (Text, a value or a selected item) by
			// reflection, so the value must suit that property's type; WriteValue then pushes it
			// to the data row at once instead of waiting for the control to lose focus.
			binding.Control.GetType().GetProperty(binding.PropertyName).SetValue(binding.Control, value);
			binding.WriteValue();
		}

		private static DataTable Rows(Control owner)
		{
			DataGridView grid = FirstField<DataGridView>(owner);
			// Handles a grid bound straight to a DataTable or through a BindingSource whose
			// DataSource is the table; any other source makes the cast throw.
			return grid.DataSource as DataTable ?? (DataTable)((BindingSource)grid.DataSource).DataSource;
		}


		private static object Invoke(object owner, string method, params object[] arguments)
		{
			// Picks the first instance method, private ones included, with this name and this
			// count of parameters, so overloads are told apart only by count. Arguments pass
			// through unchanged, so a null must land on a reference-type parameter.
			return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(owner, arguments);
		}

		private static int Insert(string table, string columns, params object[] values)
		{
			// Builds one placeholder for each value, e.g. three values give "@p0, @p1, @p2",
			// matched to the values in order when GetDataTableFromSql runs them as parameters;
			// table and column names go straight into the SQL text.
			string parameters = string.Join(", ", Enumerable.Range(0, values.Length).Select(i => "@p" + i));
			// SCOPE_IDENTITY gives the Oid made by this INSERT in this batch, cast to int, and it
			// is read from the first cell of the first row of the returned table.
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}


		/// <summary>
		/// Makes an active organisation entity on branch 1 with an email and a work phone contact
		/// point and returns its Oid; its description is "Entity " and the code, which the letters
		/// and labels below are expected to start with.
		/// </summary>
		private static int NewEntity(string code, string email)
		{
			int entity = Insert("Entity", "Code, Description, Type, Active, Branch, CompanyOrganisationName, CompanyOrganisationNo, DateTradingAgreementSigned",
				code, "Entity " + code, (int)enumEntityType.Organisation, true, 1, code + " LIMITED", code + "-NO", DateTime.Today);
			// The email contact point's Oid is kept so the entity can be pointed at it below.
			int emailPoint = Insert("ContactPoint", "Type, Description, DeliveryAddress, Active, Entity", (int)enumContactPointType.Email, "Email", email, true, entity);
			Insert("ContactPoint", "Type, Description, DeliveryAddress, Active, Entity", (int)enumContactPointType.Phone, "Work Phone", "09 555 " + code, true, entity);
			// The work phone Oid is taken as the email point's Oid plus one, which holds because
			// the phone point is inserted right after the email one on ContactPoint. The batch
			// ends with SELECT 1 so the call, used like a query, has a result table to return.
			Common.GetDataTableFromSql("UPDATE Entity SET EmailContactPoint = @p0, WorkPhoneContactPoint = @p0 + 1 WHERE Oid = @p1; SELECT 1", emailPoint, entity);
			return entity;
		}

		private static string Folder(string setting)
		{
			// A relative setting resolves against the process's current directory; CreateDirectory
			// makes the folder when absent and does nothing when it already exists.
			string folder = System.IO.Path.GetFullPath(System.Configuration.ConfigurationManager.AppSettings[setting]);
			System.IO.Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A letter master of the LETTER type whose document (in the document folder) holds the text.
		/// </summary>
		private static int NewLetterMaster(string code, string text)
		{
			// The template is written as the code plus .txt in the document folder; the
			// LetterMasterDoc row inserted below stores only that file name, for company 1.
			System.IO.File.WriteAllText(System.IO.Path.Combine(Folder("DocumentFolder"), code + ".txt"), text);
			// The communication type is found by its LETTER code; GetStringFromSql gives "" when
			// no row matches, and Convert.ToInt32 would then throw FormatException.
			int letterMaster = Insert("LetterMaster", "Code, Description, Active, CommunicationType", code, code + " letter", true,
				Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM CommunicationType WHERE Code = 'LETTER'")));
			Insert("LetterMasterDoc", "LetterMaster, Company, PathAndFilename", letterMaster, 1, code + ".txt");
			return letterMaster;
		}

		[Fact]
		public void LetterMasterMakesALetterCommunicationThatIsEmailedWithTheLetter()
		{
			int entity = NewEntity("LETTER1", "accounts@letter1.example");
			// The template's [[...]] fields are filled when the letter is made: Description from
			// the entity and Points from the dictionary passed in, so the letter opens "Dear
			// Entity LETTER1, you have 120 points." as checked below.
			int letterMaster = NewLetterMaster("POINTS", "Dear [[Description]], you have [[Points]] points. [[Date]]");
			int letterType = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM CommunicationType WHERE Code = 'LETTER'"));

			// Only the letter master, the field values, the entity, the address and the Email
			// transport method are given; the zero arguments are left unset.
			int oid = Common.CreateCommunicationFromLetterMaster(letterMaster, new System.Collections.Generic.Dictionary<string, string> { { "Points", "120" } },
				0, entity, 0, 0, 0, "accounts@letter1.example", enumCommunicationTransportMethod.Email);
			DataSet communication = Common.GetCommunicationDataSet(false, oid);
			Assert.Equal(letterType, new CommunicationDR(communication).CommunicationType);
			string letter = new CommunicationAttachmentDR(communication.Tables["CommunicationAttachment"]).PathAndFilename;
			// StartsWith because the [[Date]] field at the end fills in text that changes from day
			// to day.
			Assert.StartsWith("Dear Entity LETTER1, you have 120 points.", System.IO.File.ReadAllText(letter));
			// The entity's data set is loaded with only the flag this check needs set, and the new
			// communication must be among its Communication rows.
			Assert.Contains(oid, Common.GetEntityDataSet(false, entity, false, false, true, false, false, false, false, false).Tables["Communication"].Rows.Cast<DataRow>().Select(r => (int)r["Oid"]));

			// Pickup files are counted before sending so the check below asks for exactly one new
			// mail, whatever earlier tests left in the folder.
			int mailsBefore = System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length;
			Common.EmailCommunication(oid, null, null);
			// The file written most recently is taken as the mail just sent.
			string mail = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).OrderBy(f => System.IO.File.GetLastWriteTime(f)).Last());
			Assert.Equal(mailsBefore + 1, System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length);
			Assert.Contains("To: accounts@letter1.example", mail);
			// The mail must carry the letter master's code and the entity's code joined by a
			// hyphen.
			Assert.Contains("POINTS-LETTER1", mail);
			// TransportDateTime is set when the communication is sent; DateTime.MinValue is what
			// an unsent one reads as.
			Assert.NotEqual(DateTime.MinValue, new CommunicationDR(Common.GetCommunicationDataSet(false, oid)).TransportDateTime);

			// With no entity, no address and the DoNotSend method, making a letter is refused;
			// Assert.Throws needs the thrown type to be exactly Exception, not a subclass.
			Assert.Throws<Exception>(() => Common.CreateCommunicationFromLetterMaster(letterMaster, null, 0, 0, 0, 0, 0, null, enumCommunicationTransportMethod.DoNotSend));
		}

		[Fact]
		public void DocumentImportFilesAnIncomingEmailWithTheEntityOfItsSender()
		{
			int entity = NewEntity("INBOX1", "orders@inbox1.example");
			string inbox = System.IO.Path.Combine(Folder("DocumentFolder"), "Inbox");
			System.IO.Directory.CreateDirectory(inbox);
			// The message sits in the Inbox subfolder of the document folder, and its From address
			// matches the email contact point made above, which is how the entity is expected to
			// be found.
			System.IO.File.WriteAllText(System.IO.Path.Combine(inbox, "order.eml"),
				"From: Orders <orders@inbox1.example>\r\nTo: office@veldazo.example\r\nSubject: Order 55\r\n\r\nPlease send 5 boxes.\r\n");
			// An empty delegate is passed as the callback the call takes.
			Common.RetrieveDocumentImportEmails(delegate { });
			// Single fails if the message was filed twice or not at all, which a rerun of the
			// import in the same database would show.
			DataRow row = Common.GetDataTableFromSql("SELECT Oid FROM Communication WHERE Description = 'Order 55'").Rows.Cast<DataRow>().Single();
			DataSet communication = Common.GetCommunicationDataSet(false, (int)row["Oid"]);
			Assert.Equal(entity, new CommunicationDR(communication).Entity);
			Assert.Contains("Please send 5 boxes.", new CommunicationDR(communication).BodyNotes);
			IncomingEmailDR incoming = new IncomingEmailDR(communication.Tables["IncomingEmail"].Rows[0]);
			Assert.Equal("orders@inbox1.example", incoming.GetBestReplyAddress(communication));
			// A message once imported is expected to be moved into a Done subfolder of the inbox.
			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(inbox, "Done", "order.eml")));
		}

		[Fact]
		public void PPSRFinanceStatementIsMadeOncePostedToTheRegisterAndADuplicateIsRefused()
		{
			// The register file named by the setting is deleted so statements posted by earlier
			// tests or runs cannot cause a duplicate refusal here; File.Delete does nothing when
			// the file is absent.
			System.IO.File.Delete(System.Configuration.ConfigurationManager.AppSettings["PPSRRegisterFile"]);
			PPSRService ppsr = ClientApplicationManager.Instance.Factory.GetPPSRService();
			int entity = NewEntity("PPSR1", "a@ppsr1.example");
			int statement = ppsr.MakeNewPPSRFinanceStatementForManagerWording(entity);
			// A second statement for the same entity is refused while the first one exists.
			Assert.Throws<Exception>(() => ppsr.MakeNewPPSRFinanceStatementForManagerWording(entity));
			ppsr.PostPPSRFinanceStatement(statement);
			DataRow debtor = Common.GetEntityDataSet(false, entity, false, false, false, false, false, false, true, false).Tables["PPSRDebtor"].Rows.Cast<DataRow>().Single();
			Assert.StartsWith("FS", (string)debtor["FinanceStatementId"]);
			Assert.Equal(6, ((string)debtor["FinanceStatementPin"]).Length);
			// The expiry is today moved on by the manager's term in years; a term of 5 read today
			// gives the same day five years on.
			Assert.Equal(DateTime.Today.AddYears(ppsr.GetPPSRManagerDR().TermYears), (DateTime)debtor["ExpiryDate"]);
			// Posting the same statement a second time is refused.
			Assert.Throws<Exception>(() => ppsr.PostPPSRFinanceStatement(statement));

			// A second entity with the same organisation number as PPSR1; posting its statement
			// does not throw, and the refusal is kept on the statement row instead: an empty id
			// and an error message naming the first statement's id.
			int again = Insert("Entity", "Code, Description, Active, CompanyOrganisationNo", "PPSR2", "Same company", true, "PPSR1-NO");
			int second = ppsr.MakeNewPPSRFinanceStatementForManagerWording(again);
			ppsr.PostPPSRFinanceStatement(second);
			PPSRFinanceStatementDR refused = new PPSRFinanceStatementDR(Common.GetDataTableFromSql("SELECT * FROM PPSRFinanceStatement WHERE Oid = @p0", second).Rows[0]);
			Assert.Equal("", refused.FinanceStatementId);
			Assert.Contains((string)debtor["FinanceStatementId"], refused.PPSRErrorMessage);
		}

		[Fact]
		public void EntityReportsListTheEntitiesOfTheFiltersChosen()
		{
			int inGroup = NewEntity("REPORT1", "r1@report.example");
			int outside = NewEntity("REPORT2", "r2@report.example");
			// Only REPORT1 joins the group and only REPORT2 gets the organisation, so each filter
			// below picks out exactly one entity.
			int group = Insert("EntityGroup", "Code, Description, Active", "REPGRP", "Report group", true);
			Insert("EntityGroupEntityGroups_EntityEntities", "EntityGroups, Entities", group, inGroup);
			int organisation = Insert("Organisation", "Code, Description, Active", "REPORG", "Report organisation", true);
			Common.GetDataTableFromSql("UPDATE Entity SET Organisation = @p0 WHERE Oid = @p1; SELECT 1", organisation, outside);

			Report.EntityPhoneListReport phoneList = new Report.EntityPhoneListReport();
			// With the group as the first argument, the phone list holds REPORT1 alone, and its
			// Email column shows the address of the entity's email contact point.
			phoneList.Init(group, 0, 0, 0, true, false, false, false);
			DataRow row = ((DataTable)phoneList.DataSource).Rows.Cast<DataRow>().Single();
			Assert.Equal("REPORT1", row["Code"]);
			Assert.Equal("r1@report.example", row["Email"]);

			Report.EntityOrganisationReport organisations = new Report.EntityOrganisationReport();
			// With both the group and the organisation given in these positions, only REPORT2
			// comes back.
			organisations.Init(0, group, 0, organisation, 0, 0, true, false, false, false);
			Assert.Equal("REPORT2", ((DataTable)organisations.DataSource).Rows.Cast<DataRow>().Single()["Code"]);
			// The same organisation with the flags changed gives no rows at all.
			organisations.Init(0, 0, 0, organisation, 0, 0, false, true, false, false);
			Assert.Empty(((DataTable)organisations.DataSource).Rows);
		}


		[Fact]
		public void CollateralTypeEditSavesATypeAndPPSRVehicleSearchEditHandsBackItsSearch()
		{
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add("CollateralType");
			// The columns come from CollateralTypeDR's definitions so the table has the shape the
			// edit window binds to.
			VeldazoDR.AddColumnsToTable(table, CollateralTypeDR.DBColumnDefinitions);
			table.Rows.Add(table.NewRow());
			// The wrapper only sets Active on the new row and is then discarded.
			new CollateralTypeDR(table.Rows[0]) { Active = true };
			CollateralTypeEdit edit = new CollateralTypeEdit();
			edit.DataSet = dataSet;
			edit.Show();
			Enter(edit, "Code", "CAR");
			Enter(edit, "Register", enumCollateralRegister.LAND_TRANSPORT);
			// Accept is refused while the description is blank, then succeeds once it is entered,
			// and the register chosen is saved with the row.
			Assert.False(AdminTests.Accept(edit));
			Enter(edit, "Description", "Motor car");
			Assert.True(AdminTests.Accept(edit));
			CollateralTypeDR saved = new CollateralTypeDR(Common.GetDataTableFromSql("SELECT * FROM CollateralType WHERE Code = 'CAR'").Rows[0]);
			Assert.Equal(enumCollateralRegister.LAND_TRANSPORT, saved.Register);

			// The search's data set is a communication data set built from the communication
			// manager with a PPSRVehicleSearch table added to it.
			DataSet search = CommunicationDR.ConstructDataSet(Common.GetCommunicationManagerDR(), null, null, null);
			VeldazoDR.AddColumnsToTable(search.Tables.Add("PPSRVehicleSearch"), PPSRVehicleSearchDR.DBColumnDefinitions);
			PPSRVehicleSearchEdit searchEdit = new PPSRVehicleSearchEdit();
			searchEdit.DataSet = search;
			object handedBack = null;
			// The edit hands its result to AcceptHandler on accept; the check below needs that
			// result to be the same DataSet object given to the edit.
			searchEdit.AcceptHandler = delegate (object result) { handedBack = result; };
			searchEdit.Show();
			Assert.True(AdminTests.Accept(searchEdit));
			Assert.Same(search, handedBack);
		}


		private static void Type(object owner, string field, string text)
		{
			// Sets Text directly with no binding write, for controls that are not bound to a
			// column, such as the quick-entry boxes.
			AdminTests.Field<Control>(owner, field).Text = text;
		}

		private static void Click(object owner, string handler)
		{
			// Calls the named event handler with a null sender and EventArgs.Empty, without going
			// through the button itself.
			Invoke(owner, handler, null, EventArgs.Empty);
		}

		[Fact]
		public void LetterMasterBrowseAddsALetterWithItsDocumentAndTheLookUpPicksIt()
		{
			LetterMasterBrowse browse = new LetterMasterBrowse();
			browse.Show();
			browse.HandleAdd();
			// ScreenDriver.Opened finds the edit window HandleAdd opened.
			LetterMasterEdit edit = ScreenDriver.Opened<LetterMasterEdit>();
			Enter(edit, "Code", "THANKS");
			Enter(edit, "Description", "Thank you letter");
			Invoke(edit, "HandleAddLetterMasterDoc");
			BaseForm doc = ScreenDriver.Opened<LetterMasterDocEdit>();
			// The document edit is refused first because no company has been entered, and says so
			// in its status strip.
			Assert.False(AdminTests.Accept(doc));
			Assert.Contains("Company must be entered", doc.StatusStripText);
			Enter(doc, "Company", 1);
			Enter(doc, "PathAndFilename", "thanks.txt");
			Assert.True(AdminTests.Accept(doc));
			// Once accepted, the document row carries the code of company 1, which is MAIN in this
			// database.
			Assert.Equal("MAIN", edit.DataSet.Tables["LetterMasterDoc"].Rows[0]["CompanyCode"]);
			Assert.True(AdminTests.Accept(edit));
			// The search runs on the code typed into the browse, and Single below fails unless
			// exactly one letter master matches.
			browse.upperCaseEdit_Code.Text = "THANKS";
			browse.HandleSearch();
			int oid = Convert.ToInt32(Rows(browse).Rows.Cast<DataRow>().Single()["Oid"]);
			Assert.Equal("thanks.txt", Common.GetStringFromSql("SELECT PathAndFilename FROM LetterMasterDoc WHERE LetterMaster = @p0", oid));

			// a document edit whose accept failed and which was then cancelled leaves the document as it was
			browse.HandleEdit();
			edit = ScreenDriver.Opened<LetterMasterEdit>();
			Invoke(edit, "HandleEditLetterMasterDoc");
			doc = ScreenDriver.Opened<LetterMasterDocEdit>();
			// A blank path makes the next accept fail, and the cancel after it must discard the
			// blank rather than keep it on the row.
			Enter(doc, "PathAndFilename", "");
			Assert.False(AdminTests.Accept(doc));
			Assert.Contains("Path And Filename must be entered", doc.StatusStripText);
			doc.button_Cancel.PerformClick();
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("thanks.txt", Common.GetStringFromSql("SELECT PathAndFilename FROM LetterMasterDoc WHERE LetterMaster = @p0", oid));

			// The lookup, given the code, must pick the same Oid the browse found.
			Assert.Equal(oid, AdminTests.Pick(new LetterMasterLookup(), "THANKS"));
		}


		[Fact]
		public void EntityBrowsePrintsTheActualAndPostalAddressLabelsOnTheDatabasesLabelPrinter()
		{
			int entity = NewEntity("LABEL1", "a@label1.example");
			int actual = Insert("ContactPoint", "Type, Description, Street, City, Active, Entity", (int)enumContactPointType.Address, "Office", "5 Label Lane", "Napier", true, entity);
			int postal = Insert("ContactPoint", "Type, Description, Street, City, Active, Entity", (int)enumContactPointType.Address, "Postal", "PO Box 55", "Napier", true, entity);
			// Both new address contact points are tied to the entity as its actual and postal
			// address.
			Common.GetDataTableFromSql("UPDATE Entity SET ActualAddressContactPoint = @p0, PostalAddressContactPoint = @p1 WHERE Oid = @p2; SELECT 1", actual, postal, entity);
			EntityBrowse browse = new EntityBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "LABEL1";
			browse.HandleSearch();
			string folder = Folder("PrintFolder");
			// Each pair is a button field name and the street its label must show.
			foreach (string[] button in new[] { new[] { "button_PrintActualAddressLabel", "5 Label Lane" }, new[] { "button_PrintPostalAddressLabel", "PO Box 55" } })
			{
				// Label files are counted before each click so exactly one new one is asked for
				// per button.
				int before = System.IO.Directory.GetFiles(folder, "Label Address labels *").Length;
				// DismissingMessageBoxes runs the click while answering any message box; the 0
				// asserted is its result.
				Assert.Equal(0, GeneralLedgerTests.DismissingMessageBoxes(() => AdminTests.Field<Button>(browse, button[0]).PerformClick()));
				string[] labels = System.IO.Directory.GetFiles(folder, "Label Address labels *");
				Assert.Equal(before + 1, labels.Length);
				// The label written most recently is read and must open with the entity's
				// description.
				string label = System.IO.File.ReadAllText(labels.OrderBy(System.IO.File.GetLastWriteTime).Last());
				Assert.StartsWith("Entity LABEL1", label);
				Assert.Contains(button[1], label);
			}
			browse.Close();
		}

		[Fact]
		public void NewOrganisationIsFoundInTheEntityBrowseEditedAndPickedByItsLookUp()
		{
			EntityNewOrganisationForm form = new EntityNewOrganisationForm();
			form.Show();
			Enter(form, "Code", "KAURI");
			Enter(form, "CompanyOrganisationName", "Kauri Timber Limited");
			// Type is used for these boxes because they are not bound to a column; Code and the
			// organisation name are bound, so Enter writes them.
			Type(form, "nameEdit_WorkPhone", "09 111 2222");
			Type(form, "generalTextEdit_Email", "sales@kauri.example");
			Type(form, "nameEdit_ActualAddressStreet", "1 Mill Road");
			Type(form, "nameEdit_ActualAddressCity", "Whangarei");
			Type(form, "nameEdit_GivenName", "Hemi");
			Type(form, "nameEdit_FamilyName", "Kauri");
			Assert.True(AdminTests.Accept(form));

			EntityBrowse browse = new EntityBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "KAURI";
			browse.HandleSearch();
			// Single fails unless exactly one entity has this code; the Phone, Address and Email
			// columns come from the contact points the form made.
			DataRow row = Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal("Kauri Timber Limited", row["Description"]);
			Assert.Contains("09 111 2222", (string)row["Phone"]);
			Assert.Contains("Whangarei", (string)row["Address"]);
			Assert.Contains("sales@kauri.example", (string)row["Email"]);

			browse.HandleEdit();
			BaseForm edit = ScreenDriver.Opened<EntityEdit>();
			DataSet dataSet = ((EntityEdit)edit).DataSet;
			// Three contact points: the work phone, the email and the actual address typed into
			// the form.
			Assert.Equal(3, dataSet.Tables["ContactPoint"].Rows.Count);
			// The person's Name shows the given and family names with two spaces between them.
			Assert.Equal("Hemi  Kauri", dataSet.Tables["EntityXPerson"].Rows[0]["Name"]);
			// Blanking the code makes accept fail with the message checked below.
			Enter(edit, "Code", "");
			Assert.False(AdminTests.Accept(edit));
			Assert.Contains("Code must be entered", edit.StatusStripText);
			Enter(edit, "Code", "KAURI");
			Enter(edit, "CompanyOrganisationName", "Kauri Timber");
			Assert.True(AdminTests.Accept(edit));
			// After the edit is accepted the browse row shows the changed name without a new
			// search.
			Assert.Equal("Kauri Timber", Rows(browse).Rows[0]["Description"]);

			// The lookup must pick the Oid the browse row showed.
			Assert.Equal(Convert.ToInt32(row["Oid"]), AdminTests.Pick(new EntityLookup(), "KAURI"));
		}

		[Fact]
		public void NewOrganisationAcceptedAgainAfterAMissingCodeSavesOnePersonWithTheNamesTypedLast()
		{
			EntityNewOrganisationForm form = new EntityNewOrganisationForm();
			form.Show();
			Enter(form, "CompanyOrganisationName", "Totara Joinery Limited");
			Type(form, "nameEdit_GivenName", "Wiremu");
			Type(form, "nameEdit_FamilyName", "Totara");
			// The first accept fails because no code was entered; the family name typed after it
			// must replace the first, so one Person row is saved, not two.
			Assert.False(AdminTests.Accept(form));
			Type(form, "nameEdit_FamilyName", "Totaranui");
			Enter(form, "Code", "TOTARA");
			Assert.True(AdminTests.Accept(form));
			Assert.Equal("Totaranui", Common.GetStringFromSql("SELECT FamilyName FROM Person WHERE GivenName = 'Wiremu'"));
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM Person WHERE GivenName = 'Wiremu'"));
		}

		[Fact]
		public void NewIndividualIsAnEntityWithThePersonAsItsPrimaryContact()
		{
			EntityNewIndividualForm form = new EntityNewIndividualForm();
			form.Show();
			Type(form, "upperCaseEdit_Code", "RATA");
			Type(form, "nameEdit_GivenName", "Mere");
			// The first accept fails because no family name has been entered.
			Assert.False(AdminTests.Accept(form));
			Type(form, "nameEdit_FamilyName", "Rata");
			Type(form, "nameEdit_MobilePhone", "021 333 444");
			Type(form, "nameEdit_Street", "7 Rata Street");
			Type(form, "nameEdit_City", "Nelson");
			// a mouse press and release on Accept, as the button takes them, with an unknown branch opens the branch's browse and saves nothing
			Action click = delegate
			{
				// The wParam of each message is 0x202 minus the message number, so 1 for the press
				// and 0 for the release. Calling Control.WndProc by reflection delivers each
				// message straight to the button, and DoEvents runs whatever that queued before
				// the next message.
				foreach (int press in new[] { 0x201, 0x202 })
				{
					object[] message = { Message.Create(form.button_Accept.Handle, press, (IntPtr)(0x202 - press), (IntPtr)0x000A000A) };
					typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.button_Accept, message);
					Application.DoEvents();
				}
			};
			// The inner code text box of the branch LookUp, found by its field names.
			TextBox branch = AdminTests.Field<TextBox>(AdminTests.Field<LookUp>(form, "branchLookUp_Branch"), "textEditCode");
			// The box is focused first so it holds the focus the button's press takes away from
			// it.
			branch.Focus();
			branch.Text = "ZZZB";
			click();
			// With the unknown branch code the form stays open and no RATA entity exists;
			// GetStringFromSql gives "" when no row matches.
			Assert.False(form.IsDisposed);
			Assert.Equal("", Common.GetStringFromSql("SELECT Oid FROM Entity WHERE Code = 'RATA'"));
			Assert.True(ScreenDriver.Opened<BranchBrowse>().Visible);
			branch.Focus();
			// With the branch cleared the same press and release accepts the form, which closes
			// and disposes it.
			branch.Text = "";
			click();
			Assert.True(form.IsDisposed);
			DataTable entity = Common.GetDataTableFromSql("SELECT E.*, P.GivenName FROM Entity E JOIN Person P ON P.Oid = E.PrimaryContact WHERE E.Code = 'RATA'");
			EntityDR entityDR = new EntityDR(entity.Rows[0]);
			// An individual's description is the family name, a comma and the given name.
			Assert.Equal("Rata, Mere", entityDR.Description);
			Assert.Equal(enumEntityType.Individual, entityDR.Type);
			Assert.Equal("021 333 444", Common.GetStringFromSql("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @p0", entityDR.MobilePhoneContactPoint));

			EntityBrowse browse = new EntityBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "RATA";
			browse.HandleSearch();
			string folder = Folder("PrintFolder");
			foreach (string button in new[] { "button_PrintActualAddressLabel", "button_PrintPostalAddressLabel" })
			{
				Assert.Equal(0, GeneralLedgerTests.DismissingMessageBoxes(() => AdminTests.Field<Button>(browse, button).PerformClick()));
				string label = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(folder, "Label Address labels *").OrderBy(System.IO.File.GetLastWriteTime).Last());
				// Both labels show the one street typed, since the form took a single address.
				Assert.StartsWith("Mere Rata", label);
				Assert.Contains("7 Rata Street", label);
			}
		}

		[Fact]
		public void EntityEditAddsADirectorAGroupALetterAndAPPSRFinanceStatement()
		{
			System.IO.File.Delete(System.Configuration.ConfigurationManager.AppSettings["PPSRRegisterFile"]);
			int entity = NewEntity("EDIT1", "edit1@edit.example");
			int group = Insert("EntityGroup", "Code, Description, Active", "EDITGRP", "Edit group", true);
			EntityEdit edit = new EntityEdit();
			// Every flag is set so the edit has all the related tables it works on.
			edit.DataSet = Common.GetEntityDataSet(true, entity, true, true, true, true, true, true, true, true);
			edit.Show();
			Type(edit, "nameEdit_QuickGivenName", "Tane");
			Type(edit, "nameEdit_QuickFamilyName", "Mahuta");
			Type(edit, "nameEdit_QuickMobilePhone", "022 123");
			// The quick-entry name and phone boxes feed the director added by this handler.
			Click(edit, "button_AddDirector_Click");
			DataRow director = edit.DataSet.Tables["EntityXPerson"].Rows[0];
			Assert.Equal(enumPersonType.DIRECTOR, new EntityXPersonDR(director).Type);
			// The group is chosen by setting the LookUp's Oid, and the add handler then copies it
			// into the grid's table with its code.
			AdminTests.Field<LookUp>(edit, "entityGroupLookup_EntityGroup").IntValue = group;
			Click(edit, "button_AddEntityGroupToEntity_Click");
			Assert.Equal("EDITGRP", edit.DataSet.Tables["EntityGroupEntityGroups_EntityEntities"].Rows[0]["EntityGroupCode"]);
			Assert.True(AdminTests.Accept(edit));
			// Reloaded with only the person and group flags set, the saved entity must show the
			// director and exactly one group.
			DataSet saved = Common.GetEntityDataSet(false, entity, false, true, false, true, false, false, false, false);
			Assert.Equal("Tane  Mahuta", saved.Tables["EntityXPerson"].Rows[0]["Name"]);
			Assert.Single(saved.Tables["EntityGroupEntityGroups_EntityEntities"].Rows);

			edit = new EntityEdit();
			edit.DataSet = Common.GetEntityDataSet(true, entity, true, true, true, true, true, true, true, true);
			edit.Show();
			Click(edit, "button_CreateFinanceStatement_Click");
			// The first debtor row is made current so the register handler acts on the statement
			// just created.
			AdminTests.Field<DataGridView>(edit, "dataGridViewBase_PPSRDebtor").CurrentCell = AdminTests.Field<DataGridView>(edit, "dataGridViewBase_PPSRDebtor").Rows[0].Cells[0];
			Click(edit, "button_RegisterFinanceStatmenet_Click");
			Assert.StartsWith("FS", (string)edit.DataSet.Tables["PPSRDebtor"].Rows[0]["FinanceStatementId"]);
		}

		[Fact]
		public void AVehicleSearchAddedToAnEntitysCommunicationsIsSavedAndReopensInItsEdit()
		{
			int entity = NewEntity("VEHSRCH", "veh@search.example");
			EntityEdit edit = new EntityEdit();
			edit.DataSet = Common.GetEntityDataSet(true, entity, true, true, true, true, true, true, true, true);
			edit.Show();
			DataGridView communications = AdminTests.Field<DataGridView>(edit, "dataGridViewBase_Communication");
			// The grid's context menu must have exactly one item with this text.
			communications.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Add Vehicle Search").PerformClick();
			PPSRVehicleSearchEdit search = ScreenDriver.Opened<PPSRVehicleSearchEdit>();
			ScreenDriver.Enter(search, "upperCaseEdit_RegistrationPlate", "ABC123");
			// The status strip text is shown as the failure message if accept is refused.
			Assert.True(AdminTests.Accept(search), search.StatusStripText);

			// Highlight selects the communication row whose Description matches, so the next menu
			// item edits it.
			AdminTests.Highlight(edit, "Description", "PPSR vehicle search", "dataGridViewBase_Communication");
			communications.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Edit Communication").PerformClick();
			search = ScreenDriver.Opened<PPSRVehicleSearchEdit>();
			Assert.Equal("ABC123", ScreenDriver.Find<Control>(search, "upperCaseEdit_RegistrationPlate").Text);
			// The saved search is tied through its communication to the entity it was added for.
			Assert.Equal(entity, Convert.ToInt32(Common.GetStringFromSql("SELECT C.Entity FROM Communication C JOIN PPSRVehicleSearch V ON V.Communication = C.Oid WHERE V.RegistrationPlate = 'ABC123'")));
		}

		[Fact]
		public void EntityConsolidateMovesTheDeletedEntitysRecordsAndGroupsToTheOneKept()
		{
			int kept = NewEntity("KEEP1", "keep@merge.example");
			int gone = NewEntity("GONE1", "gone@merge.example");
			int group = Insert("EntityGroup", "Code, Description, Active", "MERGEGRP", "Merge group", true);
			Insert("EntityGroupEntityGroups_EntityEntities", "EntityGroups, Entities", group, gone);
			EntityConsolidateForm form = new EntityConsolidateForm();
			form.Show();
			AdminTests.Field<LookUp>(form, "entityLookup_Delete").IntValue = gone;
			AdminTests.Field<LookUp>(form, "entityLookup_Consolidate").IntValue = kept;
			form.HandleAccept();
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM Entity WHERE Oid = @p0", gone));
			// Four contact points: the two of the kept entity and the two moved from the deleted
			// one.
			Assert.Equal("4", Common.GetStringFromSql("SELECT COUNT(*) FROM ContactPoint WHERE Entity = @p0", kept));
			// The deleted entity's group membership now belongs to the one kept.
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM EntityGroupEntityGroups_EntityEntities WHERE Entities = @p0 AND EntityGroups = @p1", kept, group));
		}

		[Fact]
		public void EntityConsolidateRefusingTheSameEntityTwiceKeepsItsGroups()
		{
			int entity = NewEntity("SAME1", "same@merge.example");
			int group = Insert("EntityGroup", "Code, Description, Active", "SAMEGRP", "Same group", true);
			Insert("EntityGroupEntityGroups_EntityEntities", "EntityGroups, Entities", group, entity);
			EntityConsolidateForm form = new EntityConsolidateForm();
			form.Show();
			AdminTests.Field<LookUp>(form, "entityLookup_Delete").IntValue = entity;
			AdminTests.Field<LookUp>(form, "entityLookup_Consolidate").IntValue = entity;
			// MessagesShown runs the accept and returns the messages shown; exactly one must
			// appear, and the group membership must be left untouched.
			Assert.Contains("are the same", GeneralLedgerTests.MessagesShown(() => form.HandleAccept()).Single());
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM EntityGroupEntityGroups_EntityEntities WHERE Entities = @p0 AND EntityGroups = @p1", entity, group));
		}

		[Fact]
		public void CommunicationEditSendsItsEmailAndTheContactPointLookUpPicksTheAddress()
		{
			int entity = NewEntity("COMM1", "info@comm1.example");
			// The communication is made with an empty attachment list for the entity and then
			// opened in its edit window.
			int oid = Common.MakeCommunicationWithAttachments(ClientApplicationManager.Instance.StaffOid, "Price list", "Attached", new System.Collections.Generic.List<string>(), entity, 0, 0, false);
			CommunicationBrowse.CallEditBasedOnDataSet(Common.GetCommunicationDataSet(false, oid), null);
			BaseForm edit = ScreenDriver.Opened<CommunicationEdit>();
			Enter(edit, "TransportMethod", enumCommunicationTransportMethod.Email);
			Enter(edit, "TransportAddress", "info@comm1.example");
			int mails = System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length;
			Click(edit, "button_TransportNow_Click");
			// Sending from the edit closes it, and exactly one mail must reach the pickup folder.
			Assert.True(edit.IsDisposed);
			Assert.Equal(mails + 1, System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length);
			Assert.NotEqual(DateTime.MinValue, new CommunicationDR(Common.GetCommunicationDataSet(false, oid)).TransportDateTime);

			// The lookup is put on a shown host form before its browse is opened.
			Form host = new Form();
			ContactPointLookUp lookUp = new ContactPointLookUp();
			host.Controls.Add(lookUp);
			host.Show();
			lookUp.HandleBrowse();
			ContactPointBrowse browse = ScreenDriver.Opened<ContactPointBrowse>();
			browse.upperCaseEdit_Keywords.Text = "COMM1.EXAMPLE";
			browse.HandleSearch();
			DataRow row = Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal("info@comm1.example", row["Address"]);
			// Accepting in the browse hands the highlighted contact point's Oid back to the
			// lookup.
			browse.HandleAccept();
			Assert.Equal(Convert.ToInt32(row["Oid"]), lookUp.IntValue);
		}

		[Fact]
		public void EntityReportWindowsPreviewTheEntitiesChosenAndPeopleMatchingListsNamesakes()
		{
			NewEntity("PHONE1", "p1@phone.example");
			EntityPhoneListReportEdit phoneList = new EntityPhoneListReportEdit();
			phoneList.Show();
			phoneList.HandleAccept();
			// The preview windows are found by form name, and the one opened last is taken.
			Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview");
			Assert.Contains(((DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource).Rows.Cast<DataRow>(), r => (string)r["Code"] == "PHONE1");
			EntityOrganisationReportEdit organisations = new EntityOrganisationReportEdit();
			organisations.Show();
			organisations.HandleAccept();
			Assert.Equal("Entity Organisation Report", Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview").Text);

			foreach (string code in new[] { "TWIN1", "TWIN2", "TWIN3" })
			{
				// Three people share given and middle names; two share a family name exactly and
				// the third's differs by one letter.
				int person = Insert("Person", "GivenName, MiddleNames, FamilyName, Active", "Aroha", "Rose", code == "TWIN3" ? "Twine" : "Twin", true);
				Insert("Entity", "Code, Description, Active, PrimaryContact", code, "Twin " + code, true, person);
			}
			PeopleMatchingForm matching = new PeopleMatchingForm();
			matching.Show();
			Click(matching, "button_ViewPossibleDuplicates_Click");
			// Possible duplicates must list the two exact matches and not the third person.
			Assert.Equal(2, Rows(matching).Rows.Cast<DataRow>().Count(r => (string)r["Familyname"] == "Twin"));
			Click(matching, "button_ViewSimilarPeople_Click");
			// Similar people must list all three.
			Assert.Equal(3, Rows(matching).Rows.Cast<DataRow>().Count(r => ((string)r["Familyname"]).StartsWith("Twin")));
		}


		[Fact]
		public void MatrixEditAddsLinesThatAreSavedWithTheMatrix()
		{
			int matrix = Insert("Matrix", "Code, Description, Active", "MLINES", "Lines", true);
			MatrixEdit edit = new MatrixEdit();
			edit.DataSet = Common.GetMatrixDataSet(true, matrix);
			edit.Show();
			Invoke(edit, "HandleAddMatrixLine");
			BaseForm line = ScreenDriver.Opened<MatrixLineEdit>();
			// Decimal values, since the bound properties take decimals.
			Enter(line, "BandMinimumAmount", 0m);
			Enter(line, "BandMaximumAmount", 1000m);
			Enter(line, "Rate", 2.5m);
			Assert.True(AdminTests.Accept(line));
			Assert.True(AdminTests.Accept(edit));
			DataTable lines = Common.GetMatrixDataSet(false, matrix).Tables["MatrixLine"];
			Assert.Equal(2.5m, new MatrixLineDR(lines.Rows.Cast<DataRow>().Single()).Rate);
			// Deleting the matrix must delete its lines with it.
			Common.DeleteMatrix(matrix);
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM MatrixLine WHERE Matrix = @p0", matrix));
		}

		[Fact]
		public void CurrencyRatesGiveLocalAmountsAndAUsedCurrencyIsNotDeleted()
		{
			int currency = Insert("Currency", "Code, Description, Active", "AUDX", "Australian", true);
			CurrencyEdit edit = new CurrencyEdit();
			edit.DataSet = Common.GetCurrencyDataSet(currency);
			edit.Show();
			DataGridView grid = AdminTests.Field<DataGridView>(edit, "dataGridViewBase_Rate");
			// The new row is typed into as a user would: make a cell current, begin editing and
			// set the editing control's text.
			grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["colDate"];
			grid.BeginEdit(true);
			grid.EditingControl.Text = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
			grid.CurrentCell = grid.CurrentRow.Cells["colRate"];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "0.8";
			Assert.True(AdminTests.Accept(edit));
			// Today's rate is the latest rate dated on or before today, here yesterday's 0.8.
			Assert.Equal(0.8m, Common.GetCurrencyExchangeRate(currency, DateTime.Today));
			// opened again from the browse in the main window and accepted, the rate keeps its date
			MainForm main = new MainForm();
			main.Show();
			// The browse is opened through the main window by its screen name.
			CurrencyBrowse browse = (CurrencyBrowse)main.OpenScreen("CurrencyBrowse");
			browse.upperCaseEdit_Code.Text = "AUDX";
			browse.HandleSearch();
			browse.HandleEdit();
			Assert.True(AdminTests.Accept(ScreenDriver.Opened<CurrencyEdit>()));
			main.Dispose();
			// The rate saved again from the browse must keep yesterday's date.
			Assert.Equal(DateTime.Today.AddDays(-1), Common.GetDataTableFromSql("SELECT Date FROM CurrencyExchangeRate WHERE Currency = @p0", currency).Rows[0]["Date"]);
			// The local amount divides by the rate: 100 / 0.8 = 125.
			Assert.Equal(125m, Common.GetLocalCurrencyAmount(currency, 100m));
			// A currency Oid with no row gives null rather than throwing.
			Assert.Null(Common.GetLocalCurrencyAmount(currency + 1000, 100m));
			// Five days back is before the only rate, so there is no rate to use and the call
			// throws.
			Assert.Throws<Exception>(() => Common.GetCurrencyExchangeRate(currency, DateTime.Today.AddDays(-5)));

			Insert("BankAccount", "Currency, AccountName", currency, "Uses AUDX");
			// Deleting a currency a bank account uses is refused, and the message names the
			// referencing column.
			Exception refused = Assert.Throws<Exception>(() => Common.DeleteCurrency(currency));
			Assert.Contains("BankAccount.Currency", refused.Message);
			// The database's default currency can never be deleted.
			Assert.Throws<Exception>(() => Common.DeleteCurrency(Common.GetDatabaseManagerDR().DefaultCurrency));
		}

		[Fact]
		public void CurrencyRatesTypedOneAfterAnotherIntoTheGridAreSavedWithNoBlankRate()
		{
			int currency = Insert("Currency", "Code, Description, Active", "AUDT", "Typed", true);
			CurrencyEdit edit = new CurrencyEdit();
			edit.DataSet = Common.GetCurrencyDataSet(currency);
			edit.Show();
			DataGridView grid = AdminTests.Field<DataGridView>(edit, "dataGridViewBase_Rate");
			grid.Focus();
			grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["colDate"];
			// The four values are two rows, each a date then a rate; each Tab commits the cell and
			// moves on, wrapping to the next row.
			foreach (string typed in new[] { "01/12/2026", "0.61", "05/12/2026", "0.62" })
			{
				grid.EditingControl.Text = typed;
				// Tab, as the keyboard sends it to the cell being typed in
				ScreenDriver.Press(grid.EditingControl, Keys.Tab);
			}
			Assert.True(AdminTests.Accept(edit));
			DataTable rates = Common.GetDataTableFromSql("SELECT [Date], Rate FROM CurrencyExchangeRate WHERE Currency = @p0 ORDER BY Oid", currency);
			// Each saved rate is shown as its date and its rate to two places, in Oid order, and
			// no blank rate row may appear between them.
			Assert.Equal(new[] { "01/12/2026 0.61", "05/12/2026 0.62" }, rates.Rows.Cast<DataRow>().Select(row => string.Format("{0:dd/MM/yyyy} {1:0.00}", row["Date"], row["Rate"])));
		}

		[Fact]
		public void PersonEditSavesThePersonWithAContactPointEnteredInContactPointEdit()
		{
			DataSet dataSet = Common.GetPersonDataSet(0, true);
			// A new Person row is added to the empty data set, then marked active through its
			// wrapper.
			dataSet.Tables["Person"].Rows.Add(dataSet.Tables["Person"].NewRow());
			new PersonDR(dataSet).Active = true;
			PersonEdit edit = new PersonEdit();
			edit.DataSet = dataSet;
			edit.Show();
			Enter(edit, "GivenName", "Ana");
			Enter(edit, "FamilyName", "Kowhai");
			Enter(edit, "Gender", enumGender.Female);
			// The two nulls are the sender and event arguments the handler takes.
			Invoke(edit, "HandleAddEventContactPoint", null, null);
			BaseForm point = ScreenDriver.Opened<ContactPointEdit>();
			Enter(point, "Type", enumContactPointType.Email);
			Enter(point, "Description", "Home email");
			Enter(point, "DeliveryAddress", "ana@kowhai.example");
			Assert.True(AdminTests.Accept(point));
			Assert.True(AdminTests.Accept(edit));

			DataTable person = Common.GetDataTableFromSql("SELECT * FROM Person WHERE FamilyName = 'Kowhai'");
			PersonDR personDR = new PersonDR(person.Rows[0]);
			Assert.Equal(enumGender.Female, personDR.Gender);
			DataSet saved = Common.GetPersonDataSet(personDR.Oid, true);
			Assert.Equal("ana@kowhai.example", new ContactPointDR(saved.Tables["ContactPoint"].Rows[0]).DeliveryAddress);
			// The saved contact point reads back with its type's description.
			Assert.Equal("Email", saved.Tables["ContactPoint"].Rows[0]["TypeDescription"]);

			// The lookup is given two partial words of the person's names and must pick the saved
			// person.
			Assert.Equal(personDR.Oid, AdminTests.Pick(new PersonLookup(), "ana kowh"));
		}

		/// <summary>
		/// Adds a record through the browse and its edit window (refused without a description),
		/// finds it by its code, changes it through the edit window again; returns its Oid.
		/// </summary>
		private static int BrowseAddsFindsAndEdits<TEdit>(BaseBrowseForm browse, string code) where TEdit : BaseForm
		{
			browse.Show();
			browse.HandleAdd();
			TEdit edit = ScreenDriver.Opened<TEdit>();
			Enter(edit, "Code", code);
			// The description is blanked so the first accept is refused with the message checked
			// below.
			Enter(edit, "Description", "");
			Assert.False(AdminTests.Accept(edit));
			Assert.Contains("Description must be entered", edit.StatusStripText);
			Enter(edit, "Description", "New " + code);
			Assert.True(AdminTests.Accept(edit));
			AdminTests.Field<TextBox>(browse, "upperCaseEdit_Code").Text = code;
			browse.HandleSearch();
			Assert.Equal("New " + code, Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			browse.HandleEdit();
			edit = ScreenDriver.Opened<TEdit>();
			Enter(edit, "Description", "Changed " + code);
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("Changed " + code, Rows(browse).Rows[0]["Description"]);
			// The table is the edit's type name with "Edit" removed, e.g. ChannelEdit gives
			// Channel; every "Edit" in the name is removed.
			string table = typeof(TEdit).Name.Replace("Edit", "");
			Assert.Equal("Changed " + code, AdminTests.Scalar("SELECT Description FROM [" + table + "] WHERE Code = @p0", code));
			// The Oid is read by code from the table and returned for the caller's lookup check.
			return Convert.ToInt32(AdminTests.Scalar("SELECT Oid FROM [" + table + "] WHERE Code = @p0", code));
		}

		[Fact]
		public void ChannelBrowseAddsFindsEditsInChannelEditAndChannelLookupPicks()
		{
			// The Oid the browse helper returns must equal the one the lookup picks by the same
			// code, as in the tests that follow.
			Assert.Equal(BrowseAddsFindsAndEdits<ChannelEdit>(new ChannelBrowse(), "WEB"), AdminTests.Pick(new ChannelLookup(), "WEB"));
		}

		[Fact]
		public void CommunicationTypeBrowseAddsFindsEditsAndCommunicationTypeLookupPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<CommunicationTypeEdit>(new CommunicationTypeBrowse(), "FAXIN"), AdminTests.Pick(new CommunicationTypeLookup(), "FAXIN"));
		}

		[Fact]
		public void CurrencyBrowseAddsFindsEditsAndCurrencyLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<CurrencyEdit>(new CurrencyBrowse(), "GBP"), AdminTests.Pick(new CurrencyLookUp(), "GBP"));
		}

		[Fact]
		public void EntityGroupBrowseAddsFindsEditsAndEntityGroupLookupPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<EntityGroupEdit>(new EntityGroupBrowse(), "BUILDERS"), AdminTests.Pick(new EntityGroupLookup(), "BUILDERS"));
		}

		[Fact]
		public void IndustryBrowseAddsFindsEditsInIndustryEditAndIndustryLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<IndustryEdit>(new IndustryBrowse(), "FARMING"), AdminTests.Pick(new IndustryLookUp(), "FARMING"));
		}

		[Fact]
		public void MatrixBrowseAddsFindsEditsAndMatrixLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<MatrixEdit>(new MatrixBrowse(), "COMMISSION"), AdminTests.Pick(new MatrixLookUp(), "COMMISSION"));
		}

		[Fact]
		public void OccupationBrowseAddsFindsEditsInOccupationEditAndOccupationLookupPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<OccupationEdit>(new OccupationBrowse(), "BUILDER"), AdminTests.Pick(new OccupationLookup(), "BUILDER"));
		}

		[Fact]
		public void OrganisationBrowseAddsFindsEditsAndOrganisationLookupPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<OrganisationEdit>(new OrganisationBrowse(), "MASTERS"), AdminTests.Pick(new OrganisationLookup(), "MASTERS"));
		}

		[Fact]
		public void RelationTypeBrowseAddsFindsEditsInRelationTypeEditAndRelationTypeLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<RelationTypeEdit>(new RelationTypeBrowse(), "PARENT"), AdminTests.Pick(new RelationTypeLookup(), "PARENT"));
		}

		[Fact]
		public void SourceABrowseAddsFindsAndEditsInSourceAEdit()
		{
			// Only the browse and edit are exercised here, with the Oid returned left unused.
			BrowseAddsFindsAndEdits<SourceAEdit>(new SourceABrowse(), "RADIO");
		}

		[Fact]
		public void SourceBBrowseAddsFindsEditsAndSourceBLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<SourceBEdit>(new SourceBBrowse(), "FLYER"), AdminTests.Pick(new SourceBLookUp(), "FLYER"));
		}

		[Fact]
		public void TradingChainBrowseAddsFindsEditsInTradingChainEditAndTradingChainLookUpPicks()
		{
			Assert.Equal(BrowseAddsFindsAndEdits<TradingChainEdit>(new TradingChainBrowse(), "ITM"), AdminTests.Pick(new TradingChainLookUp(), "ITM"));
		}

		[Fact]
		public void CollateralLookupAndLoanApplicationLookupPickTheRecordOfTheCodeTyped()
		{
			int collateral = Insert("Collateral", "Code, Description, Active", "TRUCK1", "Truck", true);
			int loan = Insert("LoanApplication", "Code, Description, Active", "LOAN1", "Truck loan", true);
			// Each lookup, given the code, must pick the Oid the insert returned.
			Assert.Equal(collateral, AdminTests.Pick(new CollateralLookup(), "TRUCK1"));
			Assert.Equal(loan, AdminTests.Pick(new LoanApplicationLookup(), "LOAN1"));
		}

		[Fact]
		public void CommunicationTransportAssociationUserControlPicksAnAddressAndCommunicationAttachmentEditAddsAFile()
		{
			int entity = NewEntity("ASSOC1", "info@assoc1.example");
			int oid = Common.MakeCommunicationWithAttachments(ClientApplicationManager.Instance.StaffOid, "Statement", "", new System.Collections.Generic.List<string>(), entity, 0, 0, false);
			CommunicationBrowse.CallEditBasedOnDataSet(Common.GetCommunicationDataSet(false, oid), null);
			CommunicationEdit edit = ScreenDriver.Opened<CommunicationEdit>();
			CommunicationTransportAssociationUserControl association = AdminTests.Field<CommunicationTransportAssociationUserControl>(edit, "communicationAssociationUserControl1");
			AdminTests.Field<TabControl>(edit, "tabControl1").SelectedTab = (TabPage)association.Parent;
			DataGridView grid = AdminTests.Field<DataGridView>(association, "dataGridViewBase1");
			// The entity's transport grid is expected to show three rows.
			Assert.Equal(3, grid.Rows.Count);
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["DeliveryAddress"] == "info@assoc1.example").Cells[0];
			// The double-click handler is called directly with the grid as sender, taking the
			// current row's address for the communication.
			Invoke(association, "dataGridViewBase1_DoubleClick", grid, EventArgs.Empty);

			// A real file is written so the attachment's path names one that exists.
			string file = System.IO.Path.Combine(Folder("DocumentFolder"), "assoc1-statement.txt");
			System.IO.File.WriteAllText(file, "Statement");
			Invoke(edit, "HandleAddCommunicationAttachment");
			CommunicationAttachmentEdit attachment = ScreenDriver.Opened<CommunicationAttachmentEdit>();
			Enter(attachment, "PathAndFilename", file);
			Assert.True(AdminTests.Accept(attachment));
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal(file, AdminTests.Scalar("SELECT PathAndFilename FROM CommunicationAttachment WHERE Communication = @p0", oid));
			CommunicationDR saved = new CommunicationDR(Common.GetCommunicationDataSet(false, oid));
			// The double-click must also have set the transport method to Email, saved with the
			// address picked.
			Assert.Equal(enumCommunicationTransportMethod.Email, saved.TransportMethod);
			Assert.Equal("info@assoc1.example", saved.TransportAddress);
		}

		[Fact]
		public void CommunicationEditSavesAndSendsTheAddressPickedFromTheTransportGrid()
		{
			int entity = NewEntity("PICK1", "info@pick1.example");
			int oid = Common.MakeCommunicationWithAttachments(ClientApplicationManager.Instance.StaffOid, "Quote", "Attached", new System.Collections.Generic.List<string>(), entity, 0, 0, false);
			CommunicationBrowse.CallEditBasedOnDataSet(Common.GetCommunicationDataSet(false, oid), null);
			CommunicationEdit edit = ScreenDriver.Opened<CommunicationEdit>();
			CommunicationTransportAssociationUserControl association = AdminTests.Field<CommunicationTransportAssociationUserControl>(edit, "communicationAssociationUserControl1");
			AdminTests.Field<TabControl>(edit, "tabControl1").SelectedTab = (TabPage)association.Parent;
			DataGridView grid = AdminTests.Field<DataGridView>(association, "dataGridViewBase1");
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["DeliveryAddress"] == "info@pick1.example").Cells[0];
			Invoke(association, "dataGridViewBase1_DoubleClick", grid, EventArgs.Empty);
			// The picked address is on the communication row before sending, and the send below
			// must keep it.
			Assert.Equal("info@pick1.example", edit.DataSet.Tables["Communication"].Rows[0]["TransportAddress"]);
			int mails = System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length;
			Click(edit, "button_TransportNow_Click");
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.Equal("info@pick1.example", new CommunicationDR(Common.GetCommunicationDataSet(false, oid)).TransportAddress);
			Assert.Equal(mails + 1, System.IO.Directory.GetFiles(Folder("EmailPickupFolder")).Length);
		}

		[Fact]
		public void CreateMonthlyPointLettersFormMakesTheLetterOfEachAccountThatEarnedPoints()
		{
			int entity = NewEntity("POINTS1", "points@points1.example");
			int letterMaster = NewLetterMaster("MONTHPTS", "[[Description]]: [[Points]] points earned in [[Month]], [[PointBalance]] in all.");
			// The account's point balance is 1350, shown in the letter as "1,350".
			int account = Insert("Account", "Code, Description, Active, AccountType, Branch, Company, MainEntity, PointBalance", "POINTS1", "Points customer", true, 1001, 1, 1, entity, 1350m);
			// A ReceivableAccount row under the same Oid is added for the account.
			Common.GetDataTableFromSql("INSERT INTO ReceivableAccount (Oid) VALUES (@p0); SELECT 1", account);
			DateTime monthEnd = ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableManagerDR().MonthEndingDate;
			// The first day of the month ending date's month, less one day, gives the last day of
			// the month before.
			monthEnd = new DateTime(monthEnd.Year, monthEnd.Month, 1).AddDays(-1);
			// A points transaction three days before that month end, so it falls in the month
			// being lettered.
			Insert("AccountTransaction", "Account, Ledger, TransactionDate, Amount", account, (int)enumAccountTransactionLedger.Points, monthEnd.AddDays(-3), 120m);

			CreateMonthlyPointLettersForm form = new CreateMonthlyPointLettersForm();
			form.Show();
			form.HandleAccept();
			Assert.Equal("A letter master must be entered", form.StatusStripText);
			AdminTests.Field<LookUp>(form, "letterMasterLookup1").IntValue = letterMaster;
			form.HandleAccept();
			Assert.Equal("An account type or an account must be entered", form.StatusStripText);
			AdminTests.Field<LookUp>(form, "receivableAccountLookUp1").IntValue = account;
			// One day past the month end, one month on, less a day, is the last day of the
			// following month, which is refused as not prior to the current month end.
			AdminTests.Field<DateEdit>(form, "dateMonthEndEdit1").DateTimeValue = monthEnd.AddDays(1).AddMonths(1).AddDays(-1);
			form.HandleAccept();
			Assert.Equal("The month end must be prior to the current month end date.", form.StatusStripText);
			AdminTests.Field<DateEdit>(form, "dateMonthEndEdit1").DateTimeValue = monthEnd;
			form.HandleAccept();
			DataSet letter = Common.GetCommunicationDataSet(false, Convert.ToInt32(AdminTests.Scalar("SELECT Oid FROM Communication WHERE Account = @p0", account)));
			Assert.Equal("points@points1.example", new CommunicationDR(letter).TransportAddress);
			// The [[Month]] field shows month name and year, and [[PointBalance]] has a thousands
			// separator.
			Assert.Equal("Entity POINTS1: 120 points earned in " + monthEnd.ToString("MMMM yyyy") + ", 1,350 in all.",
				System.IO.File.ReadAllText(new CommunicationAttachmentDR(letter.Tables["CommunicationAttachment"]).PathAndFilename));
			form.HandleAccept();
			// Running it again for the same month is refused.
			Assert.Equal("Points Letter creation already in progress or completed", form.StatusStripText);
		}
	}
}
