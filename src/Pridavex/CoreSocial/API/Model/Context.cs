namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// The context of an entity with context; see <see cref="EntityWithContext.Context"/>.
	/// </summary>
	public class Context
	{
		internal Context(int value)
		{
		}
	}
}
