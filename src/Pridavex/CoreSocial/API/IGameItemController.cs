namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Controller responsible for the actions that can be done with a single
	/// game item.
	/// </summary>
	public interface IGameItemController : IRequestController
	{
		/// <summary>
		/// Triggered when the item object is refreshed due to a LoadItem request.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IGameItemController>> ItemLoaded;

		/// <summary>
		/// Triggered when the purchase status of the item is submitted for a single
		/// item.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IGameItemController>> ItemOwnershipSubmitted;

		/// <summary>
		/// Triggered when the encrypted item download URL has been resolved.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IGameItemController>> ItemDownloadUrlLoaded;

		/// <summary>
		/// Triggered when the item download was finished successfully and the download was 
		/// MD5 verified..
		/// </summary>
		event EventHandler<GameItemDownloadedEventArgs> ItemDownloaded;

		/// <summary>
		/// Triggered when the item download was canceled by the user.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IGameItemController>> ItemDownloadCancelled;

		/// <summary>
		/// Returns the item managed by this controller instance
		/// </summary>
		GameItem GameItem { get; }

		/// <summary>
		/// Returns the currentcy description for this item, in case its discounted; this will e.g.
		/// return "EUR" while GameItem.Currency returns "CNT" after a discounted item has
		/// been loaded
		/// </summary>
		string Currency { get; }

        /// <summary>
        /// Returns the temporarily encrypted download URL to the item file; null until it has been loaded
        /// using RequestItemDownloadURL.
        /// </summary>
        string DownloadURL { get; }

		/// <summary>
		/// Returns whether an item download is currently running.
		/// </summary>
		bool IsDownloading { get; }

		/// <summary>
		/// Loads the item for this controller instance.
		/// </summary>
		/// <param name="item">The item.</param>
		void LoadItem(GameItem item);

		/// <summary>
		/// Loads the item for this controller instance and locally discounts it
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="currency">A 3-char currency identifier in ISO 4217 style</param>
		void LoadItem(GameItem item, string currency);

		/// <summary>
		/// Notifies the system that the user purchased an in-app purchased item.
		/// On success, the item download URL is automatically queried.
		/// </summary>
		/// <param name="item">The item.</param>
		void SubmitOwnership(GameItem item);

        /// <summary>
        /// First step in a two-step process to download an item.
        /// Retrieves the encrypted item download url that can be used to actually download the item
        /// after a certain period of time.
        /// </summary>
        /// <param name="item">The item.</param>
        void RequestItemDownloadURL(GameItem item);

		/// <summary>
		/// Second step in a two-step process to download an item. (Triggers RequestItemDownloadURL call if necessary)
		/// Actually initiates the file download of the item. 
		/// </summary>
		/// <param name="item">The item to download.</param>
		void DownloadItem(GameItem item);

		/// <summary>
		/// Cancels the item download.
		/// </summary>
		void CancelItemDownload();
	}
}
