using Pridavex.CoreSocial.API;
using Pridavex.CoreSocial.API.Model;

/// <summary>
/// This class is used to create instances of the payment provider controller.
/// </summary>
internal sealed class ControllerPaymentProvider : PaymentProvider
{
	public ControllerPaymentProvider(EntityReference type, PaymentProviderParameters parameters) :
			base(type, parameters)
	{
	}

	// This method creates the corresponding payment provider controller.
	internal override IPaymentProviderController CreateController(PridavexClient client, PaymentMethod paymentMethod)
	{
		// Each call builds a new controller, with nothing cached, so every client and payment
		// method gets its own instance.
		return new GooglePaymentProviderController(client, paymentMethod);
	}
}
