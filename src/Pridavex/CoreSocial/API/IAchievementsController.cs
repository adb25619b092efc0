/*
 * Declares the achievement-list controller: local and remote loading, optionally for a given user,
 * the loaded achievements, awards and achieved count, and Synchronize with a ShouldSynchronize
 * flag.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IAchievementsController : IRequestController, IRequestListController
	{
		event EventHandler<RequestControllerEventArgs<IAchievementsController>> AchievementsLoaded;

        /// <summary>
        /// Fired if LoadAchievements() is called and unsynchronized achievements exist locally
        /// </summary>
		event EventHandler<RequestControllerEventArgs<IAchievementsController>> AchievementsSynchronized;

		Achievement[] Achievements { get; }

		Award[] Awards { get; }

		int AchievedCount { get; }

		AwardList AwardList { get; }

		bool ShouldSynchronize { get; }

		Achievement GetAchievement(string awardID);

		/// <summary>
		/// The local load takes no user, unlike the second remote LoadAchievements overload.
		/// </summary>
		void LoadLocalAchievements();
		void LoadAchievements();
		void LoadAchievements(User user);

		void Synchronize();
	}
}
