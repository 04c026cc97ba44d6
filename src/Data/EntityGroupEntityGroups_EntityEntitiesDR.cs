/*
 * Gives a row linking an entity group to an entity typed access to its two integer columns; with
 * only a row constructor, it wraps rows already loaded.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A membership of an entity in an entity group.
	/// </summary>
	public class EntityGroupEntityGroups_EntityEntitiesDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(EntityGroupEntityGroups_EntityEntitiesDR));

		public EntityGroupEntityGroups_EntityEntitiesDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Both are plain integers; nothing here checks that they refer to an existing group or
		/// entity.
		/// </summary>
		public int EntityGroups { get { return this.GetInt("EntityGroups"); } set { this.SetValue("EntityGroups", value); } }
		public int Entities { get { return this.GetInt("Entities"); } set { this.SetValue("Entities", value); } }
	}
}
