/// <summary>
/// Declares connection settings: base URL, user agent, API version, path-to-URL mapping and request
/// creation.
/// </summary>
internal interface IConnectionSettings {
    System.String GetBaseUrl();
    System.String GetUserAgent();
    System.String GetApiVersion();
    bq CreateRequest(System.String url, System.Text.Encoding encoding, System.String body, eh handler);
    System.String GetUrl(System.String path);
}
