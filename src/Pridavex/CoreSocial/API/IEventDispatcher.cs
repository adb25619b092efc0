/*
 * Declares three ways to run a callback: plain, with an argument, or through an event handler.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	public interface IEventDispatcher
	{
		void Invoke(ActionCallback action);
		void Invoke<T>(T e, Action<T> action);
		void Invoke<T>(EventHandler<T> eventHandler, object sender, T e) where T : EventArgs;
	}
}
