using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of the session events.
	/// </summary>
	public class SessionEventArgs : EventArgs
	{
	}
}
