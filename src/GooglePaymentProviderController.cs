// Stands in for the Google billing service, an outside service that is not rebuilt here; it
// answers every checkout unpaid.

using System;
using System.Collections;

using Pridavex.CoreSocial.API;
using Pridavex.CoreSocial.API.Model;

/// <summary>
/// The Google billing payment provider controller; every checkout fails through RequestFailed
/// and CheckoutSucceeded is never raised.
/// </summary>
internal sealed class GooglePaymentProviderController : IPaymentProviderController
{
	private readonly PridavexClient client;

	private readonly PaymentMethod paymentMethod;

	public GooglePaymentProviderController(PridavexClient client, PaymentMethod paymentMethod)
	{
		this.client = client;
		this.paymentMethod = paymentMethod;
	}

	// Only RequestFailed is ever raised; the other events are kept for subscribers.
#pragma warning disable 67
	public event EventHandler<RequestControllerEventArgs<IRequestController>> RequestCancelled;

	public event EventHandler<RequestControllerEventArgs<IRequestController>> RequestFailed;

	public event EventHandler<RequestControllerEventArgs<IRequestController>> RequestEnqueued;

	public event EventHandler<RequestControllerEventArgs<IRequestController>> ResponseReceived;

	public event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutSucceeded;

	public event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutFinishedWithPendingPayment;

	public event EventHandler<RequestControllerEventArgs<IPaymentProviderController>> CheckoutVerificationFailed;

	public event EventHandler<PaymentBrowserEventArgs> BrowserStatusChanged;
#pragma warning restore 67

	public Session Session
	{
		get { return null; }
	}

	public PridavexClient Client
	{
		get { return this.client; }
	}

	public object Tag { get; set; }

	public bool IsProcessing
	{
		get { return false; }
	}

	public PridavexError Error
	{
		get { return null; }
	}

	public PaymentMethod PaymentMethod
	{
		get { return this.paymentMethod; }
	}

	public PaymentProvider PaymentProvider
	{
		get { return null; }
	}

	public Money Price
	{
		get { return null; }
	}

	public Money[] AvailablePrices
	{
		get { return new Money[0]; }
	}

	public GameItem GameItem
	{
		get { return null; }
	}

	public bool IsBrowserRequired
	{
		get { return false; }
	}

	// The checkout is never paid: it fails through RequestFailed and CheckoutSucceeded is not raised.
	public void DoCheckout(GameItem item, int priceIndex, IWebBrowser webBrowser)
	{
		EventHandler<RequestControllerEventArgs<IRequestController>> handler = this.RequestFailed;
		if (handler != null)
		{
			handler(this, new RequestControllerEventArgs<IRequestController>());
		}
	}

	public void RetryPendingPayment()
	{
	}

	public void Cancel()
	{
	}

	public IEnumerator CompleteProcessing()
	{
		return new object[0].GetEnumerator();
	}
}
