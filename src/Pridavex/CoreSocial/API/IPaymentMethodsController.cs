namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Loads the payment methods offered for one game item.
	/// </summary>
	public interface IPaymentMethodsController : IRequestController, IRequestListController
	{
		event EventHandler<RequestControllerEventArgs<IPaymentMethodsController>> PaymentMethodsLoaded;

		PaymentMethod[] PaymentMethods { get; }

		GameItem GameItem { get; }
		
		/// <summary>
		/// Returns the currentcy description for this item, in case its discounted; this will e.g.
		/// return "EUR" while GameItem.Currency returns "CNT" after a discounted item has
		/// been loaded
		/// </summary>
		string Currency { get; }
		
		void LoadMethods(GameItem item);

		/// <summary>
		/// Passing a currency loads the item at a discounted price in that currency.
		/// </summary>
		void LoadMethods(GameItem item, string currency);
	}
}
