/*
 * Declares a request controller with an Authenticate call and a SessionAuthenticated event
 * carrying SessionEventArgs.
 */
using System;
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API
{
    public interface ISessionController : IRequestController
    {
        #region Methods

        event EventHandler<SessionEventArgs> SessionAuthenticated;

        void Authenticate();

        #endregion
    }
}
