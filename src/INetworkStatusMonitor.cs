/// <summary>
/// Offers a current network-availability check plus an event for status changes.
/// </summary>
internal interface INetworkStatusMonitor {
    event System.EventHandler<Pridavex.CoreSocial.API.Model.NetworkStatusEventArgs> NetworkStatusChanged;
    bool IsNetworkAvailable();
}
