namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Base class of the model entities, created from an identifier, a reference or both.
	/// </summary>
	public abstract class Entity
	{
		internal Entity(string identifier)
		{
		}

		internal Entity(EntityReference reference)
		{
		}

		internal Entity(string identifier, EntityReference reference)
		{
		}
	}
}
