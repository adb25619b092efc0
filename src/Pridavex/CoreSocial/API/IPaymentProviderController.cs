namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Controller responsible to find out available payment methods, the displayed price,
	/// and for the actual checkout process of a game item.
	/// </summary>
	public interface IPaymentProviderController : IRequestController
	{
		/// <summary>
		/// Triggered when a payment checkout has been successfully finished. The 
		/// user now owns the purchased game item and it was already downloaded.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutSucceeded;

		/// <summary>
		/// Some payment methods require a remote confirmation (ie. external transaction
		/// on seller's server). This event is triggered when the remote
		/// payment confirmation is still pending. The payment is neither confirmed nor denied.
		/// The external check needs to be triggered again (e.g. via retry button).
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutFinishedWithPendingPayment;

		/// <summary>
		/// Some payment methods feature post-purchase verification, which will ultimately verify
		/// the purchase using server-to-server communication between app receipt data provider and app.
		/// This event is triggered when this process has failed (e.g. due to invalid game receipt), and manual
		/// interaction is required. Note that this event implies that the purchase has proceeded succesfully
		/// otherwise; this event is about recovering from a current error state.
		/// </summary>
		event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutVerificationFailed;
		
		/// <summary>
		/// Informs about changes to shown browser state.
		/// </summary>
		event EventHandler<PaymentBrowserEventArgs> BrowserStatusChanged;
		
		/// <summary>
		/// The payment method instance that is managed by this controller.
		/// </summary>
		PaymentMethod PaymentMethod { get; }

		/// <summary>
		/// Returns the payment provider which is responsible for the checkout and the
		/// currency of the price.
		/// </summary>
		PaymentProvider PaymentProvider { get; }

		/// <summary>
		/// Returns the localized price of the command item from the payment provider.
		/// </summary>
		Money Price { get; }
		
		/// <summary>
		/// Sometimes some payment providers provide more than one choice for a game item.
		/// Therefore available prices can be fetched from this property.
		/// </summary>
		Money[] AvailablePrices { get; }
		
		/// <summary>
		/// Returns the game item managed by this controller instance.
		/// </summary>
		GameItem GameItem { get; }

		/// <summary>
		/// Returns whether a browser for payment is supposed to be displayed.
		/// </summary>
		bool IsBrowserRequired { get; }
		
		/// <summary>
		/// Does checkout of given game item in the user's currency.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="priceIndex">The index of the price to purchase. See also <see cref="AvailablePrices"/>.</param>
		/// <param name="webBrowser">The browser.</param>
		void DoCheckout(GameItem item, int priceIndex, IWebBrowser webBrowser);

		/// <summary>
		/// Triggers a new check of a pending payment transaction. Call if the CheckoutFinishedWithPendingPayment
		/// event has been raised before.
		/// </summary>
		void RetryPendingPayment();
	}
}
