using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A person linked to an entity, as its individual, director, trustee or alias.
	/// </summary>
	public class EntityXPersonDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Entity", typeof(int)),
			new DBColumnDefinition("Person", typeof(int)),
			new DBColumnDefinition("Type", typeof(int)),
		};

		public EntityXPersonDR(DataRow row) : base(row)
		{
		}

		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public int Person { get { return this.GetInt("Person"); } set { this.SetValue("Person", value); } }
		public enumPersonType Type { get { return (enumPersonType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }

		/// <summary>
		/// The person's name, a display column that the entity's set carries beside the stored ones.
		/// </summary>
		public string Name { get { return this.GetString("Name"); } set { this.SetValue("Name", value); } }
	}
}
