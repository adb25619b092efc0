namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A device that is registered, loaded and updated by the device request controller.
	/// </summary>
	internal class Device
	{
	}
}
