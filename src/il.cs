/// <summary>
/// An empty internal interface that declares no members for implementers to provide.
/// </summary>
internal interface il {
}
