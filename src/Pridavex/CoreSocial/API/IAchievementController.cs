/*
 * Declares work on one achievement, found by award ID or passed in: value changes that each return
 * an Achievement, then Submit, alongside the AchievementSubmitted event.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IAchievementController : IRequestController
	{
		event EventHandler<RequestControllerEventArgs<IAchievementController>> AchievementSubmitted;

        Achievement Achievement { get; }

		Achievement GetAchievement(string awardID);

        /// <summary>
        /// Each change has two overloads, by Achievement or by award ID; SetValue takes a uint, so
        /// negative values can't be passed.
        /// </summary>
        Achievement IncrementValue(Achievement achievement);
        Achievement IncrementValue(string awardID);
        Achievement SetValue(Achievement achievement, uint value);
        Achievement SetValue(string awardID, uint value);
        Achievement ResetValue(Achievement achievement);
        Achievement ResetValue(string awardID);
        Achievement SetAchieved(Achievement achievement);
        Achievement SetAchieved(string awardID);

		void Submit(Achievement achievement);
		void Submit(string awardID);
	}
}
