namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An item of the news feed.
	/// </summary>
	public class NewsFeedItem
	{
	}
}
