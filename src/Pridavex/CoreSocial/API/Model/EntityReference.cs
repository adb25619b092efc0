namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A reference to an entity.
	/// </summary>
	internal class EntityReference
	{
	}
}
