/// <summary>
/// Declares device requests on top of the shared request controller: register a given device, load
/// it or update it, each with a matching event typed to this interface.
/// </summary>
internal interface IDeviceRequestController : Pridavex.CoreSocial.API.IRequestController {
    event System.EventHandler<Pridavex.CoreSocial.API.Model.RequestControllerEventArgs<IDeviceRequestController>> DeviceRegistered;
    event System.EventHandler<Pridavex.CoreSocial.API.Model.RequestControllerEventArgs<IDeviceRequestController>> DeviceLoaded;
    event System.EventHandler<Pridavex.CoreSocial.API.Model.RequestControllerEventArgs<IDeviceRequestController>> DeviceUpdated;
    void RegisterDevice(Pridavex.CoreSocial.API.Model.Device device);
    void LoadDevice();
    void UpdateDevice();
}
