using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class EntityTests
	{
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

		private static T OpenForm<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		private static DataTable Rows(Control owner)
		{
			DataGridView grid = FirstField<DataGridView>(owner);
			return grid.DataSource as DataTable ?? (DataTable)((BindingSource)grid.DataSource).DataSource;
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
			BaseEditForm edit = (BaseEditForm)Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == table + "Edit");
			string code = ("T" + table).ToUpperInvariant().Substring(0, 10);
			Enter(edit, "Code", code);
			Enter(edit, "Description", "");
			Assert.False(edit.HandleAccept());
			Assert.Contains("Description must be entered", edit.StatusStripText);
			Enter(edit, "Description", "Test " + table);
			Assert.True(edit.HandleAccept());
			edit.Close();

			((TextBox)Field(browse, "upperCaseEdit_Code")).Text = code;
			browse.HandleSearch();
			DataRow found = Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal("Test " + table, found["Description"]);

			browse.HandleEdit();
			edit = (BaseEditForm)Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == table + "Edit");
			Enter(edit, "Description", "Changed " + table);
			Assert.True(edit.HandleAccept());
			edit.Close();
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
