/*
 * A message receiver with an ID and a connected flag.
 */
namespace Pridavex.CoreSocial.API.Model
{
	public interface IMessageReceiver
	{
		string ID { get;  }

		bool IsConnected { get;  }
	}
}
