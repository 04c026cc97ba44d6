/*
 * Drives the country and region screens the way a user would: each record is added in its edit
 * window, found and changed from its browse, then resolved by code in its look-up. Every step
 * checks the grid's bound table or the look-up's value. The country look-up is hosted on a plain
 * form so its code box can be typed into and left.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class CountryRegionTests
	{
		/// <summary>
		/// Returns the table bound to the browse's grid. Country browses use the default grid name;
		/// the region browse passes "dataGridView1".
		/// </summary>
		private static DataTable Rows(Form browse, string grid = "dataGridViewBase1")
		{
			return (DataTable)Find<DataGridViewBase>(browse, grid).DataSource;
		}

		[Fact]
		public void CountryIsAddedFoundEditedAndPickedInTheLookUp()
		{
			CountryBrowse browse = new CountryBrowse();
			browse.Show();
			browse.HandleAdd();
			CountryEdit add = Opened<CountryEdit>();
			Enter(add, "upperCaseEdit_Code", "NZ");
			Enter(add, "nameEdit_Description", "New Zealand");
			Accept(add);
			// The status strip text is the assertion message, so a refused save reports its
			// reason.
			Assert.True(add.IsDisposed, add.StatusStripText);

			// Lower case "nz" still finds the "NZ" record that was just saved.
			browse.upperCaseEdit_Code.Text = "nz";
			browse.HandleSearch();
			// The saved row is expected to come first in the search result. Its Oid is kept to
			// compare with what the look-up returns.
			Assert.Equal("New Zealand", new CountryDR(Rows(browse).Rows[0]).Description);
			int oid = new CountryDR(Rows(browse).Rows[0]).Oid;

			// Edits the row the search left current. Accepting the edit refreshes the browse row
			// in place.
			browse.HandleEdit();
			CountryEdit edit = Opened<CountryEdit>();
			Enter(edit, "nameEdit_Description", "Aotearoa");
			Accept(edit);
			Assert.Equal("Aotearoa", new CountryDR(Rows(browse).Rows[0]).Description);
			browse.Close();

			Form host = new Form();
			CountryLookup lookup = new CountryLookup();
			host.Controls.Add(lookup);
			host.Show();
			Enter(lookup, "textEditCode", "NZ");
			// Resolves the typed code as if focus had left the box after the text changed.
			lookup.HandleLeaveWhenTextChanged();
			Assert.Equal(oid, lookup.IntValue);

			// A code no country holds is not taken: the browse opens, filtered by it, to choose from.
			lookup.HandleClear();
			Enter(lookup, "textEditCode", "XX");
			lookup.HandleLeaveWhenTextChanged();
			Assert.Equal(0, lookup.IntValue);
			CountryBrowse chooser = Opened<CountryBrowse>();
			Assert.True(chooser.InLookup);
			Assert.Equal("XX", chooser.upperCaseEdit_Code.Text);
			Assert.Empty(Rows(chooser).Rows);
			chooser.Close();
			host.Close();
		}

		[Fact]
		public void RegionIsAddedFoundEditedAndPickedInTheLookUp()
		{
			RegionBrowse browse = new RegionBrowse();
			browse.Show();
			browse.HandleAdd();
			RegionEdit add = Opened<RegionEdit>();
			Enter(add, "upperCaseEdit_Code", "NORTH");
			Enter(add, "nameEdit_Description", "North Island");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			// "NOR" is a prefix search that finds the "NORTH" region.
			browse.upperCaseEdit_Code.Text = "NOR";
			browse.HandleSearch();
			Assert.Equal("North Island", new RegionDR(Rows(browse, "dataGridView1").Rows[0]).Description);
			int oid = new RegionDR(Rows(browse, "dataGridView1").Rows[0]).Oid;

			browse.HandleEdit();
			RegionEdit edit = Opened<RegionEdit>();
			Enter(edit, "nameEdit_Description", "Te Ika-a-Maui");
			Accept(edit);
			Assert.Equal("Te Ika-a-Maui", new RegionDR(Rows(browse, "dataGridView1").Rows[0]).Description);
			browse.Close();

			// The look-up takes a code that starts only one region's code.
			Assert.Equal(oid, AdminTests.Pick(new RegionLookup(), "NO"));
		}
	}
}
