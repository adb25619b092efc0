/*
 * An exception that can carry an expected Type and a member name, readable through its public
 * getters.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
internal sealed class TypeLookupException : ObjectLookupException
{
	private Type expectedType;

	private string memberName;

	public TypeLookupException()
	{
	}

	public TypeLookupException(string message) : base(message)
	{
	}

	/// <summary>
	/// This is the only constructor that fills both fields; the others leave them null, so callers
	/// of the getters must allow for null.
	/// </summary>
	public TypeLookupException(string message, Type expected, string member) : base(message)
	{
		this.SetExpectedType(expected);
		this.SetMemberName(member);
	}

	public TypeLookupException(string message, Exception inner) : base(message, inner)
	{
	}

	private TypeLookupException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public Type GetExpectedType()
	{
		return this.expectedType;
	}

	/// <summary>
	/// The setters are private, so the values cannot change after construction.
	/// </summary>
	private void SetExpectedType(Type value)
	{
		this.expectedType = value;
	}

	public string GetMemberName()
	{
		return this.memberName;
	}

	private void SetMemberName(string value)
	{
		this.memberName = value;
	}
}
