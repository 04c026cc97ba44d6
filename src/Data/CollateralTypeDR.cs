/*
 * Wraps one CollateralType row with a code, description, active flag and two ints exposed as
 * enumCollateralRegister and enumCollateralType by casting the stored number each way; it is built
 * only from a DataRow.
 */
using System.Data;

namespace Veldazo
{
	public class CollateralTypeDR : VeldazoDR
	{
		/// <summary>
		/// Written out by hand; Register and Type are stored as int to match the enum casts in
		/// their properties.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("Active", typeof(bool)),
			new DBColumnDefinition("Register", typeof(int)),
			new DBColumnDefinition("Type", typeof(int)),
		};

		public CollateralTypeDR(DataRow row) : base(row)
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public enumCollateralRegister Register { get { return (enumCollateralRegister)this.GetInt("Register"); } set { this.SetValue("Register", (int)value); } }
		public enumCollateralType Type { get { return (enumCollateralType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }
	}
}
