/// <summary>
/// Extends the value writer with begin and end calls for objects and arrays.
/// </summary>
internal interface IDocumentWriter : IDataWriter, ik, il, System.IDisposable {
    void BeginObject();
    void EndObject();
    void BeginArray();
    void EndArray();
}
