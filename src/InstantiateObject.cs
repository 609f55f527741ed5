/*
 * DoAnimation builds a resource path from the world and level, loads it, and returns a new
 * instance, or null when no such prefab exists.
 */
using UnityEngine;

public class InstantiateObject : BaseAnim 
{
	public GameObject insertGameObjectOne;
	public GameObject insertGameObjectTwo;
	public GameObject insertGameObjectThree;
	public GameObject insertGameObjectFour;

	protected GameObject referenceObject;

	void Start()
	{
	}
	
	public override GameObject DoAnimation(int world, int level)
	{
		GameObject go = null;
		// World 1, level 3 gives "W1/Idle/W1L3_Prefab"; the as-cast gives null if the asset is not
		// a GameObject.
		GameObject prefab = Resources.Load("W"+world+"/Idle/W"+world+"L"+level+"_Prefab") as GameObject;
		if(prefab != null)
		{
			go = Instantiate(prefab) as GameObject;
		}
		return go;
	}
}
