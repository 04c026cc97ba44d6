using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class EntityTests : IDisposable
	{
		/// <summary>
		/// Closes the windows a test left open without their unsaved-changes questions.
		/// </summary>
		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (form is BaseForm)
				{
					((BaseForm)form).FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
				}
				form.Close();
			}
		}

		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static object Field(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
				{
					return field.GetValue(owner);
				}
			}
			throw new Exception(owner.GetType().Name + " has no field " + name);
		}

		private static T FirstField<T>(object owner)
		{
			return (T)owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(f => typeof(T).IsAssignableFrom(f.FieldType)).GetValue(owner);
		}

		private static Control[] AllControls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
		}

		/// <summary>
		/// Types the value into the control bound to the column and leaves it, as a user does.
		/// </summary>
		private static void Enter(Control form, string column, object value)
		{
			Binding binding = AllControls(form).SelectMany(c => c.DataBindings.Cast<Binding>()).First(b => b.BindingMemberInfo.BindingField == column);
			binding.Control.GetType().GetProperty(binding.PropertyName).SetValue(binding.Control, value);
			binding.WriteValue();
		}

		/// <summary>
		/// Presses the window's Accept: true when it saved and closed.
		/// </summary>
		private static bool Accept(BaseForm form)
		{
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.Accept;
			form.Close();
			return form.IsDisposed;
		}

		private static BaseForm OpenForm(string typeName)
		{
			return (BaseForm)Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == typeName);
		}

		private static DataTable Rows(Control owner)
		{
			DataGridView grid = FirstField<DataGridView>(owner);
			return grid.DataSource as DataTable ?? (DataTable)((BindingSource)grid.DataSource).DataSource;
		}


		private static object Invoke(object owner, string method, params object[] arguments)
		{
			return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(owner, arguments);
		}

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = string.Join(", ", Enumerable.Range(0, values.Length).Select(i => "@p" + i));
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}

		[Fact]
		public void MatrixEditAddsLinesThatAreSavedWithTheMatrix()
		{
			int matrix = Insert("Matrix", "Code, Description, Active", "MLINES", "Lines", true);
			MatrixEdit edit = new MatrixEdit();
			edit.DataSet = Common.GetMatrixDataSet(true, matrix);
			edit.Show();
			Invoke(edit, "HandleAddMatrixLine");
			BaseForm line = OpenForm("MatrixLineEdit");
			Enter(line, "BandMinimumAmount", 0m);
			Enter(line, "BandMaximumAmount", 1000m);
			Enter(line, "Rate", 2.5m);
			Assert.True(Accept(line));
			Assert.True(Accept(edit));
			DataTable lines = Common.GetMatrixDataSet(false, matrix).Tables["MatrixLine"];
			Assert.Equal(2.5m, new MatrixLineDR(lines.Rows.Cast<DataRow>().Single()).Rate);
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
			DataTable rates = edit.DataSet.Tables["CurrencyExchangeRate"];
			rates.Rows.Add(rates.NewRow());
			new CurrencyExchangeRateDR(rates.Rows[0]) { Date = DateTime.Today.AddDays(-1), Rate = 0.8m };
			Assert.True(Accept(edit));
			Assert.Equal(0.8m, Common.GetCurrencyExchangeRate(currency, DateTime.Today));
			Assert.Equal(125m, Common.GetLocalCurrencyAmount(currency, 100m));
			Assert.Null(Common.GetLocalCurrencyAmount(currency + 1000, 100m));
			Assert.Throws<Exception>(() => Common.GetCurrencyExchangeRate(currency, DateTime.Today.AddDays(-5)));

			Insert("BankAccount", "Currency, AccountName", currency, "Uses AUDX");
			Exception refused = Assert.Throws<Exception>(() => Common.DeleteCurrency(currency));
			Assert.Contains("BankAccount.Currency", refused.Message);
			Assert.Throws<Exception>(() => Common.DeleteCurrency(Common.GetDatabaseManagerDR().DefaultCurrency));
		}

		[Fact]
		public void PersonEditSavesThePersonWithAContactPointEnteredInContactPointEdit()
		{
			DataSet dataSet = Common.GetPersonDataSet(0, true);
			dataSet.Tables["Person"].Rows.Add(dataSet.Tables["Person"].NewRow());
			new PersonDR(dataSet).Active = true;
			PersonEdit edit = new PersonEdit();
			edit.DataSet = dataSet;
			edit.Show();
			Enter(edit, "GivenName", "Ana");
			Enter(edit, "FamilyName", "Kowhai");
			Enter(edit, "Gender", enumGender.Female);
			Invoke(edit, "HandleAddEventContactPoint", null, null);
			BaseForm point = OpenForm("ContactPointEdit");
			Enter(point, "Type", enumContactPointType.Email);
			Enter(point, "Description", "Home email");
			Enter(point, "DeliveryAddress", "ana@kowhai.example");
			Assert.True(Accept(point));
			Assert.True(Accept(edit));

			DataTable person = Common.GetDataTableFromSql("SELECT * FROM Person WHERE FamilyName = 'Kowhai'");
			PersonDR personDR = new PersonDR(person.Rows[0]);
			Assert.Equal(enumGender.Female, personDR.Gender);
			DataSet saved = Common.GetPersonDataSet(personDR.Oid, true);
			Assert.Equal("ana@kowhai.example", new ContactPointDR(saved.Tables["ContactPoint"].Rows[0]).DeliveryAddress);
			Assert.Equal("Email", saved.Tables["ContactPoint"].Rows[0]["TypeDescription"]);

			PersonLookup lookUp = new PersonLookup();
			Form host = new Form();
			host.Controls.Add(lookUp);
			host.Show();
			((TextBox)Field(lookUp, "textEditCode")).Text = "ana kowh";
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(personDR.Oid, lookUp.IntValue);
		}

		[Theory]
		[InlineData("Channel")]
		[InlineData("CommunicationType")]
		[InlineData("Currency")]
		[InlineData("EntityGroup")]
		[InlineData("Industry")]
		[InlineData("Matrix")]
		[InlineData("Occupation")]
		[InlineData("Organisation")]
		[InlineData("RelationType")]
		[InlineData("SourceA")]
		[InlineData("SourceB")]
		[InlineData("TradingChain")]
		public void CodeTableBrowseAddsFindsEditsAndItsLookUpPicks(string table)
		{
			Assembly program = typeof(CommonService).Assembly;
			BaseBrowseForm browse = (BaseBrowseForm)Activator.CreateInstance(program.GetType("Veldazo." + table + "Browse"));
			browse.Show();
			browse.HandleAdd();
			BaseForm edit = OpenForm(table + "Edit");
			string code = ("T" + table).ToUpperInvariant();
			code = code.Substring(0, Math.Min(10, code.Length));
			Enter(edit, "Code", code);
			Enter(edit, "Description", "");
			Assert.False(Accept(edit));
			Assert.Contains("Description must be entered", edit.StatusStripText);
			Enter(edit, "Description", "Test " + table);
			Assert.True(Accept(edit));

			((TextBox)Field(browse, "upperCaseEdit_Code")).Text = code;
			browse.HandleSearch();
			DataRow found = Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal("Test " + table, found["Description"]);

			browse.HandleEdit();
			edit = OpenForm(table + "Edit");
			Enter(edit, "Description", "Changed " + table);
			Assert.True(Accept(edit));
			Assert.Equal("Changed " + table, Rows(browse).Rows[0]["Description"]);
			Assert.Equal("Changed " + table, Common.GetStringFromSql("SELECT Description FROM [" + table + "] WHERE Code = @p0", code));
			browse.Close();

			Type lookUpType = program.GetType("Veldazo." + table + "LookUp") ?? program.GetType("Veldazo." + table + "Lookup");
			if (lookUpType != null)
			{
				Form host = new Form();
				LookUp lookUp = (LookUp)Activator.CreateInstance(lookUpType);
				host.Controls.Add(lookUp);
				host.Show();
				((TextBox)Field(lookUp, "textEditCode")).Text = code;
				lookUp.HandleLeaveWhenTextChanged();
				Assert.Equal(Convert.ToInt32(found["Oid"]), lookUp.IntValue);
				host.Close();
			}
		}
	}
}
