using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of the web browser events.
	/// </summary>
	public class WebBrowserEventArgs : EventArgs
	{
	}
}
