namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A payment provider; each subclass creates the controller that does the checkout of a
	/// payment method.
	/// </summary>
	public abstract class PaymentProvider
	{
		internal PaymentProvider(EntityReference type, PaymentProviderParameters parameters)
		{
		}

		/// <summary>
		/// Creates the payment provider controller for the given client and payment method.
		/// </summary>
		internal abstract IPaymentProviderController CreateController(PridavexClient client, PaymentMethod paymentMethod);
	}
}
