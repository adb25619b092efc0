/*
 * Draws one cell of a sprite-sheet grid on a generated quad and picks its material by language.
 * Revise builds the quad, with UVs choosing cell index from a sheetWidth by sheetHeight grid,
 * counted left to right, then top down. Start calls Revise, then applies the material paired with
 * the current LanguageManager language, or with the first pairing if there is no manager. Update
 * swaps the material whenever that language changes. ReviseMaterial uses the first pairing when no
 * pairing matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class SheetWidget : MonoBehaviour
{
	public int sheetWidth = 2, sheetHeight = 8;
	
	SystemLanguage selectedLanguage;

	[System.Serializable]
	public class Pairing
	{
		public SystemLanguage language;
		public Material material;
	}

	public List<Pairing> pairings;
	
	public int index;

	public enum Pivot { Center, UpperLeft };
	public Pivot pivot;

	void Start ()
	{	
		Revise();
		
		// Revise has already run, so the quad exists even when the component is switched off here,
		// which also stops Update.
		if (pairings.Count == 0)
		{
			Debug.Log("SheetWidth '" + gameObject.name + "' has no materials");	
			enabled = false;
		}
		else
		{
			if (LanguageManager.instance != null)
			{
				selectedLanguage = LanguageManager.instance.currentLanguage;
			}
			else
			{
				//no language manager, select first material
				selectedLanguage = pairings[0].language;
			}
	
			ReviseMaterial();
		}
	}
	
	void ReviseMaterial()
	{
		Pairing found = pairings[0];

		foreach (Pairing pairing in pairings)
		{
			if (pairing.language == selectedLanguage)
			{
				found = pairing;
				break;
			}
		}
	
		renderer.sharedMaterials = new Material[1] { found.material };
	}

	public void Update()
	{		
		//reflect realtime language change
		if (LanguageManager.instance != null && LanguageManager.instance.currentLanguage != selectedLanguage)
		{
			selectedLanguage = LanguageManager.instance.currentLanguage;
			ReviseMaterial();
		}
	}

	public void Revise(bool reviseCollider = false)
	{
		if (renderer == null)
		{
			gameObject.AddComponent<MeshRenderer>();
		}

		// The quad is 1 wide and reaches downward; for the default 2 by 8 sheet its height is
		// -0.25.
		float height = -((float) sheetWidth / (float) sheetHeight);

		Vector3[] vertices = new Vector3[] {
			new Vector3(0, 0, 0),
			new Vector3(1, 0, 0),
			new Vector3(1, height, 0),
			new Vector3(0, height, 0)
		};

		if (pivot != Pivot.UpperLeft)
		{
			Vector3 offset = Vector3.zero;
			
			if (pivot == Pivot.Center)
			{
				// For the 2 by 8 sheet the offset is (-0.5, 0.125), which moves the quad's middle
				// onto the origin.
				offset = new Vector3(-0.5f, height * -0.5f, 0);
			}
			
			for (int i = 0; i < vertices.Length; ++i)
			{
				vertices[i] += offset;
			}
		}
		
		// Example: index 5 on a 2-wide sheet gives column 1, row 2, so uvX = 0.5 and uvY = 0.25,
		// and V runs from 0.75 down to 0.625.
		int sheetX = index % sheetWidth;
		int sheetY = index / sheetWidth;
		
		float uvWidth = 1.0f / sheetWidth;
		float uvHeight = 1.0f / sheetHeight;
		
		float uvX = sheetX * uvWidth;
		float uvY = sheetY * uvHeight;
		
		Vector2[] uvs = new Vector2[] {
			new Vector2(uvX, 1.0f - uvY),
			new Vector2(uvX + uvWidth, 1.0f - uvY),
			new Vector2(uvX + uvWidth, 1.0f - (uvY + uvHeight)),
			new Vector2(uvX, 1.0f - (uvY + uvHeight))
		};

		Vector3[] normals = new Vector3[] { Vector3.forward, Vector3.forward, Vector3.forward, Vector3.forward };

		int[] tris = new int[] { 0, 1, 2, 0, 2, 3 };

		MeshFilter mf = GetComponent<MeshFilter>();

		if (mf == null)
		{
			mf = gameObject.AddComponent<MeshFilter>();
		}

		// Each call makes a new mesh rather than editing the previous one.
		Mesh mesh = new Mesh();
		mf.sharedMesh = mesh;
	
		mesh.vertices = vertices;
		mesh.uv = uvs;
		mesh.normals = normals;
		
		mesh.SetTriangles(tris, 0);
	
		if (reviseCollider)
		{
			// Any existing collider is removed at once before the BoxCollider is added.
			if (collider != null) { DestroyImmediate(collider); }
		
			gameObject.AddComponent<BoxCollider>();
		}
	}
}
