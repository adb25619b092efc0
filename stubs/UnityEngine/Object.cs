// Stand-in for the Unity engine (not the engine itself): objects, copying and destruction.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine keeps. A destroyed object compares equal to null and converts
	/// to false, as the engine's objects do.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object ? this == (Object)other : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			Engine.holdMessages++;
			GameObject copy = CopyHierarchy(source, null, copies);
			foreach (Object made in copies.Values)
			{
				if (made is Component)
				{
					Remap(made, copies);
				}
			}
			copy.name = source.name + "(Clone)";
			Engine.holdMessages--;
			Engine.Sync(copy);
			return original is GameObject ? copy : copies[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copies[source] = copy;
			foreach (Component c in source.components)
			{
				// MemberwiseClone copies every field, private and unserialized ones too, where
				// Unity's Instantiate copies only serialized data and leaves other fields at their
				// defaults.
				Component made = (Component)c.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
				copies[c] = made;
				if (made is MonoBehaviour)
				{
					((MonoBehaviour)made).ResetLife();
				}
			}
			copy.transform = (Transform)copies[source.transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = parent;
			if (parent != null)
			{
				parent.children.Add(copy.transform);
			}
			foreach (Transform child in source.transform.children)
			{
				CopyHierarchy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		/// <summary>
		/// Points every reference into the copied hierarchy at the copy, as the engine does for a
		/// copied prefab's fields.
		/// </summary>
		static void Remap(Object made, Dictionary<Object, Object> copies)
		{
			for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(made);
					Object mapped;
					if (value is Object && copies.TryGetValue((Object)value, out mapped))
					{
						f.SetValue(made, mapped);
					}
					else if (value is Object[])
					{
						Array items = (Array)((Array)value).Clone();
						for (int i = 0; i < items.Length; i++)
						{
							Object item = (Object)items.GetValue(i);
							if (!ReferenceEquals(item, null) && copies.TryGetValue(item, out mapped))
							{
								items.SetValue(mapped, i);
							}
						}
						f.SetValue(made, items);
					}
				}
			}
		}

		/// <summary>
		/// Destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
			{
				Engine.destroyQueue.Add(obj);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.DestroyNow(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		/// <summary>
		/// The array's own type is the type asked for, so it may be cast to that array type.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components)
					{
						// Only components are looked at, so asking for GameObject gives an empty
						// array here, while Unity returns the active GameObjects.
						if (type.IsInstanceOfType(c))
						{
							found.Add(c);
						}
					}
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
			{
				result.SetValue(found[i], i);
			}
			return (Object[])result;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			// Marks the root of the given object's hierarchy even when it is a child; Unity
			// accepts only root objects and warns otherwise.
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
