/// <summary>
/// Extends connection settings with a settable session token and a settable authenticated flag.
/// </summary>
internal interface ISessionConnectionSettings : IConnectionSettings {
    System.String GetSessionToken();
    void SetSessionToken(System.String token);
    System.Boolean IsAuthenticated();
    void SetAuthenticated(System.Boolean authenticated);
}
