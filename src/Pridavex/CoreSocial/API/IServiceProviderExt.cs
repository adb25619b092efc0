/*
 * Extends IServiceProvider with generic lookups, limited to reference types that implement
 * IRequestController; one lookup takes an extra argument.
 */
using System;

namespace Pridavex.CoreSocial.API
{
    public interface IServiceProviderExt : IServiceProvider
    {
        #region Methods

        TController GetService<TController>() where TController : class, IRequestController;

        TController GetService<TController>(object argument) where TController : class, IRequestController;
        
        #endregion
    }
}
