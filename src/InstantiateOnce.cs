/*
 * DoAnimation instantiates the animation prefab for a world and level and returns it, or null when
 * Resources holds no asset at that path. For world 2, level 4 the path is
 * "W2/Anim/W2L4_Anim_Prefab".
 */
using UnityEngine;

public class InstantiateOnce : BaseAnim 
{
	public GameObject insertW1L1;
	public GameObject insertW1L2;
	public GameObject insertW1L3;
	public GameObject insertW1L4;
	public GameObject insertW1L5;

	protected GameObject referenceObject;
	protected bool OneHasSpawned = false;
	protected bool TwoHasSpawned = false;
	protected bool ThreeHasSpawned = false;
	protected bool FourHasSpawned = false;
	protected bool FiveHasSpawned = false;
	// Use this for initialization
	void Start () 
	{
	}

	public override GameObject DoAnimation(int world, int level)
	{
		GameObject go = null;
		if(Resources.Load("W"+world+"/Anim/W"+world+"L"+level+"_Anim_Prefab") != null)
		{
					// The path is loaded a second time to make the instance, and the as-cast gives
					// null if the asset is not a GameObject.
					go = Instantiate(Resources.Load("W"+world+"/Anim/W"+world+"L"+level+"_Anim_Prefab")) as GameObject;
		}

		return go;
	}
}
