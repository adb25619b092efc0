/*
 * Declares loading activities for a chosen ActivitiesList with a limit, exposing the results and
 * the list used.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IActivitiesController : IRequestController, IRequestListController
	{
		event EventHandler<RequestControllerEventArgs<IActivitiesController>> ActivitiesLoaded;

		Activity[] Activities { get; }

		ActivitiesList List { get; }

		void LoadActivities(ActivitiesList list, int limit);
	}
}
