/*
 * Wraps one User data row: the staff member the user acts as, a password string, an admin flag,
 * four colours and an active flag, all read and written by column name. The column list is written
 * out by hand here rather than derived from the type. SetDefaultFieldsForNewUser fills only the
 * colour columns of a new row and leaves every other value as it was.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A user who signs in: the staff member it acts as, its colours, and whether it administers the program.
	/// </summary>
	public class UserDR : VeldazoDR
	{
		/// <summary>
		/// Listed by hand, so a column added to the properties must also be added here;
		/// StaffDescription has no entry and is read and set by name on the row only.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("Staff", typeof(int)),
			new DBColumnDefinition("Password", typeof(string)),
			new DBColumnDefinition("IsAdmin", typeof(bool)),
			new DBColumnDefinition("StyleBackColour", typeof(int)),
			new DBColumnDefinition("StyleForeColour", typeof(int)),
			new DBColumnDefinition("BorderBackColour", typeof(int)),
			new DBColumnDefinition("BorderForeColour", typeof(int)),
			new DBColumnDefinition("Audit", typeof(int)),
			new DBColumnDefinition("Active", typeof(bool))
		};

		public UserDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Wraps the "User" table of the given set.
		/// </summary>
		public UserDR(DataSet dataSet) : base(dataSet, "User")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public string Password { get { return this.GetString("Password"); } set { this.SetValue("Password", value); } }
		public bool IsAdmin { get { return this.GetBool("IsAdmin"); } set { this.SetValue("IsAdmin", value); } }
		/// <summary>
		/// Colours are stored as 32-bit ARGB integers from Color.ToArgb; for example, White is
		/// 0xFFFFFFFF, which is -1 as a signed int, and Black is -16777216.
		/// </summary>
		public int StyleBackColour { get { return this.GetInt("StyleBackColour"); } set { this.SetValue("StyleBackColour", value); } }
		public int StyleForeColour { get { return this.GetInt("StyleForeColour"); } set { this.SetValue("StyleForeColour", value); } }
		public int BorderBackColour { get { return this.GetInt("BorderBackColour"); } set { this.SetValue("BorderBackColour", value); } }
		public int BorderForeColour { get { return this.GetInt("BorderForeColour"); } set { this.SetValue("BorderForeColour", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// Has no entry in DBColumnDefinitions.
		/// </summary>
		public string StaffDescription { get { return this.GetString("StaffDescription"); } set { this.SetValue("StaffDescription", value); } }

		/// <summary>
		/// A new user's colours: black on white with a grey border.
		/// </summary>
		public static void SetDefaultFieldsForNewUser(UserDR dr)
		{
			// Only these four colour fields are set; IsAdmin, Active, Staff and the other fields
			// keep whatever the row already holds.
			dr.StyleBackColour = System.Drawing.Color.White.ToArgb();
			dr.StyleForeColour = System.Drawing.Color.Black.ToArgb();
			dr.BorderBackColour = System.Drawing.Color.LightGray.ToArgb();
			dr.BorderForeColour = System.Drawing.Color.Black.ToArgb();
		}
	}
}
