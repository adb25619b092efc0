/*
 * A message target with an ID and a Name.
 */
namespace Pridavex.CoreSocial.API.Model
{
	public interface IMessageTarget
	{		
		string ID { get;  }

		string Name { get;  }
	}
}
