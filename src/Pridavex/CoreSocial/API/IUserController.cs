/*
 * Declares the controller for the current or a given user. It loads, adds and removes friends. It
 * loads a user at a UserLoadScope, starting from a User or an Activity, and updates login, email,
 * nationality, birth date and context. It previews, uploads, sets from a social network or deletes
 * the profile image. Each group of calls has its own RequestControllerEventArgs event, and
 * ExpectedImageWidth and ExpectedImageHeight give an image size.
 */
using System;
using Pridavex.CoreSocial.API.Model;
using UnityEngine;

namespace Pridavex.CoreSocial.API
{
    public interface IUserController : IRequestController, IRequestListController
    {
        #region Events

		event EventHandler<RequestControllerEventArgs<IUserController>> FriendsLoaded;
		
		event EventHandler<RequestControllerEventArgs<IUserController>> FriendAdded;
		
		event EventHandler<RequestControllerEventArgs<IUserController>> FriendRemoved;
		
		event EventHandler<RequestControllerEventArgs<IUserController>> UserLoaded;
		
		event EventHandler<RequestControllerEventArgs<IUserController>> UserUpdated;

        #endregion

        #region Properties

        User[] Friends
        {
            get;
        }

		int ExpectedImageWidth { get; }
		
		int ExpectedImageHeight { get; }

        #endregion

        #region Methods

        void LoadFriends();

        void LoadFriends(User user);

        void AddFriend(User user);

        void RemoveFriend(User user);

        void Load(UserLoadScope scope);

        void Load(User user, UserLoadScope scope);

        void Load(Activity activity, UserLoadScope scope);

        void Update(string login, string email);

        void Update(string login, string email, DateTime birthDate);

        void Update(string login, string email, string nationality, DateTime birthDate);

        void Update(DateTime birthDate);

        void Update(string nationality);

		/// <summary>
		/// Returns a Texture2D directly, unlike the other methods here, which return void.
		/// </summary>
		Texture2D PreviewProfileImage(Texture2D profileImage);

		void UpdateProfileImage(Texture2D profileImage);

		void UpdateProfileImage(ISocialNetwork socialNetwork);

		void DeleteProfileImage();

        void Update(User user, Context context);

        void Update(Context context);
 
        #endregion
    }
}
