/*
 * A browser that navigates to URLs, raises Navigated and exposes an untyped Object.
 */
using System;

namespace Pridavex.CoreSocial.API.Model
{
	public interface IWebBrowser
	{
		event EventHandler<WebBrowserEventArgs> Navigated;

		void NavigateTo(string url);

		object Object { get; }
	}
}
