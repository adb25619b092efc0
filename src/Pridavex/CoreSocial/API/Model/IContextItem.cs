/*
 * A string-keyed set of values, enumerable as name/value pairs. It has typed adders and nested
 * objects through AddObject, plus indexers that take a default value alongside the name.
 */
using System.Collections.Generic;

namespace Pridavex.CoreSocial.API.Model
{
	public interface IContextItem : IEnumerable<KeyValuePair<string, object>>
	{
		void Add(string name, string value);

		void Add(string name, int value);

		void AddItem(string name, object value);

		IContextItem AddObject(string name);

		bool Contains(string name);

		object Get(string name);
	
		void Remove(string name);

		int Count { get; }

		void Clear();

		string this[string name, string defaultValue] { get; }

		int this[string name, int defaultValue] { get; }
	}
}
