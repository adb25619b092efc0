/// <summary>
/// An empty internal class that declares no members and no base class.
/// </summary>
internal class bh {
}
