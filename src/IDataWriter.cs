/// <summary>
/// Declares writing of named values, with one WriteValue overload per type including DBNull,
/// TimeSpan and Guid; another WriteValue overload takes only a name, WriteKey takes a name alone,
/// and the writer is disposable.
/// </summary>
internal interface IDataWriter : System.IDisposable, il {
    void WriteValue(string name, System.DBNull value);
    void WriteValue(string name, string value);
    void WriteValue(string name, int value);
    void WriteValue(string name, long value);
    void WriteValue(string name, float value);
    void WriteValue(string name, double value);
    void WriteValue(string name, System.DateTime value);
    void WriteValue(string name, System.TimeSpan value);
    void WriteValue(string name, bool value);
    void WriteValue(string name, System.Guid value);
    void WriteValue(string name);
    void WriteKey(string name);
}
