namespace Pridavex.CoreSocial.API
{
	using System;
	using System.Collections;

	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Base interface for all request controllers; IsProcessing and Error describe the state of the
	/// current request.
	/// </summary>
	public interface IRequestController
	{
		event EventHandler<RequestControllerEventArgs<IRequestController>> RequestCancelled;
		
		event EventHandler<RequestControllerEventArgs<IRequestController>> RequestFailed;
		
		event EventHandler<RequestControllerEventArgs<IRequestController>> RequestEnqueued;
		
		event EventHandler<RequestControllerEventArgs<IRequestController>> ResponseReceived;

		/// <summary>
		/// Returns the session instance which is used by this controller instance.
		/// </summary>
        Session Session { get; }

		/// <summary>
		/// Returns the Pridavex client instance this controller instance belongs to.
		/// </summary>		
		PridavexClient Client { get; }

		/// <summary>
		/// Caller-owned value that the controller does not read.
		/// </summary>
		object Tag { get; set; }

		/// <summary>
		/// Returns true if the controller is executing a request to the backend.
		/// </summary>
		bool IsProcessing { get; }

		/// <summary>
		/// Returns the error which occured during processing the request if <see cref="IsProcessing" />
		/// is false.
		/// </summary>
		PridavexError Error { get; }

		/// <summary>
		/// Stops the running request, which is reported through RequestCancelled.
		/// </summary>
		void Cancel();

		/// <summary>
		/// Returns an enumerator that can be yielded in a coroutine to wait until the request has
		/// finished.
		/// </summary>
		IEnumerator CompleteProcessing();
	}


}
