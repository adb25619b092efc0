using System;

namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Event arguments of a finished game item download.
	/// </summary>
	public class GameItemDownloadedEventArgs : EventArgs
	{
	}
}
