/*
 * Defines a parameterless void callback, the action type that IEventDispatcher.Invoke accepts.
 */
namespace Pridavex.CoreSocial.API
{
    public delegate void ActionCallback();
}
