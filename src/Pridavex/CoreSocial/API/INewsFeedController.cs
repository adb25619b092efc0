/*
 * Declares loading news items and marking one as read or unread; the marking calls return a bool
 * instead of raising an event.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface INewsFeedController : IRequestController, IRequestListController
	{
		event EventHandler<RequestControllerEventArgs<INewsFeedController>> NewsLoaded;

		NewsFeedItem[] NewsItems { get; }

		void LoadNews();

		bool MarkAsRead(NewsFeedItem item);
		bool MarkAsUnread(NewsFeedItem item);
	}
}
