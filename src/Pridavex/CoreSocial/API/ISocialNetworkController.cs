/*
 * Declares a controller that connects to a social network through an IWebBrowser the caller
 * supplies. The network can be chosen as an ISocialNetwork instance or by its SocialNetwork enum
 * value. Connected, Disconnected and BrowserStatusChanged are the events it declares.
 */
using System;
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API
{
    public interface ISocialNetworkController : IRequestController
    {
        #region Events

        event EventHandler<RequestControllerEventArgs<ISocialNetworkController>> Connected;

        event EventHandler<RequestControllerEventArgs<ISocialNetworkController>> Disconnected;

        /// <summary>
        /// Unlike the two events above, this one uses SocialNetworkBrowserEventArgs rather than
        /// controller-typed args.
        /// </summary>
        event EventHandler<SocialNetworkBrowserEventArgs> BrowserStatusChanged;
        
        #endregion

        #region Properties

        ISocialNetwork[] SupportedSocialNetworks
        {
            get;
        }

        SocialNetwork SocialNetwork
        {
            get;
        }
        
        #endregion

        #region Methods

        void Connect(ISocialNetwork socialNetwork, IWebBrowser webBrowser);

        void Connect(SocialNetwork socialNetwork, IWebBrowser webBrowser);
        
        #endregion
    }
}
