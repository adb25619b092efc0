/*
 * On start, allocates 1024 arrays of 8192 bytes (8 MiB in total), drops them, forces a garbage
 * collection and destroys its own object.
 */
using UnityEngine;

public class HeapExpander : MonoBehaviour
{
	void Start ()
	{
		byte[][] bigStuff = new byte[1024][];
		
		for(int i = 0; i < bigStuff.Length; i++)
		{
			bigStuff[i] = new byte[8192];
		}
		
		bigStuff = null;
		
		System.GC.Collect();
		
		Destroy(gameObject);
	}
	
	void Update ()
	{
	
	}
}
