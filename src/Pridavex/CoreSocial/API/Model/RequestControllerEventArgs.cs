using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of the events raised by a request controller of type <typeparamref name="T"/>.
	/// </summary>
	public class RequestControllerEventArgs<T> : EventArgs
	{
	}
}
