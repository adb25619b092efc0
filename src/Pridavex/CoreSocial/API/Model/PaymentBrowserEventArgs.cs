using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of the payment browser events.
	/// </summary>
	public class PaymentBrowserEventArgs : EventArgs
	{
	}
}
