using Pridavex.CoreSocial.API;
using Pridavex.CoreSocial.API.Model;

/// <summary>
/// This class is used to create stub instances that provide no payment provider
/// controller.
/// </summary>
internal sealed class NullControllerPaymentProvider : PaymentProvider
{
    public NullControllerPaymentProvider(EntityReference type, PaymentProviderParameters parameters) :
            base(type, parameters)
    {
    }

    // This method creates no payment provider controller.
    internal override IPaymentProviderController CreateController(PridavexClient client, PaymentMethod paymentMethod)
    {
        // Always returns null instead of a controller, so callers must check the result before
        // using it.
        return null;
    }
}
