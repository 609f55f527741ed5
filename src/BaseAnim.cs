/*
 * Base for timed animation components: it holds one group of one-hot stage flags per world, which
 * the EndLevel methods set so that a subclass's Update can wait for its stage. Subclasses override
 * Update, calling base.Update first, and may override DoAnimation, which returns null here.
 */
using UnityEngine;

public class BaseAnim : MonoBehaviour 
{
	/// <summary>
	/// Subclasses read this when their timer runs out; false leaves the object in place after the
	/// animation ends.
	/// </summary>
	public bool willDestroy=false;

	//Level Timer One
	protected bool hasStarted=false;
	protected bool hasStartedTwo=false;
	protected bool hasStartedThree=false;
	protected bool hasStartedFour=false;
	protected bool hasStartedFive=false;
	
	//World 2 Level Timers
	protected bool W2hasStartedOne=false;
	protected bool W2hasStartedTwo=false;
	protected bool W2hasStartedThree=false;
	protected bool W2hasStartedFour=false;
	protected bool W2hasStartedFive=false;

	void Start()
	{
		
	}

	/// <summary>
	/// Each world-one EndLevel method sets one flag and clears the other four, so after EndLevelTwo
	/// hasStartedTwo is the only one of the five that is true.
	/// </summary>
	public virtual void EndLevelOne()
	{
		hasStarted = true;
		hasStartedTwo = false;
		hasStartedThree = false;
		hasStartedFour = false;
		hasStartedFive = false;
	}
		
	public virtual void EndLevelTwo()
	{
		hasStarted = false;
		hasStartedTwo = true;
		hasStartedThree = false;
		hasStartedFour = false;
		hasStartedFive = false;
	}
	
	public virtual void EndLevelThree()
	{
		hasStarted = false;
		hasStartedTwo = false;
		hasStartedThree = true;
		hasStartedFour = false;
		hasStartedFive = false;
	}
	
	public virtual void EndLevelFour()
	{
		hasStarted = false;
		hasStartedTwo = false;
		hasStartedThree = false;
		hasStartedFour = true;
		hasStartedFive = false;
	}
	
	public virtual void EndLevelFive()
	{
		hasStarted = false;
		hasStartedTwo = false;
		hasStartedThree = false;
		hasStartedFour = false;
		hasStartedFive = true;
	}
	
	/// <summary>
	/// World-two flag names run one ahead of the method names: W2EndLevelZero raises
	/// W2hasStartedOne and W2EndLevelFour raises W2hasStartedFive.
	/// </summary>
	public virtual void W2EndLevelZero()
	{
		W2hasStartedOne = true;
		W2hasStartedTwo = false;
		W2hasStartedThree = false;
		W2hasStartedFour = false;
		W2hasStartedFive = false;
	}
		
	public virtual void W2EndLevelOne()
	{
		W2hasStartedOne = false;
		W2hasStartedTwo = true;
		W2hasStartedThree = false;
		W2hasStartedFour = false;
		W2hasStartedFive = false;
	}
	
	public virtual void W2EndLevelTwo()
	{
		W2hasStartedOne = false;
		W2hasStartedTwo = false;
		W2hasStartedThree = true;
		W2hasStartedFour = false;
		W2hasStartedFive = false;
	}
	
	public virtual void W2EndLevelThree()
	{
		W2hasStartedOne = false;
		W2hasStartedTwo = false;
		W2hasStartedThree = false;
		W2hasStartedFour = true;
		W2hasStartedFive = false;
	}
	
	public virtual void W2EndLevelFour()
	{
		W2hasStartedOne = false;
		W2hasStartedTwo = false;
		W2hasStartedThree = false;
		W2hasStartedFour = false;
		W2hasStartedFive = true;
	}
	
	public virtual void Update()
	{
	
	}
	
	/// <summary>
	/// Destroys the whole GameObject, not only this component.
	/// </summary>
	public void RemoveSelf()
	{
		Destroy (gameObject);
	}
	
	public virtual GameObject DoAnimation(int world, int level)
	{
		return null;
	}

}
