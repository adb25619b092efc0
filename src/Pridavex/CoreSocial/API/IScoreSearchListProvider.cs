/*
 * Offers four preset score search lists (global, last 24 hours, friends, nationality), all lists
 * as an array, and builders from a time scope alone or with country and social scopes.
 */
namespace Pridavex.CoreSocial.API
{
	using Pridavex.CoreSocial.API.Model;

	public interface IScoreSearchListProvider
	{
		ScoreSearchList[] ScoreSearchLists { get; }

		ScoreSearchList GlobalSearchList { get; }

		ScoreSearchList Last24hTimeSearchList { get; }

		ScoreSearchList FriendsSearchList { get; }

		ScoreSearchList NationalitySearchList { get; }

		ScoreSearchList CreateScoreSearchList(ScoreSearchListTimeScope timeScope);

		ScoreSearchList CreateScoreSearchList(ScoreSearchListTimeScope timeScope, ScoreSearchListCountryScope countryScope, ScoreSearchListSocialScope socialScope);
	}
}
