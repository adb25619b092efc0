/*
 * Creates HTTP requests for a URL in a binary or a string form.
 */
namespace Pridavex.CoreSocial.API
{
	using Pridavex.CoreSocial.API.Model;

	public interface IHttpProvider
	{
		HttpRequest CreateBinaryRequest(string url);
		HttpRequest CreateStringRequest(string url);
  	}
}
