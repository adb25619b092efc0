using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of a network status change.
	/// </summary>
	internal class NetworkStatusEventArgs : EventArgs
	{
	}
}
