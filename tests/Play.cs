using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example, as a player would, each test from a new start: the
/// game's statics back at their first values, no objects, settings or input.
/// </summary>
static class Play
{
	public static readonly List<string> Output = new List<string>();

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// A new start of the example, with the store it takes as its argument.
	/// </summary>
	public static void Start(string store = "GooglePlay")
	{
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(GameController).Assembly.GetTypes())
			{
				if (!type.IsGenericTypeDefinition)
				{
					RuntimeHelpers.RunClassConstructor(type.TypeHandle);
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if (!field.IsLiteral)
						{
							firstValues[field] = field.GetValue(null);
						}
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
		{
			bool collection = first.Value is IDictionary || (first.Value is IList && !(first.Value is Array));
			if (collection && first.Key.IsInitOnly)
			{
				(first.Key.GetValue(null) as IDictionary)?.Clear();
				(first.Key.GetValue(null) as IList)?.Clear();
			}
			else if (!first.Key.IsInitOnly)
			{
				first.Key.SetValue(null, collection ? Activator.CreateInstance(first.Value.GetType()) : first.Value);
			}
		}
		Engine.Reset();
		Assert.True(Program.Store(store));
		UnityEngine.Random.InitState(1);
		Output.Clear();
		Program.Start(Output.Add);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Assert.True(Program.Run(command), command);
		}
	}

	public static void Frames(int count)
	{
		Program.Frames(count);
	}

	/// <summary>
	/// Frames until done, at most maxFrames (10 s by default).
	/// </summary>
	public static void Until(Func<bool> done, int maxFrames = 600)
	{
		for (int i = 0; i < maxFrames && !done(); i++)
		{
			Program.Frames(1);
		}
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static T Get<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>
	/// From the room through the level list into the scene, by the game's own loader.
	/// </summary>
	public static void Load(string scene)
	{
		Start();
		Do("tap Level list");
		LoadingController.LoadLevel(scene);
		Frames(1);
	}

	/// <summary>
	/// In the level, past the countdown.
	/// </summary>
	public static RunnerController Running(string scene)
	{
		Load(scene);
		Do("wait 2.1");
		return Get<RunnerController>();
	}

	/// <summary>
	/// The runner moved to a place, at rest.
	/// </summary>
	public static RunnerController At(float x, float y)
	{
		RunnerController runner = Get<RunnerController>();
		runner.transform.position = new Vector3(x, y, 0f);
		runner.rigidbody.velocity = Vector3.zero;
		return runner;
	}

	public static GameObject Block(float x, float y, float width, float height)
	{
		GameObject block = new GameObject("Test block");
		block.tag = "Block";
		block.transform.position = new Vector3(x, y, 0f);
		block.AddComponent<BoxCollider>().size = new Vector3(width, height, 4f);
		return block;
	}
}
