/// <summary>
/// An empty internal class deriving from System.EventArgs that adds no members.
/// </summary>
internal class j : System.EventArgs {
}
