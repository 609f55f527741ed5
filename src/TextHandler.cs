/*
 * Runs one story sequence at a time, hosted on an empty SequenceObject that Start creates. Each
 * Show method called with true adds a sequence component there, gives it this handler as TH and
 * sets updateSeq. While updateSeq is set, Update and OnGUI call the sequence's UpdateSeq and
 * UpdateGUI every frame. Called with false, a Show method destroys the component and clears the
 * flag.
 */
using UnityEngine;

public class TextHandler : MonoBehaviour {

	public GameHandler GH;
	
	public GameObject SequenceObject;
	
	public BaseSequence currentSeq;
	
	/// <summary>
	/// Guards both per-frame calls, so currentSeq is touched only while a sequence has been
	/// started.
	/// </summary>
	private bool updateSeq;
	
	// Use this for initialization
	void Start () 
	{
		
		// Must run before any Show method is called with true, since those methods add components
		// to this object.
		SequenceObject = new GameObject();
		SequenceObject.name = "SequenceObject";
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (updateSeq)
		{		
			currentSeq.UpdateSeq();
		}
	}
	
	void OnGUI()
	{
		if (updateSeq) 
		{
			// Call the update screen function here
			currentSeq.UpdateGUI();
		}
	
	}
	
	
	// Begin the references for the methods called by the attractor triggers
	
	public void ShowIntroduction(bool start = true)
	{
		if (start)
		{
			currentSeq =  SequenceObject.AddComponent<IntroSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			// Ending the introduction also removes the menu logo through MenuHandler.
			GH.MH.ToggleLogo(false);
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowWorldOneMid(bool start = true)
	{       
		if (start) 
		{
			currentSeq = SequenceObject.AddComponent<W1MidSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowWorldOneEnd(bool start = true)
	{
		if (start) 
		{
			currentSeq = SequenceObject.AddComponent<W1EndSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowWorldTwoIntro(bool start = true)
	{
		if (start) 
		{
		Debug.Log("Showing world 2 intro");
			currentSeq = SequenceObject.AddComponent<W2IntroSeq>();
			currentSeq.TH = this;
			updateSeq = true;
			// Only the world two intro and the finale also start a background transition through
			// GH.BH.
			GH.BH.TransitionTo(2, 1);
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowWorldTwoMid(bool start = true)
	{
		if (start) 
		{
			currentSeq = SequenceObject.AddComponent<W2MidSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowWorldTwoEnd(bool start = true)
	{
		if (start) 
		{
			currentSeq = SequenceObject.AddComponent<W2EndSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
		
	}
	
	public void ShowFinale(bool start = true)
	{		
		if (start) 
		{
			GH.BH.TransitionTo(2, -1);
			currentSeq = SequenceObject.AddComponent<FinaleSeq>();
			currentSeq.TH = this;
			updateSeq = true;
		}
		else
		{
			Destroy (currentSeq);
			updateSeq = false;
		}
	}
}
