/*
 * Tells whether a web browser should appear or disappear.
 */
using Pridavex.CoreSocial.API.Model;

namespace Pridavex.CoreSocial.API.Model
{
    public enum BrowserStatus
    {
        ShouldAppear,

        ShouldDisappear
	}
}
