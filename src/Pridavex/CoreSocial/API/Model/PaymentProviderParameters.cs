namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// The parameters a payment provider is created with.
	/// </summary>
	internal class PaymentProviderParameters
	{
	}
}
