/*
 * Exposes the available ISocialNetwork instances and looks one up by its SocialNetwork enum value.
 */
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API
{
    public interface ISocialNetworkProvider
    {
        #region Properties

		ISocialNetwork[] SocialNetworks
		{
		    get;
		}
		
        #endregion

        #region Methods

        ISocialNetwork GetSocialNetwork(SocialNetwork type);
        
        #endregion
    }
}
