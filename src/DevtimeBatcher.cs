/*
 * Works in the editor: it merges the meshes of all enabled child renderers into one mesh on this
 * object, then hides the children. MergeAndEngage builds that mesh and stores each child's local
 * position, rotation and scale in a serialized dictionary. Update compares the children with those
 * snapshots. If the count or any pose differs, SetVisible(false) shows the children again and
 * hides the merged renderer. Enabled instances register in a static list so that a copy sharing
 * another's mesh gets a new one. In play mode, Start disables the component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobleMuffins.Util;

[ExecuteInEditMode]
public class DevtimeBatcher : MonoBehaviour
{
	/**
	 * Maintains a list of all enabled instances.
	 */
	public static readonly List<DevtimeBatcher> AllDevtimeBatchers = new List<DevtimeBatcher>();
	
	public Mesh mesh;
	
	
	/// <summary>
	/// Cached in Update and MergeAndEngage, because the inherited property is hidden by this field.
	/// </summary>
	new Transform transform;
	
	/**
	 * Map children to spatial states.
	 */
	[SerializeField] SpatialStateDictionary spatialStateByTransform = new SpatialStateDictionary();
	
	/// <summary>
	/// Points at one submesh: an index into the merge's list of child meshes and a submesh index
	/// inside that mesh.
	/// </summary>
	struct SubmeshAddress
	{
		public readonly int mesh;
		public readonly int submesh;

		public SubmeshAddress(int mesh, int submesh)
		{
			this.mesh = mesh;
			this.submesh = submesh;
		}
	}
	
	[Serializable] public class SpatialState
	{
		/// <summary>
		/// Ten numbers in order: position x, y, z, rotation w, x, y, z, and scale x, y, z.
		/// </summary>
		public float[] figures;
		
		public SpatialState (Transform t)
		{
			figures = new float[] {
				t.localPosition.x,
				t.localPosition.y,
				t.localPosition.z,
				t.localRotation.w,
				t.localRotation.x,
				t.localRotation.y,
				t.localRotation.z,
				t.localScale.x,
				t.localScale.y,
				t.localScale.z,
			};
		}
		
		/// <summary>
		/// The hash is the sum of all ten figures.
		/// </summary>
		public override int GetHashCode ()
		{
			float answer = 0;
			
			foreach (float f in figures)
			{
				answer += f;
			}
			
			return answer.GetHashCode();
		}
		
		/// <summary>
		/// Figures are compared one by one with Mathf.Approximately; a different type or length
		/// gives false.
		/// </summary>
		public override bool Equals (object _other)
		{
			bool answer;
			
			if (_other is SpatialState)
			{
				answer = true;
				
				SpatialState other = (SpatialState) _other;
				
				answer &= figures.Length == other.figures.Length;	
				for (int i = 0;  answer && i < figures.Length;  i++)
				{
					answer &= Mathf.Approximately(figures[i], other.figures[i]);
				}
			}
			else
			{
				answer = false;
			}
			
			return answer;
		}
	}
	
	[Serializable] class SpatialStateDictionary : SerializableDictionary<Transform, SpatialState> {}
	
	void Start ()
	{
		//Just in case:
		enabled = ! Application.isPlaying;
	}
	
	void OnEnable ()
	{	
		// Two enabled batchers pointing at the same mesh, including both null, count as a
		// duplicate; this one then gets a new empty mesh and empty snapshots so the two never
		// write into one mesh.
		bool duplicate = false;
	
		foreach (DevtimeBatcher other in AllDevtimeBatchers)
		{
			if (other.mesh == this.mesh)
			{
				duplicate = true;
			}
		}
		
		if (duplicate)
		{
			mesh = null;
			
			MeshFilter filter = GetComponent<MeshFilter>();
			filter.mesh  = mesh = new Mesh();
			
			spatialStateByTransform = new SpatialStateDictionary();
		}
				
		AllDevtimeBatchers.Add(this);
	}
	
	void OnDisable ()
	{
		AllDevtimeBatchers.Remove(this);
	}
	
	// Finds the children in a depth-first manner.
	static void AddChildrenRecursively (Transform parent, List<Transform> set)
	{
		for (int i = 0;  i < parent.childCount;  i++)
		{
			set.Add(parent.GetChild(i));
			AddChildrenRecursively(parent.GetChild(i), set);
		}
	}
	
	static Transform[] AllChildren (Transform t)
	{
		List<Transform> tmp = new List<Transform>();
		AddChildrenRecursively(t, tmp);
		return tmp.ToArray();
	}
	
	/// <summary>
	/// True while the merged renderer is showing.
	/// </summary>
	public bool IsEngaged {
		get {
			return renderer != null && renderer.enabled;
		}
	}
	
	/**
	 * Restores the native renderers.
	 */
	public void Disengage ()
	{	
		SetVisible(false);
	}
	
	/// <summary>
	/// Passing true shows the merged renderer and hides every descendant's MeshRenderer; false does
	/// the reverse. Children without a MeshRenderer are left alone.
	/// </summary>
	void SetVisible (bool visible)
	{
		Transform[] tmp = AllChildren(transform);
		
		if (renderer != null)
		{
			renderer.enabled = visible;
		}
		
		foreach (Transform t in tmp)
		{
			MeshRenderer mr = t.renderer as MeshRenderer;
		
			if (mr != null)
			{
				mr.enabled = ! visible;
			}
		}
	}

	/// <summary>
	/// Draws the meshes of all enabled children as one mesh in this object's space, one submesh
	/// per material, records where each child stands and hides the children.
	/// </summary>
	public void MergeAndEngage ()
	{
		if (transform == null)
		{
			transform = GetComponent<Transform>();
		}
		
		if (mesh == null)
		{
			GetComponent<MeshFilter>().mesh = mesh = new Mesh();
		}
		
		List<Mesh> meshes = new List<Mesh>();
		List<int> firstVertices = new List<int>();
		List<Material> materials = new List<Material>();
		List<List<SubmeshAddress>> addressesByMaterial = new List<List<SubmeshAddress>>();
		List<Vector3> vertices = new List<Vector3>();
		List<Vector3> normals = new List<Vector3>();
		List<Vector2> uvs = new List<Vector2>();
		
		// Every descendant is snapshotted, including those skipped below, so Update's count check
		// matches AllChildren.
		spatialStateByTransform.Clear();
		
		foreach (Transform t in AllChildren(transform))
		{
			spatialStateByTransform[t] = new SpatialState(t);
			
			MeshFilter filter = t.GetComponent<MeshFilter>();
			
			if (filter == null || filter.sharedMesh == null || t.renderer == null || ! t.renderer.enabled)
			{
				continue;
			}
			
			Mesh childMesh = filter.sharedMesh;
			Material[] childMaterials = t.renderer.sharedMaterials;
			
			// A submesh with no material of its own is not drawn.
			for (int submesh = 0;  submesh < childMesh.subMeshCount && submesh < childMaterials.Length;  submesh++)
			{
				// Materials are matched with IndexOf, and each distinct one becomes one merged
				// submesh. Example: child A with [M1, M2] and child B with [M2] give submesh 0 =
				// A's 0 and submesh 1 = A's 1 plus B's 0.
				int index = materials.IndexOf(childMaterials[submesh]);
				
				if (index < 0)
				{
					index = materials.Count;
					materials.Add(childMaterials[submesh]);
					addressesByMaterial.Add(new List<SubmeshAddress>());
				}
				
				// meshes.Count is read before this child is added, so it equals the child's
				// upcoming index.
				addressesByMaterial[index].Add(new SubmeshAddress(meshes.Count, submesh));
			}
			
			meshes.Add(childMesh);
			firstVertices.Add(vertices.Count);
			
			// Vertices go through world space into this object's space, taking in position,
			// rotation and scale; normals are only rotated.
			Quaternion turn = Quaternion.Inverse(transform.rotation) * t.rotation;
			
			foreach (Vector3 vertex in childMesh.vertices)
			{
				vertices.Add(transform.InverseTransformPoint(t.TransformPoint(vertex)));
			}
			
			foreach (Vector3 normal in childMesh.normals)
			{
				normals.Add(turn * normal);
			}
			
			uvs.AddRange(childMesh.uv);
		}
		
		mesh.Clear();
		mesh.vertices = vertices.ToArray();
		mesh.normals = normals.ToArray();
		mesh.uv = uvs.ToArray();
		mesh.subMeshCount = materials.Count;
		
		for (int i = 0;  i < materials.Count;  i++)
		{
			List<int> triangles = new List<int>();
			
			foreach (SubmeshAddress address in addressesByMaterial[i])
			{
				foreach (int vertex in meshes[address.mesh].GetTriangles(address.submesh))
				{
					// Shifts indices to this child's block, e.g. index 3 of a child whose vertices
					// start at 24 becomes 27.
					triangles.Add(firstVertices[address.mesh] + vertex);
				}
			}
			
			mesh.SetTriangles(triangles.ToArray(), i);
		}
		
		renderer.sharedMaterials = materials.ToArray();
		
		SetVisible(true);
	}
	
	void Update ()
	{
		bool revise = false;
	
		if (transform == null)
		{
			transform = GetComponent<Transform>();
		}
	
		{
			// A child that moved, came or went since the merge lets the batch go.
			if (! revise && IsEngaged)
			{
				Transform[] children = AllChildren(transform);
				
				revise = children.Length != spatialStateByTransform.Count;
				
				foreach (Transform t in children)
				{
					SpatialState state;
					
					// A child with no snapshot, or one whose pose has changed, triggers the
					// revision.
					if (! spatialStateByTransform.TryGetValue(t, out state) || ! state.Equals(new SpatialState(t)))
					{
						revise = true;
					}
				}
			}
		}	
			
		if (revise) 
		{
			SetVisible(false);
		}
	}
}
