// Stand-in for the Unity engine (not the engine itself): cameras, renderers, texts, particles,
// sound and animation. Nothing is drawn or heard; the host sees each clip played.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go != null ? go.camera : null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// The ray from the camera through a pixel, the origin at the bottom left of the screen.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Screen.width * 2f - 1f, ny = position.y / Screen.height * 2f - 1f;
			Quaternion turn = transform.rotation;
			Vector3 forward = turn * Vector3.forward, right = turn * Vector3.right, up = turn * Vector3.up;
			if (orthographic)
			{
				Vector3 origin = transform.position + right * (nx * orthographicSize * aspect) + up * (ny * orthographicSize);
				return new Ray(origin, forward);
			}
			float half = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Ray(transform.position, forward + right * (nx * half * aspect) + up * (ny * half));
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public Material[] sharedMaterials = new Material[0];
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public Vector2[] uv;
		public Vector3[] normals;
		int[][] submeshes = { new int[0] };

		public int subMeshCount
		{
			get { return submeshes.Length; }
			set
			{
				int[][] kept = new int[value][];
				for (int i = 0; i < value; i++)
				{
					kept[i] = i < submeshes.Length ? submeshes[i] : new int[0];
				}
				submeshes = kept;
			}
		}

		public void Clear()
		{
			vertices = null;
			uv = null;
			normals = null;
			submeshes = new int[][] { new int[0] };
		}

		public int[] GetTriangles(int submesh)
		{
			return (int[])submeshes[submesh].Clone();
		}

		public void SetTriangles(int[] triangles, int submesh)
		{
			submeshes[submesh] = (int[])triangles.Clone();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;

		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
	}

	public class Texture2D : Object
	{
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public float emissionRate = 10f;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public void Play()
		{
			Engine.clipPlayed(clip);
		}

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which stops the source's playback; Play here
		/// only reports the clip to the host, so nothing is cut short.
		/// </summary>
		public void Stop()
		{
		}

		/// <summary>
		/// The position is ignored in this stub, whereas Unity plays the clip from a temporary
		/// audio source placed at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Engine.clipPlayed(clip);
		}
	}

	/// <summary>
	/// Plays one clip at a time, by name; each clip lasts clipLength seconds. Playing the clip
	/// that is already playing lets it go on.
	/// </summary>
	public class Animation : Behaviour
	{
		public float clipLength = 0.5f;
		string playing;
		float startTime;

		public void Play(string animation)
		{
			if (IsPlaying(animation))
			{
				return;
			}
			playing = animation;
			startTime = Time.time;
		}

		public bool IsPlaying(string name)
		{
			return playing == name && Time.time - startTime < clipLength;
		}

		public void Stop()
		{
			playing = null;
		}
	}
}
