/// <summary>
/// Declares a disposable server connection with four lifecycle events and Connect overloads taking
/// a game, nothing, a request, or a request and URL, each with a reconnect flag, plus cancel,
/// abandon, a client ID and a settable timeout.
/// </summary>
internal interface IServerConnection : System.IDisposable {
    event System.EventHandler<j> Connected;
    event System.EventHandler<j> ConnectionFailed;
    event System.EventHandler<j> Disconnected;
    event System.EventHandler<j> DataFailed;
    void Connect(Pridavex.CoreSocial.API.Model.Game game, System.Boolean reconnect);
    void Connect(System.Boolean reconnect);
    void Connect(bh request, System.Boolean reconnect);
    void Connect(bh request, System.String url, System.Boolean reconnect);
    void Cancel();
    void AbandonConnection();
    string ClientID {get;}
    int Timeout {get;set;}
}
