// Stand-in for the serializable dictionary of a utility package that is not in the repository:
// a dictionary, nothing more.
using System;
using System.Collections.Generic;

namespace NobleMuffins.Util
{
	[Serializable]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
	}
}
