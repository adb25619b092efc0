namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A payment method that a payment provider controller manages.
	/// </summary>
	public class PaymentMethod
	{
	}
}
