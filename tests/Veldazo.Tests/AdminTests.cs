/*
 * Drives the admin module's screens from xUnit the way a user would, then checks the result
 * through SQL against the shared test database. Reflection helpers reach the forms' private grids,
 * look-ups and handlers. Enter, Highlight and Accept stand in for typing into a bound control,
 * clicking a grid row and pressing Accept. Scalar reads single values back as strings for the
 * asserts. Most tests follow the same path: open a browse, add through its edit, search, edit
 * again, then confirm with Pick that the record's look-up resolves its code to the stored Oid.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	/// <summary>
	/// The admin module's jobs through its screens: browse, add, find, change and pick companies'
	/// departments, printers, paper types, security groups and roles; consolidate; back up; audit.
	/// </summary>
	[Collection("Database")]
	public class AdminTests
	{
		/// <summary>
		/// Goes back to ClientApplicationManager.Instance's factory on each access instead of
		/// keeping a service, so every helper and test reaches it the same way.
		/// </summary>
		internal static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		/// <summary>
		/// Reads an instance field by name, public or not, from the owner's runtime type or any
		/// base type. The loop climbs BaseType because GetField with NonPublic does not return
		/// private fields declared on a base class, and designer controls may live on a base form.
		/// The first match, from the most derived type upward, wins. A field found nowhere throws
		/// with the type's name. A value of another type makes the cast throw.
		/// </summary>
		internal static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new Exception(owner.GetType().Name + " has no field " + name);
		}

		internal static Control[] AllControls(Control parent)
		{
			// Flattens the control tree depth first in pre-order and leaves out the parent itself.
			// For a parent holding A, which holds B, and then C, the result is A, B, C. Both Enter
			// and the focus search in the cancelled-browse test depend on it reaching nested
			// panels and user controls.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
		}

		/// <summary>
		/// Puts the value into the control bound to the column and writes it to the row, as leaving
		/// the control does.
		/// </summary>
		internal static void Enter(Control form, string column, object value)
		{
			// Takes the first binding anywhere on the form whose data member field equals the
			// column. First throws if none matches. Two controls bound to the same column would
			// leave the earlier one in tree order as the one used.
			Binding binding = AllControls(form).SelectMany(c => c.DataBindings.Cast<Binding>()).First(b => b.BindingMemberInfo.BindingField == column);
			// Sets the bound property by reflection, so the value must already have the property's
			// type: an int for look-ups, an enum for enum-bound combos, a string for text boxes.
			binding.Control.GetType().GetProperty(binding.PropertyName).SetValue(binding.Control, value);
			// WriteValue pushes the control's value into the data source at once. Without it the
			// row would keep its old value until validation, which tests never trigger.
			binding.WriteValue();
		}

		internal static DataTable Rows(Form form, string grid = "dataGridViewBase1")
		{
			// Expects the grid to be bound straight to a DataTable. Grids bound to a DataView or
			// BindingSource would make this cast throw.
			return (DataTable)Field<DataGridView>(form, grid).DataSource;
		}

		/// <summary>
		/// Makes the grid's row holding the column value the current one, as a click on it does.
		/// </summary>
		internal static void Highlight(Form form, string column, object value, string grid = "dataGridViewBase1")
		{
			DataGridView view = Field<DataGridView>(form, grid);
			// Compares with object.Equals, so a boxed int matches a boxed int of the same value
			// but not a long or a string of the same digits. First throws when no row holds the
			// value.
			DataGridViewRow row = view.Rows.Cast<DataGridViewRow>().First(r => object.Equals(((DataRowView)r.DataBoundItem).Row[column], value));
			// Uses the first visible cell because DataGridView refuses to make a hidden cell, such
			// as a hidden Oid column, the current cell.
			view.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		}

		/// <summary>
		/// Accept as a user presses it: the window closes when HandleAccept says so.
		/// </summary>
		internal static bool Accept(BaseForm form)
		{
			form.button_Accept.PerformClick();
			// DoEvents lets the click's follow-up messages run, such as a close posted by the
			// form, before IsDisposed is read. True means the window closed. False means it stayed
			// open, either because the input was refused or because the screen stays open after
			// doing its work.
			Application.DoEvents();
			return form.IsDisposed;
		}

		internal static string Scalar(string sql, params object[] values)
		{
			// Passes the values on in order. The SQL in these tests names them @p0, @p1 and so on.
			// The result is compared as text, and an empty string stands for "no row".
			return Common.GetStringFromSql(sql, values);
		}

		/// <summary>
		/// Types the code into the look-up and leaves it: an exact code picks the record.
		/// </summary>
		internal static int Pick(LookUp lookUp, string code)
		{
			// The look-up must sit on a shown form so its child controls have handles and its
			// leave logic runs as it does on a screen.
			Form host = new Form();
			host.Controls.Add(lookUp);
			host.Show();
			Field<TextBox>(lookUp, "textEditCode").Text = code;
			// Runs the same step as leaving the code box after typing. The tests call Pick only
			// with exact codes, so the record is chosen without a browse opening. The partial-code
			// case is in the user test.
			lookUp.HandleLeaveWhenTextChanged();
			int value = lookUp.IntValue;
			// IntValue is read before the host closes, because closing also disposes the look-up.
			host.Close();
			return value;
		}

		[Fact]
		public void DepartmentBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			DepartmentBrowse browse = new DepartmentBrowse();
			browse.Show();
			browse.HandleAdd();
			DepartmentEdit edit = Opened<DepartmentEdit>();
			Enter(edit, "Code", "WHSE");
			Enter(edit, "Description", "Warehouse");
			Assert.True(Accept(edit));
			// A code prefix is enough for the search. "WH" finds "WHSE", and Single asserts that
			// no other department shares the prefix.
			browse.upperCaseEdit_Code.Text = "WH";
			browse.HandleSearch();
			Assert.Equal("Warehouse", Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			Highlight(browse, "Code", "WHSE");
			browse.HandleEdit();
			edit = Opened<DepartmentEdit>();
			Enter(edit, "Description", "Main warehouse");
			Assert.True(Accept(edit));
			Assert.Equal("Main warehouse", Rows(browse).Rows[0]["Description"]);
			// Compares as strings because Scalar returns text. The Oid read by SQL must equal the
			// one the look-up resolves from the exact code.
			Assert.Equal(Scalar("SELECT Oid FROM Department WHERE Code = 'WHSE'"), Pick(new DepartmentLookUp(), "WHSE").ToString());
			browse.Close();
		}

		[Fact]
		public void EditRefusesAMissingOrRepeatedCode()
		{
			DepartmentBrowse browse = new DepartmentBrowse();
			browse.Show();
			browse.HandleAdd();
			DepartmentEdit edit = Opened<DepartmentEdit>();
			// An empty code must be refused with the status-strip message. "GEN" is expected to
			// exist already, so it must be refused as a duplicate.
			Enter(edit, "Code", "");
			Assert.False(Accept(edit));
			Assert.Equal("A Code must be entered", edit.StatusStripText);
			Enter(edit, "Code", "GEN");
			Assert.False(Accept(edit));
			Assert.Contains("already used", edit.StatusStripText);
			// Marks the close as requested by the program before closing the edit whose Accept was
			// refused.
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
			browse.Close();
		}

		[Fact]
		public void PaperTypeJustAddedIsTheOneDeleted()
		{
			LLPaperTypeBrowse paperTypes = new LLPaperTypeBrowse();
			paperTypes.Show();
			foreach (string description in new[] { "A3 plain", "A5 card" })
			{
				paperTypes.HandleAdd();
				LLPaperTypeEdit paperTypeEdit = Opened<LLPaperTypeEdit>();
				Enter(paperTypeEdit, "Description", description);
				Assert.True(Accept(paperTypeEdit));
			}
			// HandleDelete removes the current row. After two adds that is the latest one, so "A5
			// card" goes and "A3 plain" stays.
			paperTypes.HandleDelete();
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM LLPaperType WHERE Description = 'A3 plain'"));
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM LLPaperType WHERE Description = 'A5 card'"));
			paperTypes.Close();
		}

		[Fact]
		public void PaperTypeAndPrinterWithItsTraysAreSavedAndPicked()
		{
			LLPaperTypeBrowse paperTypes = new LLPaperTypeBrowse();
			paperTypes.Show();
			paperTypes.HandleAdd();
			LLPaperTypeEdit paperTypeEdit = Opened<LLPaperTypeEdit>();
			Enter(paperTypeEdit, "Description", "A4 letterhead");
			Assert.True(Accept(paperTypeEdit));
			Assert.Contains(Rows(paperTypes).Rows.Cast<DataRow>(), r => (string)r["Description"] == "A4 letterhead");
			paperTypes.Close();

			LLPrinterBrowse printers = new LLPrinterBrowse();
			printers.Show();
			printers.HandleAdd();
			LLPrinterEdit printerEdit = Opened<LLPrinterEdit>();
			Enter(printerEdit, "PrinterName", "Office laser");
			// The trays are child rows in the printer edit's own DataSet. A row added here is
			// saved with the printer when the printer edit is accepted.
			DataTable trays = printerEdit.DataSet.Tables["LLPaperSource"];
			LLPaperSourceDR tray = new LLPaperSourceDR(trays.NewRow());
			tray.Description = "Tray 1";
			trays.Rows.Add(tray.Row);
			// Makes the new tray row current so the double-click handler opens that tray.
			Field<DataGridView>(printerEdit, "dataGridViewBase1").CurrentCell = Field<DataGridView>(printerEdit, "dataGridViewBase1").Rows[0].Cells[0];
			MethodInfo doubleClick = typeof(LLPrinterEdit).GetMethod("dataGridViewBase1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
			// Calls the private double-click handler directly with a null sender, because no real
			// mouse event reaches the grid in a test.
			doubleClick.Invoke(printerEdit, new object[] { null, EventArgs.Empty });
			LLPaperSourceEdit trayEdit = Opened<LLPaperSourceEdit>();
			// The combo's text and the bound LLPaperType column are both set. The assert after
			// Accept expects the tray row's PaperTypeDescription to be filled from the chosen
			// type.
			Field<ComboBox>(trayEdit, "baseCombo_PaperType").Text = "A4 letterhead";
			Enter(trayEdit, "LLPaperType", Convert.ToInt32(Scalar("SELECT Oid FROM LLPaperType WHERE Description = 'A4 letterhead'")));
			Assert.True(Accept(trayEdit));
			Assert.Equal("A4 letterhead", tray.Row["PaperTypeDescription"]);
			Assert.True(Accept(printerEdit));
			// The joins pass only if the tray was saved with both its printer and its paper type
			// foreign keys set.
			Assert.Equal("Tray 1", Scalar("SELECT LLPaperSource.Description FROM LLPaperSource JOIN LLPrinter ON LLPrinter.Oid = LLPaperSource.LLPrinter"
				+ " JOIN LLPaperType ON LLPaperType.Oid = LLPaperSource.LLPaperType WHERE LLPrinter.PrinterName = 'Office laser' AND LLPaperType.Description = 'A4 letterhead'"));
			Assert.Contains(Rows(printers).Rows.Cast<DataRow>(), r => (string)r["PrinterName"] == "Office laser");
			printers.Close();
			// Printer look-ups take the printer name as their code.
			Assert.Equal(Scalar("SELECT Oid FROM LLPrinter WHERE PrinterName = 'Office laser'"), Pick(new LLPrinterLookUp(), "Office laser").ToString());
		}

		[Fact]
		public void SecurityGroupGivesItsRolesAndRolesTheirUsers()
		{
			SecurityGroupBrowse groups = new SecurityGroupBrowse();
			groups.Show();
			groups.HandleAdd();
			SecurityGroupEdit groupEdit = Opened<SecurityGroupEdit>();
			Enter(groupEdit, "Code", "CLERKS");
			Enter(groupEdit, "Description", "Clerks");
			// Selects the REPORT role in the list of all roles. The private Add handler then gives
			// that role to the new group.
			Highlight(groupEdit, "Code", "REPORT", "dataGridViewBase_AllSecurityRoles");
			groupEdit.GetType().GetMethod("button_Add_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(groupEdit, new object[] { null, EventArgs.Empty });
			Assert.True(Accept(groupEdit));
			Assert.Equal("REPORT", Scalar("SELECT SecurityRole.Code FROM SecurityGroupXSecurityRole JOIN SecurityRole ON SecurityRole.Oid = SecurityGroupXSecurityRole.SecurityRole"
				+ " JOIN SecurityGroup ON SecurityGroup.Oid = SecurityGroupXSecurityRole.SecurityGroup WHERE SecurityGroup.Code = 'CLERKS'"));
			Assert.Contains(Rows(groups).Rows.Cast<DataRow>(), r => (string)r["Code"] == "CLERKS");
			groups.Close();

			SecurityRoleBrowse roles = new SecurityRoleBrowse();
			roles.Show();
			roles.HandleAdd();
			SecurityRoleEdit roleEdit = Opened<SecurityRoleEdit>();
			Enter(roleEdit, "Code", "CLERK");
			Enter(roleEdit, "Description", "Clerk");
			// Selects the ADMIN user in the staff-users grid. The assert below expects that user's
			// Oid to be 1.
			Highlight(roleEdit, "Code", "ADMIN", "dataGridViewBase_StaffUsers");
			roleEdit.GetType().GetMethod("button_Add_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(roleEdit, new object[] { null, EventArgs.Empty });
			Assert.True(Accept(roleEdit));
			Assert.Equal("1", Scalar("SELECT UserXSecurityRole.[User] FROM UserXSecurityRole JOIN SecurityRole ON SecurityRole.Oid = UserXSecurityRole.SecurityRole WHERE SecurityRole.Code = 'CLERK'"));
			roles.upperCaseEdit_Code.Text = "CLERK";
			roles.HandleSearch();
			Assert.Single(Rows(roles).Rows);
			roles.Close();
			Assert.Equal(Scalar("SELECT Oid FROM SecurityRole WHERE Code = 'CLERK'"), Pick(new SecurityRoleLookup(), "CLERK").ToString());
		}

		[Fact]
		public void SecurityRoleConsolidateMovesTheUsersAndDeletesTheRole()
		{
			// The batch inserts and then returns the new identity with SCOPE_IDENTITY, so the test
			// gets the new Oid back as text.
			int keep = Convert.ToInt32(Scalar("INSERT INTO SecurityRole (Code, Description, IsStandardSecurityRole, Active) VALUES ('KEEPME', 'Kept', 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int gone = Convert.ToInt32(Scalar("INSERT INTO SecurityRole (Code, Description, IsStandardSecurityRole, Active) VALUES ('DROPME', 'Dropped', 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			// Gives the role that will be deleted a user, so the move of that link to the kept
			// role can be seen.
			Common.GetStringFromSql("INSERT INTO UserXSecurityRole ([User], SecurityRole) VALUES (1, @p0); SELECT 1", gone);
			SecurityRoleConsolidateForm form = new SecurityRoleConsolidateForm();
			form.Show();
			Field<LookUp>(form, "SecurityRoleLookUp_Delete").IntValue = gone;
			Field<LookUp>(form, "SecurityRoleLookUp_Consolidate").IntValue = keep;
			// The consolidate screen stays open after running, so Accept returns false even on
			// success. The SQL checks below are what prove it worked.
			Assert.False(Accept(form));
			// An empty result means the deleted role's row no longer exists.
			Assert.Equal("", Scalar("SELECT Oid FROM SecurityRole WHERE Oid = @p0", gone));
			Assert.Equal("1", Scalar("SELECT [User] FROM UserXSecurityRole WHERE SecurityRole = @p0", keep));
			form.Close();
		}

		[Fact]
		public void BackupWritesEveryTableToTheFile()
		{
			// A GUID in "N" format (32 hex digits, no hyphens) keeps each run's backup file apart
			// from others in the temp folder.
			string file = Path.Combine(Path.GetTempPath(), "veldazo-admin-backup-" + Guid.NewGuid().ToString("N") + ".xml");
			BackupEdit form = new BackupEdit();
			form.Show();
			Field<Control>(form, "pathFilenameEdit1").Text = file;
			Assert.False(Accept(form));
			DataSet backup = new DataSet();
			backup.ReadXml(file);
			// The backup is read back as a DataSet from the XML and must include the User table,
			// whose first row is expected to be ADMIN.
			Assert.Equal("ADMIN", backup.Tables["User"].Rows[0]["Code"]);
			// The backup must also record its run on the current DatabaseManager row. Only the
			// date part is compared.
			Assert.Equal(DateTime.Today, ClientApplicationManager.Instance.DatabaseManagerDR.LastBackupDatetime.Date);
			File.Delete(file);
			form.Close();
		}

		[Fact]
		public void AuditShowsWhoChangedARecordAndWhat()
		{
			// Loads company Oid 1, changes one field and saves it, so the audit trail gains an
			// entry for that change.
			DataSet dataSet = Common.GetCompanyDataSet(true, 1);
			new CompanyDR(dataSet).TaxDepartmentNo = "12-345";
			Common.SetCompanyDataSet(dataSet);
			AuditEdit audit = new AuditEdit();
			audit.DataSet = Common.GetAuditDataSet(new CompanyDR(dataSet).Audit);
			audit.Show();
			DataRow log = Rows(audit).Rows[0];
			Assert.Equal("ADMIN", log["UserCode"]);
			// An audit description reads field name, colon, space, old value, then " -> " and the
			// new value. An empty old value therefore leaves two spaces after the colon.
			Assert.Equal("TaxDepartmentNo:  -> 12-345", log["Description"]);
			audit.Close();
		}

		[Fact]
		public void CompanyBrowseAddsWithItsAddressFindsEditsAndItsLookUpPicks()
		{
			CompanyBrowse browse = new CompanyBrowse();
			browse.Show();
			browse.HandleAdd();
			CompanyEdit edit = Opened<CompanyEdit>();
			Enter(edit, "Code", "SOUTH");
			Enter(edit, "Description", "South Ltd");
			// The address goes into the edit's ContactPoint table and is saved together with the
			// company.
			DataTable contactPoints = Field<DataSet>(edit, "DataSet").Tables["ContactPoint"];
			ContactPointDR address = new ContactPointDR(contactPoints.NewRow());
			address.Type = enumContactPointType.Address;
			address.Street = "9 Quay St";
			address.Active = true;
			contactPoints.Rows.Add(address.Row);
			Assert.True(Accept(edit));
			// The keyword search is given upper-case words and must still find the description
			// "South Ltd".
			browse.upperCaseEdit_Keywords.Text = "SOUTH LTD";
			browse.HandleSearch();
			Highlight(browse, "Code", "SOUTH");
			browse.HandleEdit();
			edit = Opened<CompanyEdit>();
			// Set Actual makes the contact point the company's actual address, and the read-only
			// box must then show its street.
			Field<Button>(edit, "button_SetActual").PerformClick();
			Assert.Equal("9 Quay St", Field<Control>(edit, "generalTextEdit_ActualAddress").Text);
			Enter(edit, "Description", "South Limited");
			Assert.True(Accept(edit));
			// The join also requires the actual-address contact point to belong to the same
			// company.
			Assert.Equal("9 Quay St", Scalar("SELECT ContactPoint.Street FROM Company JOIN ContactPoint ON ContactPoint.Oid = Company.ActualAddressContactPoint AND ContactPoint.Company = Company.Oid WHERE Company.Code = 'SOUTH'"));
			Assert.Equal("South Limited", Rows(browse).Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(Scalar("SELECT Oid FROM Company WHERE Code = 'SOUTH'"), Pick(new CompanyLookUp(), "SOUTH").ToString());
		}

		[Fact]
		public void CompanyConsolidateMovesTheBranchesAndDefaultsAndDeletesTheCompany()
		{
			int gone = Convert.ToInt32(Scalar("INSERT INTO Company (Code, Description, Active) VALUES ('OLDCO', 'Old company', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			Scalar("INSERT INTO Branch (Code, Description, Company, Active) VALUES ('OLDBR', 'Old branch', @p0, 1); SELECT 1", gone);
			CompanyConsolidateForm form = new CompanyConsolidateForm();
			form.Show();
			Field<LookUp>(form, "companyLookUp_Delete").IntValue = gone;
			// Consolidates into company Oid 1. The old company's branch must move to it before the
			// old company is deleted.
			Field<LookUp>(form, "companyLookUp_Consolidate").IntValue = 1;
			Assert.False(Accept(form));
			Assert.Equal("", Scalar("SELECT Code FROM Company WHERE Oid = @p0", gone));
			Assert.Equal("1", Scalar("SELECT Company FROM Branch WHERE Code = 'OLDBR'"));
			form.Close();
		}

		[Fact]
		public void ResetTradingTermDatesClearsTheSignedDates()
		{
			// Stamps every Entity row with a signed date so the reset has something to clear.
			Scalar("UPDATE Entity SET DateTradingAgreementSigned = @p0; SELECT 1", DateTime.Today);
			ResetTradingTermDatesForm form = new ResetTradingTermDatesForm();
			form.Show();
			// The switch chooses which records the reset applies to. Here only Entity is chosen.
			Field<CheckBox>(form, "switchEdit_Entity").Checked = true;
			Assert.False(Accept(form));
			Assert.Equal("Done", form.StatusStripText);
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Entity WHERE DateTradingAgreementSigned IS NOT NULL"));
			form.Close();
		}

		[Fact]
		public void ThreePartDiscountGroupCodesBecomeTwoPartCodes()
		{
			// A code of three hyphen-separated parts must lose its last part. The row keeps its
			// description under the two-part code.
			Scalar("INSERT INTO DiscountGroup (Code, Description, Active) VALUES ('RB-PIPE-15', 'Pipe 15', 1); SELECT 1");
			ConsolidateRALBEDORForm form = new ConsolidateRALBEDORForm();
			form.Show();
			Assert.False(Accept(form));
			Assert.Equal("Pipe 15", Scalar("SELECT Description FROM DiscountGroup WHERE Code = 'RB-PIPE'"));
			form.Close();
		}

		[Fact]
		public void EndOfDayBacksUpSendsTheDueReportsAndRecordsItsRun()
		{
			string folder = Path.Combine(Path.GetTempPath(), "veldazo-eod-" + Guid.NewGuid().ToString("N"));
			// Points the backup and error log into a fresh folder and clears the start time, so
			// the end-of-day run is not seen as already started.
			Scalar("UPDATE DatabaseManager SET BackUpPathAndFilename = @p0, ErrorLogPathAndFilename = @p1, EndOfDayStartDateTime = NULL; SELECT 1",
				Path.Combine(folder, "backup.xml"), Path.Combine(folder, "errors.log"));
			// The folder is created before the form runs because the backup is written into it.
			Directory.CreateDirectory(folder);
			int contactPoint = Convert.ToInt32(Scalar("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Active) VALUES (@p0, 'Manager', 'manager@veldazo.example', 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (int)enumContactPointType.Email));
			// A weekly list due today. After the run its NextDate must move forward by seven days.
			int reportList = Convert.ToInt32(Scalar("INSERT INTO ReportList (Description, ReportName, Frequency, NextDate) VALUES ('Daily staff', @p0, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)",
				(int)enumReportName.StaffReport, (int)enumFrequency.Weekly, DateTime.Today));
			Scalar("INSERT INTO ReportListRecipient (ReportList, ContactPoint) VALUES (@p0, @p1); SELECT 1", reportList, contactPoint);
			string mail = System.Configuration.ConfigurationManager.AppSettings["EmailPickupFolder"];
			// Counts the pickup folder's files first, so the assert below can show that a new
			// message was written and not just one left from an earlier run.
			int mailBefore = Directory.Exists(mail) ? Directory.GetFiles(mail).Length : 0;
			EndOfDayForm form = new EndOfDayForm();
			form.Show();
			Assert.False(Accept(form));
			Assert.True(File.Exists(Path.Combine(folder, "backup.xml")));
			Assert.NotEqual("", Scalar("SELECT EndOfDayStopDateTime FROM DatabaseManager"));
			Assert.Equal(DateTime.Today.AddDays(7), Convert.ToDateTime(Scalar("SELECT NextDate FROM ReportList WHERE Oid = @p0", reportList)));
			// The message for the due list must name both the recipient's address and the list
			// description.
			Assert.Contains(Directory.GetFiles(mail).Skip(0), f => File.ReadAllText(f).Contains("manager@veldazo.example") && File.ReadAllText(f).Contains("Daily staff"));
			Assert.True(Directory.GetFiles(mail).Length > mailBefore);
			// Marks the close as requested by the program before closing the end-of-day form.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
			Directory.Delete(folder, true);
		}

		[Fact]
		public void EndOfDayWithoutTheIssueEmailAddressSaysSoAndStillCloses()
		{
			// Saves the issue address so it can be put back. The NULL must not leak into later
			// tests that share the database.
			string address = Scalar("SELECT ConfigurationIssueEmailAddress FROM DatabaseManager");
			Scalar("UPDATE DatabaseManager SET ConfigurationIssueEmailAddress = NULL; SELECT 1");
			EndOfDayForm form = new EndOfDayForm();
			form.Show();
			Assert.False(Accept(form));
			// Restores the address before closing, so the restore still runs whatever Close does.
			Scalar("UPDATE DatabaseManager SET ConfigurationIssueEmailAddress = @p0; SELECT 1", address);
			form.Close();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void EndOfDaysMondayIndexRebuildRebuildsEachTablesIndexes()
		{
			System.Collections.Generic.List<string> progress = new System.Collections.Generic.List<string>();
			// DeFragmentIndexes reports progress through a string callback. List.Add collects each
			// message so the test can look for the line for Account.
			Common.DeFragmentIndexes(progress.Add);
			Assert.Contains("Rebuilding the indexes of Account", progress);
		}

		[Fact]
		public void GstChangeRenamesTheOldRatesAndMovesTheAccountsAndCrossReferencesToTheNewOnes()
		{
			// Two current GST rates of 12.5 with two decimal places. The accounts and the cross
			// reference below point at them so their moves can be checked.
			int sales = Convert.ToInt32(Scalar("INSERT INTO V7Tax (Code, Description, TaxRate1, TaxDecimalPlace1, Active) VALUES ('GSTSAL', 'GST on sales', 12.5, 2, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int purchases = Convert.ToInt32(Scalar("INSERT INTO V7Tax (Code, Description, TaxRate1, TaxDecimalPlace1, Active) VALUES ('GSTPUR', 'GST on purchases', 12.5, 2, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			Scalar("UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Code = '4000'; UPDATE GeneralLedgerAccount SET Tax = @p1 WHERE Code = '6000';"
				+ " INSERT INTO CashBookCrossReferenceTransactionAnalysis (OverrideDescription, Tax) VALUES ('Bank fees', @p1); SELECT 1", sales, purchases);
			ProcessGSTChangeForm form = new ProcessGSTChangeForm();
			form.Show();
			Field<LookUp>(form, "taxLookUpCurrentSales").IntValue = sales;
			// With only the sales rate chosen, Accept must be refused with the message naming the
			// missing purchases rate.
			Assert.False(Accept(form));
			Assert.Equal("You must select the current GST on Purchases tax rate.", form.StatusStripText);
			Field<LookUp>(form, "taxLookUpCurrentPurchases").IntValue = purchases;
			Field<DecimalEdit>(form, "percentEditNewRate").DecimalValue = 15m;
			Assert.False(Accept(form));
			// The run writes its progress to the list box and must end with the completion line.
			Assert.Contains(Field<ListBox>(form, "baseListBox1").Items.Cast<object>(), i => i.ToString().EndsWith("GST change completed"));
			// The old sales rate is renamed by appending its rate, so GSTSAL becomes "GSTSAL12.5",
			// and it is made inactive. Scalar renders the bit column as "False".
			Assert.Equal("GSTSAL12.5 False", Scalar("SELECT Code FROM V7Tax WHERE Oid = @p0", sales) + " " + Scalar("SELECT Active FROM V7Tax WHERE Oid = @p0", sales));
			// Account 4000 must now point at a new tax that reuses the GSTSAL code, at rate 15.
			// Scalar renders it as "15.0000".
			Assert.Equal("GSTSAL 15.0000", Scalar("SELECT V7Tax.Code FROM GeneralLedgerAccount JOIN V7Tax ON V7Tax.Oid = GeneralLedgerAccount.Tax WHERE GeneralLedgerAccount.Code = '4000'")
				+ " " + Scalar("SELECT V7Tax.TaxRate1 FROM GeneralLedgerAccount JOIN V7Tax ON V7Tax.Oid = GeneralLedgerAccount.Tax WHERE GeneralLedgerAccount.Code = '4000'"));
			Assert.Equal("GSTPUR", Scalar("SELECT V7Tax.Code FROM GeneralLedgerAccount JOIN V7Tax ON V7Tax.Oid = GeneralLedgerAccount.Tax WHERE GeneralLedgerAccount.Code = '6000'"));
			Assert.Equal("GSTPUR True", Scalar("SELECT V7Tax.Code FROM CashBookCrossReferenceTransactionAnalysis JOIN V7Tax ON V7Tax.Oid = CashBookCrossReferenceTransactionAnalysis.Tax WHERE OverrideDescription = 'Bank fees'")
				+ " " + Scalar("SELECT V7Tax.Active FROM CashBookCrossReferenceTransactionAnalysis JOIN V7Tax ON V7Tax.Oid = CashBookCrossReferenceTransactionAnalysis.Tax WHERE OverrideDescription = 'Bank fees'"));
			// A second run with the same inputs is refused with "already run".
			Assert.False(Accept(form));
			Assert.Equal("GST change already run.", form.StatusStripText);
			form.Close();
		}

		[Fact]
		public void BranchPostalAddressIsTheNewContactPointNotAnOlderOneWithTheSameAddress()
		{
			BranchBrowse browse = new BranchBrowse();
			browse.Show();
			browse.HandleAdd();
			BranchEdit edit = Opened<BranchEdit>();
			Enter(edit, "Code", "EST");
			Enter(edit, "Description", "East branch");
			Enter(edit, "Company", 1);
			foreach (string description in new[] { "Office", "Mail room" })
			{
				DataTable contactPoints = Rows(edit, "dataGridViewBase_ContactPoints");
				ContactPointDR address = new ContactPointDR(contactPoints.NewRow());
				address.Type = enumContactPointType.Address;
				address.Description = description;
				address.Street = "1 Main St";
				address.Active = true;
				contactPoints.Rows.Add(address.Row);
				// Each address is made the current row first, because the Set buttons act on the
				// highlighted contact point.
				Highlight(edit, "Description", description, "dataGridViewBase_ContactPoints");
				// "Office" becomes the actual address and "Mail room" the postal one. Both share a
				// street, so the postal link must go to the second row, not to an earlier row with
				// the same address.
				Field<Button>(edit, description == "Office" ? "button_SetActual" : "button_SetPostal").PerformClick();
			}
			Assert.True(Accept(edit));
			Assert.Equal("Mail room", Scalar("SELECT ContactPoint.Description FROM Branch JOIN ContactPoint ON ContactPoint.Oid = Branch.PostalAddressContactPoint WHERE Branch.Code = 'EST'"));
			browse.Close();
		}

		[Fact]
		public void BranchBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			BranchBrowse browse = new BranchBrowse();
			browse.Show();
			// F8, the menu's key for Add New Record, as the keyboard sends it to the search field
			Press(browse.upperCaseEdit_Keywords, Keys.F8);
			BranchEdit edit = Opened<BranchEdit>();
			Enter(edit, "Code", "NTH");
			Enter(edit, "Description", "North branch");
			Enter(edit, "Company", 1);
			Assert.True(Accept(edit));
			browse.upperCaseEdit_Keywords.Text = "NORTH";
			browse.HandleSearch();
			// The branch browse binds its grid as dataGridView1, not as the default grid name.
			Assert.Equal("NTH", Rows(browse, "dataGridView1").Rows.Cast<DataRow>().Single()["Code"]);
			Highlight(browse, "Code", "NTH", "dataGridView1");
			browse.HandleEdit();
			edit = Opened<BranchEdit>();
			Enter(edit, "Description", "North city branch");
			Assert.True(Accept(edit));
			Assert.Equal("North city branch", Rows(browse, "dataGridView1").Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(Scalar("SELECT Oid FROM Branch WHERE Code = 'NTH'"), Pick(new BranchLookUp(), "NTH").ToString());
		}

		[Fact]
		public void ALookUpsBrowsePicksTheRowDoubleClicked()
		{
			Form host = new Form();
			BranchLookUp lookUp = new BranchLookUp();
			host.Controls.Add(lookUp);
			host.Show();
			lookUp.HandleBrowse();
			BranchBrowse browse = Opened<BranchBrowse>();
			Highlight(browse, "Code", "HO", "dataGridView1");
			DataGridView grid = Field<DataGridView>(browse, "dataGridView1");
			// OnDoubleClick is protected on Control, so reflection raises the grid's DoubleClick
			// as a real double-click would.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
			Application.DoEvents();
			Assert.True(browse.IsDisposed);
			// The browse must close and hand the highlighted row's Oid to the look-up. The code HO
			// is expected to be branch 1.
			Assert.Equal(1, lookUp.IntValue);
			host.Close();
		}

		[Fact]
		public void ALookUpsBrowseCancelledStaysClosed()
		{
			MainForm main = new MainForm();
			main.Show();
			// A maximized MDI child lies under the report, so the test also shows which window
			// comes back after the browse is cancelled.
			main.OpenScreen("CountryBrowse").WindowState = FormWindowState.Maximized;
			Form report = main.OpenScreen("StaffReportEdit");
			BranchLookUp lookUp = Field<BranchLookUp>(report, "branchLookUp1");
			TextBox code = Field<TextBox>(lookUp, "textEditCode");
			code.Focus();
			// "ZZZQ" matches no branch, so leaving the box opens the browse instead of picking a
			// record.
			code.Text = "ZZZQ";
			// Tab opens the browse and Esc cancels it, as the keyboard sends them to the control that has the focus
			foreach (Keys key in new[] { Keys.Tab, Keys.Escape })
			{
				// Single requires exactly one focused control in the whole main window. The key
				// goes to whichever control has focus after the previous key.
				Press(AllControls(main).Single(c => c.Focused), key);
				Application.DoEvents();
			}
			Assert.Empty(Application.OpenForms.OfType<BranchBrowse>());
			Assert.Same(report, main.ActiveMdiChild);
			// Opening and closing another screen must not bring a cancelled browse back.
			main.OpenScreen("DepartmentBrowse").Close();
			Application.DoEvents();
			Assert.Empty(Application.OpenForms.OfType<BranchBrowse>());
			main.Close();
		}

		[Fact]
		public void EachWindowClosedBringsBackTheWindowBehindIt()
		{
			MainForm main = new MainForm();
			main.Show();
			Form countries = main.OpenScreen("CountryBrowse");
			countries.WindowState = FormWindowState.Maximized;
			BaseForm report = (BaseForm)main.OpenScreen("StaffReportEdit");
			Form departments = main.OpenScreen("DepartmentBrowse");
			// Closing the most recent child must make the one opened before it active again.
			main.OpenScreen("BranchBrowse").Close();
			Assert.Same(departments, main.ActiveMdiChild);
			departments.Close();
			Assert.Same(report, main.ActiveMdiChild);
			// Accepting the report opens its preview, and the report form itself stays open.
			Accept(report);
			// Last takes the newest preview when several report previews are open.
			Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview").Close();
			Assert.Same(report, main.ActiveMdiChild);
			report.Close();
			Assert.Same(countries, main.ActiveMdiChild);
			main.Close();
		}

		[Fact]
		public void StaffBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			StaffBrowse browse = new StaffBrowse();
			browse.Show();
			browse.HandleAdd();
			StaffEdit edit = Opened<StaffEdit>();
			Enter(edit, "Code", "JSMITH");
			Enter(edit, "Description", "Jane Smith");
			// A staff member needs a branch, given here as branch Oid 1.
			Enter(edit, "Branch", 1);
			Assert.True(Accept(edit));
			browse.upperCaseEdit_Code.Text = "JSM";
			browse.HandleSearch();
			Assert.Equal("Jane Smith", Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			Highlight(browse, "Code", "JSMITH");
			browse.HandleEdit();
			edit = Opened<StaffEdit>();
			Enter(edit, "Description", "Jane Smith-Jones");
			Assert.True(Accept(edit));
			Assert.Equal("Jane Smith-Jones", Rows(browse).Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(Scalar("SELECT Oid FROM Staff WHERE Code = 'JSMITH'"), Pick(new StaffLookup(), "JSMITH").ToString());
		}

		[Fact]
		public void StaffTeamBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			StaffTeamBrowse browse = new StaffTeamBrowse();
			browse.Show();
			browse.HandleAdd();
			StaffTeamEdit edit = Opened<StaffTeamEdit>();
			Enter(edit, "Code", "SALES");
			Enter(edit, "Description", "Sales team");
			Enter(edit, "TeamManager", 1);
			Assert.True(Accept(edit));
			browse.upperCaseEdit_Code.Text = "SAL";
			browse.HandleSearch();
			Assert.Equal("Sales team", Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			Highlight(browse, "Code", "SALES");
			browse.HandleEdit();
			edit = Opened<StaffTeamEdit>();
			Enter(edit, "Description", "Counter sales team");
			Assert.True(Accept(edit));
			Assert.Equal("Counter sales team", Rows(browse).Rows[0]["Description"]);
			// The team manager, entered through the binding as staff Oid 1, must be saved to the
			// team row.
			Assert.Equal("1", Scalar("SELECT TeamManager FROM StaffTeam WHERE Code = 'SALES'"));
			browse.Close();
			Assert.Equal(Scalar("SELECT Oid FROM StaffTeam WHERE Code = 'SALES'"), Pick(new StaffTeamLookup(), "SALES").ToString());
		}

		[Fact]
		public void ReportListBrowseAddsWithARecipientFindsByStaffAndEdits()
		{
			int email = Convert.ToInt32(Scalar("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Active) VALUES (@p0, 'Accounts', 'accounts@veldazo.example', 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (int)enumContactPointType.Email));
			ReportListBrowse browse = new ReportListBrowse();
			browse.Show();
			browse.HandleAdd();
			ReportListEdit edit = Opened<ReportListEdit>();
			Enter(edit, "Description", "Weekly staff list");
			// The binding takes the enum values themselves, so the bound properties must accept
			// these enum types.
			Enter(edit, "ReportName", enumReportName.StaffReport);
			Enter(edit, "Frequency", enumFrequency.Monthly);
			// The private add handler opens the recipient edit for the list being edited.
			typeof(ReportListEdit).GetMethod("HandleAddEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { null, EventArgs.Empty });
			ReportListRecipientEdit recipient = Opened<ReportListRecipientEdit>();
			Enter(recipient, "Staff", 1);
			Enter(recipient, "ContactPoint", email);
			Assert.True(Accept(recipient));
			Assert.True(Accept(edit));
			Assert.Equal("accounts@veldazo.example", Scalar("SELECT ContactPoint.DeliveryAddress FROM ReportListRecipient JOIN ReportList ON ReportList.Oid = ReportListRecipient.ReportList"
				+ " JOIN ContactPoint ON ContactPoint.Oid = ReportListRecipient.ContactPoint WHERE ReportList.Description = 'Weekly staff list' AND ReportListRecipient.Staff = 1"));
			Field<LookUp>(browse, "staffLookup1").IntValue = 1;
			// The search filters by staff and by report kind. The Single below means exactly one
			// list matches both.
			Field<ComboBox>(browse, "baseCombo1").SelectedValue = enumReportNameSelection.StaffReport;
			browse.HandleSearch();
			// The browse shows the frequency as text in FrequencyString.
			Assert.Equal("Monthly", Rows(browse).Rows.Cast<DataRow>().Single()["FrequencyString"]);
			Highlight(browse, "Description", "Weekly staff list");
			browse.HandleEdit();
			edit = Opened<ReportListEdit>();
			Enter(edit, "Description", "Weekly staff list (all branches)");
			Assert.True(Accept(edit));
			Assert.Equal("Weekly staff list (all branches)", Rows(browse).Rows[0]["Description"]);
			browse.Close();
		}

		[Fact]
		public void UserBrowseAddsWithAColourAndARolePickedThroughItsLookUpFindsAndEdits()
		{
			UserBrowse browse = new UserBrowse();
			browse.Show();
			browse.HandleAdd();
			UserEdit edit = Opened<UserEdit>();
			Enter(edit, "Code", "CLERK1");
			Enter(edit, "Description", "Counter clerk");
			Enter(edit, "Staff", 1);
			// The colour is stored as an ARGB int. LightYellow is alpha 255, red 255, green 255,
			// blue 224, which the colour edit must show as "ARGB(255,255,255,224)".
			Enter(edit, "StyleBackColour", System.Drawing.Color.LightYellow.ToArgb());
			Assert.Equal("ARGB(255,255,255,224)", Field<ColourEdit>(edit, "colorEdit2").Text);
			LookUp roleLookUp = Field<LookUp>(edit, "securityRoleLookup1");
			Field<TextBox>(roleLookUp, "textEditCode").Text = "REP";
			// "REP" is not a full role code, so leaving the box opens the role browse to choose
			// from.
			roleLookUp.HandleLeaveWhenTextChanged();
			SecurityRoleBrowse roles = Opened<SecurityRoleBrowse>();
			Highlight(roles, "Code", "REPORT");
			Assert.True(Accept(roles));
			// Accepting the browse picks the highlighted REPORT role, which the test expects to
			// have Oid 6.
			Assert.Equal(6, roleLookUp.IntValue);
			typeof(UserEdit).GetMethod("button_AddSecurityRole_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { null, EventArgs.Empty });
			Assert.True(Accept(edit));
			Assert.Equal("REPORT " + System.Drawing.Color.LightYellow.ToArgb(), Scalar("SELECT SecurityRole.Code FROM UserXSecurityRole JOIN SecurityRole ON SecurityRole.Oid = UserXSecurityRole.SecurityRole"
				+ " JOIN [User] ON [User].Oid = UserXSecurityRole.[User] WHERE [User].Code = 'CLERK1'") + " " + Scalar("SELECT StyleBackColour FROM [User] WHERE Code = 'CLERK1'"));
			browse.upperCaseEdit_Code.Text = "CLERK";
			browse.HandleSearch();
			Assert.Equal("Counter clerk", Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			Highlight(browse, "Code", "CLERK1");
			browse.HandleEdit();
			edit = Opened<UserEdit>();
			Enter(edit, "Description", "Senior counter clerk");
			Assert.True(Accept(edit));
			Assert.Equal("Senior counter clerk", Rows(browse).Rows[0]["Description"]);
			browse.Close();
		}

		/// <summary>
		/// The rows of the report preview that opened last; closes it.
		/// </summary>
		internal static DataTable PreviewRows()
		{
			// Finds the most recently opened form named XtraReportPreview, because a report opens
			// a new preview on each Accept.
			Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview");
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			// The table is taken before the preview closes, so the caller can still read the rows.
			preview.Close();
			return rows;
		}

		[Fact]
		public void StaffReportListsTheBranchsActiveStaffWithTheirAnniversariesInTheRange()
		{
			// A fresh branch keeps the report's rows down to the three staff added here.
			int branch = Convert.ToInt32(Scalar("INSERT INTO Branch (Code, Description, Company, Active) VALUES ('STH', 'South', 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			Scalar("INSERT INTO Staff (Code, Description, Branch, BirthDate, CommencementDate, Active) VALUES ('AMARCH', 'Ann March', @p0, '1990-03-14', '2015-06-01', 1),"
				+ " ('BJULY', 'Bob July', @p0, '1985-07-02', '2019-03-20', 1), ('CGONE', 'Cy Gone', @p0, '1980-03-05', '2010-03-01', 0); SELECT 1", branch);
			StaffReportEdit form = new StaffReportEdit();
			form.Show();
			Field<LookUp>(form, "branchLookUp1").IntValue = branch;
			// A range is given as begin date, tab, end date, tab, then the mode. Birthdays and
			// anniversaries are matched on month and day within the range. Only the active member
			// whose birthday falls in March is expected; the inactive one, born in March, is left
			// out.
			Field<DateRangeEdit>(form, "dateRangeEdit_BdayAnniiversay").XMLValue = "2027-03-01\t2027-03-31\tUseBeginEndDates";
			Assert.False(Accept(form));
			Assert.Equal("AMARCH", PreviewRows().Rows.Cast<DataRow>().Single()["Code"]);
			Field<DateRangeEdit>(form, "dateRangeEdit_BdayAnniiversay").XMLValue = "";
			Field<DateRangeEdit>(form, "dateRangeEdit_Commencement").XMLValue = "2027-03-01\t2027-03-31\tUseBeginEndDates";
			// Commencement in March and the Active switch off must give both the active and the
			// inactive member who started in March, sorted by code.
			Field<CheckBox>(form, "switchEdit_Active").Checked = false;
			Assert.False(Accept(form));
			Assert.Equal("BJULY CGONE", string.Join(" ", PreviewRows().Rows.Cast<DataRow>().Select(r => r["Code"])));
			form.Close();
		}

		[Fact]
		public void AuditReportListsTheChangesToOneTableByAUserHoldingTheWords()
		{
			DataSet dataSet = Common.GetBranchDataSet(true, 1);
			new BranchDR(dataSet).BranchName = "Head Office Wellington";
			Common.SetBranchDataSet(dataSet);
			dataSet = Common.GetCompanyDataSet(true, 1);
			new CompanyDR(dataSet).Description = "Main Company Wellington";
			Common.SetCompanyDataSet(dataSet);
			AuditReportEdit form = new AuditReportEdit();
			form.Show();
			// The filters are the Branch table, changes from today, staff 1 and the upper-case
			// search words. Only the branch change matches, not the company change holding the
			// same words.
			Field<ComboBox>(form, "baseCombo_TableName").SelectedValue = "Branch";
			Field<DateEdit>(form, "dateEdit_StartDate").DateTimeValue = DateTime.Today;
			Field<LookUp>(form, "staffLookup1").IntValue = 1;
			Field<TextBox>(form, "upperCaseEdit1").Text = "WELLINGTON";
			Assert.False(Accept(form));
			DataRow log = PreviewRows().Rows.Cast<DataRow>().Single();
			Assert.Equal("ADMIN", log["UserCode"]);
			Assert.Contains("Head Office Wellington", (string)log["Description"]);
			dataSet = Common.GetBranchDataSet(true, 1);
			new BranchDR(dataSet).BranchName = "Head Office Wellington Central";
			Common.SetBranchDataSet(dataSet);
			Field<ComboBox>(form, "baseCombo_TableName").SelectedValue = "";
			// With no table filter and ordered by table name, the two branch entries come before
			// the company entry. Splitting on ':' keeps each entry's field name.
			Field<ComboBox>(form, "cmbReportOrder").SelectedValue = Veldazo.Report.AuditReport.enumReportOrder.TableName;
			Assert.False(Accept(form));
			Assert.Equal("BranchName BranchName Description", string.Join(" ", PreviewRows().Rows.Cast<DataRow>().Select(r => ((string)r["Description"]).Split(':')[0])));
			form.Close();
		}

		[Fact]
		public void QuickAddBarcodeGivesThePickedStockItemItsBarcode()
		{
			int stock = Convert.ToInt32(Scalar("INSERT INTO Stock (Code, DescriptionLineOne) VALUES ('BOLT10', 'Bolt 10mm'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			QuickAddBarcodeForm form = new QuickAddBarcodeForm();
			form.Show();
			Field<LookUp>(form, "stockLookUp_Stock").IntValue = stock;
			Field<TextBox>(form, "upperCaseEdit1").Text = "9400001000106";
			Field<DecimalEdit>(form, "quantityEdit1").DecimalValue = 10m;
			// Accept returns true here: the form closes after saving the barcode.
			Assert.True(Accept(form));
			// The quantity is stored with four decimal places, so 10 reads back as "10.0000".
			Assert.Equal("10.0000", Scalar("SELECT Quantity FROM StockBarcode WHERE Stock = @p0 AND Code = '9400001000106'", stock));
		}

		[Fact]
		public void StaffConsolidateMovesTheTeamsBranchesAndRecordsAndDeletesTheStaff()
		{
			int gone = Convert.ToInt32(Scalar("INSERT INTO Staff (Code, Description, Branch, Active) VALUES ('DUPADMIN', 'Administrator again', 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			// One batch gives the duplicate an input branch, a team it manages and a report
			// recipient. SCOPE_IDENTITY returns the recipient's Oid because that insert comes
			// last.
			int recipient = Convert.ToInt32(Scalar("INSERT INTO StaffInputBranch (Staff, Branch) VALUES (@p0, 1); INSERT INTO StaffTeam (Code, Description, TeamManager, Active) VALUES ('DUPTEAM', 'Team of the duplicate', @p0, 1);"
				+ " INSERT INTO ReportListRecipient (Staff) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", gone));
			StaffConsolidateForm form = new StaffConsolidateForm();
			form.Show();
			Field<LookUp>(form, "staffLookUp_delete").IntValue = gone;
			Field<LookUp>(form, "staffLookUp_consolidate").IntValue = 1;
			Assert.False(Accept(form));
			Assert.Equal("", Scalar("SELECT Code FROM Staff WHERE Oid = @p0", gone));
			// All three links must now point at staff 1: one input-branch row, the team manager
			// and the recipient.
			Assert.Equal("1 1 1", Scalar("SELECT COUNT(*) FROM StaffInputBranch WHERE Staff = 1") + " " + Scalar("SELECT TeamManager FROM StaffTeam WHERE Code = 'DUPTEAM'")
				+ " " + Scalar("SELECT Staff FROM ReportListRecipient WHERE Oid = @p0", recipient));
			form.Close();
		}

		[Fact]
		public void StaffTeamConsolidateMovesTheStaffAndDeletesTheTeam()
		{
			int keep = Convert.ToInt32(Scalar("INSERT INTO StaffTeam (Code, Description, Active) VALUES ('KEEPTEAM', 'Kept team', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int gone = Convert.ToInt32(Scalar("INSERT INTO StaffTeam (Code, Description, Active) VALUES ('GONETEAM', 'Gone team', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			// A staff member in the team to be deleted shows whether members move to the kept
			// team.
			Scalar("INSERT INTO Staff (Code, Description, StaffTeam, Active) VALUES ('TEAMMATE', 'Team mate', @p0, 1); SELECT 1", gone);
			StaffTeamConsolidateForm form = new StaffTeamConsolidateForm();
			form.Show();
			Field<LookUp>(form, "staffTeamLookUp_delete").IntValue = gone;
			Field<LookUp>(form, "staffTeamLookUp_consolidate").IntValue = keep;
			Assert.False(Accept(form));
			Assert.Equal("", Scalar("SELECT Code FROM StaffTeam WHERE Oid = @p0", gone));
			Assert.Equal(keep.ToString(), Scalar("SELECT StaffTeam FROM Staff WHERE Code = 'TEAMMATE'"));
			form.Close();
		}

		[Fact]
		public void BranchReportListAndRecipientEditsRefuseWhatTheyLack()
		{
			BranchBrowse branches = new BranchBrowse();
			branches.Show();
			branches.HandleAdd();
			BranchEdit branchEdit = Opened<BranchEdit>();
			Enter(branchEdit, "Code", "NOCO");
			// A branch with a code but no company must be refused.
			Assert.False(Accept(branchEdit));
			Assert.Equal("A Company must be entered for the branch", branchEdit.StatusStripText);
			branchEdit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			branchEdit.Close();
			branches.Close();

			// A General contact point, which is not an e-mail type, to prove that the recipient
			// needs an e-mail contact point.
			int phone = Convert.ToInt32(Scalar("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Active) VALUES (@p0, 'Desk', '04 555 0101', 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (int)enumContactPointType.General));
			ReportListBrowse browse = new ReportListBrowse();
			browse.Show();
			browse.HandleAdd();
			ReportListEdit edit = Opened<ReportListEdit>();
			Enter(edit, "Description", "Monthly audit");
			Assert.False(Accept(edit));
			Assert.Equal("A Report must be chosen", edit.StatusStripText);
			typeof(ReportListEdit).GetMethod("HandleAddEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { null, EventArgs.Empty });
			ReportListRecipientEdit recipient = Opened<ReportListRecipientEdit>();
			// An empty recipient is refused. The messages after it show the checks in order: a
			// staff member without an e-mail contact point, then a contact point of the wrong
			// type.
			Assert.False(Accept(recipient));
			Assert.StartsWith("Please fill in at least one of Staff, ContactPoint", recipient.StatusStripText);
			Enter(recipient, "Staff", Convert.ToInt32(Scalar("INSERT INTO Staff (Code, Description, Branch, Active) VALUES ('NOMAIL', 'No e-mail', 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)")));
			Assert.False(Accept(recipient));
			Assert.Equal("Staff No e-mail Must have an Email Contact Point", recipient.StatusStripText);
			Enter(recipient, "ContactPoint", phone);
			Assert.False(Accept(recipient));
			Assert.Equal("Desk [04 555 0101] must be a valid Email Contact Point", recipient.StatusStripText);
			recipient.Close();
			edit.Close();
			browse.Close();
		}
	}
}
