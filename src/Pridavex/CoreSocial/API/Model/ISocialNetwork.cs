/*
 * Describes one social network: its name, enum type, image source, URL, version and receiver
 * state.
 */
using System;

namespace Pridavex.CoreSocial.API.Model
{	
    public interface ISocialNetwork : IMessageReceiver
    {
        #region Properties

		string Name { get;  }
		
		SocialNetwork Type { get;  }
		
		UserImageSource ImageSource { get; }
		
		string URL { get; }
		
		Version Version { get; }

        #endregion
	}
}
