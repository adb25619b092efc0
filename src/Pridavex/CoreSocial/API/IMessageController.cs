namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Builds messages from a target, a receiver kind and users, then sends them with Post.
	/// </summary>
	public interface IMessageController : IRequestController
	{
		event EventHandler<RequestControllerEventArgs<IMessageController>> MessagePosted;

		Message Message { get; }

		/// <summary>
		/// The target and receiver factories create the arguments for the CreateMessage overloads.
		/// </summary>
		IMessageTarget CreateInvitationTarget();

		IMessageReceiver CreateEmailReceiver();
		IMessageReceiver CreateSocialNetworkReceiver(SocialNetwork socialNetwork);
		IMessageReceiver CreatePridavexUserReceiver();
		IMessageReceiver CreatePridavexSystemReceiver();

		Message CreateMessage();

		/// <summary>
		/// Receivers are a params array, so a call may pass any number of users, or none.
		/// </summary>
		Message CreateMessage(IMessageTarget target, string message, IMessageReceiver receiver, params User[] receivers);
		Message CreateMessage(IMessageTarget target, string message, SocialNetwork socialNetwork, User receiver, params User[] receivers);
		Message CreateMessage(IMessageTarget target, string message, SocialNetwork socialNetwork);

		/// <summary>
		/// Invitations are addressed by e-mail address rather than by User.
		/// </summary>
		Message CreateGameInvitationMessage(params string[] emails);

		/// <summary>
		/// Creates a new message for recommending a game with an optional custom text.
		/// </summary>
		/// <param name="message">A custom text message for the recommendation.</param>
		/// <param name="users">The users, which should get the recommendation or null if the user should pick the receivers.</param>
		Message CreateGameRecommendationMessage(string message, params User[] users);

		/// <summary>
		/// Creates a new message for recommending a game. Use this method only if falling back to custom messages is not an option.
		/// </summary>
		/// <param name="users">The users, which should get the recommendation.</param>
		Message CreateGameRecommendationMessage(params User[] users);


		/// <summary>
		/// Reports a user, giving a reason.
		/// </summary>
		Message CreateUserAbuseReportMessage(string reason, User user);

		/// <summary>
		/// Sends a built message and raises MessagePosted when it succeeds.
		/// </summary>
		void Post(Message message);
	}
}
