/*
 * Selects which game item list to load, from local to downloadable content.
 */
namespace Pridavex.CoreSocial.API.Model
{
	public enum GameItemsList
	{
		Local,

		CoinPacks,

		DownloadableContent,

		DownloadableContentForAllGameVersions,
	}
}
