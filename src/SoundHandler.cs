/*
 * Wraps the game's sound effects and world one music; each method plays one AudioSource field.
 * None of these fields are assigned in this class, so each must be set before its method is
 * called.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public AudioSource W1music;
	public AudioSource WinLevel;
	public AudioSource StartLevel;
	public AudioSource SelectPiece;
	public AudioSource MovePiece;
	public AudioSource TurnToRed;
	public AudioSource CombinePiece;
	public AudioSource DestroyPiece;
	public AudioSource ClickButton;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// true starts the music and false stops it.
	/// </summary>
	public void PlayWorld1Music (bool enable = true)
	{
		if (enable)
		{
			W1music.Play();
		}
		else
		{ 
			W1music.Stop();
		} 
	}
	
	public void PlaySelectPiece()
	{
		SelectPiece.Play();
	}
	
	public void PlayMove ()
	{
		MovePiece.Play();
	}
	
	public void PlayTurn (string TurnTo)
	{
		 TurnToRed.Play();
	}
	
	public void PlayCombine (string combineTo)
	{
		CombinePiece.Play();
	}
	
	public void PlayDestroy (string destroyedPiece)
	{
		DestroyPiece.Play();
	}
	
	public void PlayLevelWin()
	{
		WinLevel.Play();
	}
	
	public void PlayLevelSpawn()
	{
		StartLevel.Play();
	}
	
	public void PlayClickButton()
	{
		ClickButton.Play();
	}
}
