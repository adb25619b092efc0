using System;
using System.Runtime.Serialization;

/// <summary>
/// Thrown when an object cannot be looked up; base class of <see cref="TypeLookupException"/>.
/// </summary>
[Serializable]
internal class ObjectLookupException : Exception
{
	public ObjectLookupException()
	{
	}

	public ObjectLookupException(string message) : base(message)
	{
	}

	public ObjectLookupException(string message, Exception inner) : base(message, inner)
	{
	}

	protected ObjectLookupException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}
}
