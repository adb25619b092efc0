namespace Pridavex.CoreSocial.API
{
	using System;
	using System.Collections.Generic;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// A controller responsible for loading and refreshing the list of purchasable
	/// game items.
	/// </summary>
	public interface IGameItemsController : IRequestController, IRequestListController
	{
		/// <summary>
		/// Raised when the game items have been loaded.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IGameItemsController>> GameItemsLoaded;

		GameItem[] GameItems { get; }

		GameItemsList List { get; }

		/// <summary>
		/// Returns the tags that has been specified on loading.
		/// </summary>
		string[] Tags { get; }

		/// <summary>
		/// Returns the search operator that has been specified on loading.
		/// </summary>
		TagSearchOperator SearchOperator { get; }

		/// <summary>
		/// Returns the currentcy description for this item list, in case its discounted; this will e.g.
		/// return "EUR" while GameItem.Currency returns "CNT" after a discounted item list has
		/// been loaded
		/// </summary>
		string Currency { get; }

		/// <summary>
		/// Looks up an item by product ID.
		/// </summary>
		GameItem this[string productID] { get; }

		/// <summary>
		/// Looks up an item by name, optionally ignoring case, unlike the product ID indexer above.
		/// </summary>
		GameItem this[string name, bool ignoreCase] { get; }

		/// <summary>
		/// Reads the items kept locally, unlike LoadItems which requests them from the server.
		/// </summary>
		void LoadLocalItems();

		/// <summary>
		/// Loads the list for this controller instance.
		/// </summary>
		/// <param name="list">The list.</param>
		void LoadItems(GameItemsList list);

		/// <summary>
		/// Loads the list for this controller instance.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="currency">A currency identifier in ISO 4217 style</param>
		void LoadItems(GameItemsList list, string currency);

		/// <summary>
		/// Loads the list for this controller instance.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="currency">A currency identifier in ISO 4217 style</param>
		/// <param name="tags">The tags to filter the items with.</param>
		/// <param name="searchOperator">The search operator to use when filtering with tags.</param>
		void LoadItems(GameItemsList list, string currency, IEnumerable<string> tags, TagSearchOperator searchOperator);
	}
}
