/*
 * Declares a user search controller. LoadUser takes a single login, and LoadUsers takes query text
 * with a limit or an options object. The UsersLoaded event and the Users, Count, Limit, QueryText
 * and IsOverLimit properties are declared alongside these calls.
 */
using System;
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API
{
    public interface IUsersController : IRequestController, IRequestListController
    {
		#region Events

		event EventHandler<RequestControllerEventArgs<IUsersController>> UsersLoaded;

		#endregion

		#region Properties

		User[] Users
		{
			get;
		}

		bool IsOverLimit { get;  }

		int Limit { get;  }
		
		string QueryText { get; }

		int Count { get; }

		#endregion

        #region Methods

        void LoadUser(string login);

        void LoadUsers(string queryText, int limit);

        void LoadUsers(string queryText, UsersControllerSearchOptions options);

        #endregion
    }
}
