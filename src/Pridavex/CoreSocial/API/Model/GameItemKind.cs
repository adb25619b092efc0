/*
 * Distinguishes nonconsumable items (0) from consumable coin packs (1).
 */
namespace Pridavex.CoreSocial.API.Model
{
	public enum GameItemKind
	{
		Nonconsumable = 0,

		ConsumableCoinPack = 1
	}
}
