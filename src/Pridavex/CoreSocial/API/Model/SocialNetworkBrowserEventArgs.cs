using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of the social network browser events.
	/// </summary>
	public class SocialNetworkBrowserEventArgs : EventArgs
	{
	}
}
