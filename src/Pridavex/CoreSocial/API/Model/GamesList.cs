/*
 * Selects a games list, from all games to device-specific ones.
 */
namespace Pridavex.CoreSocial.API.Model
{
	public enum GamesList
	{
		All,

		UserGames,

		FriendsWithTheSameDevice,

		FeaturedForMyDevice,

		PopularForMyDevice,

		NewForMyDevice
	}
}
