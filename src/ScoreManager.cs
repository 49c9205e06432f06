using UnityEngine;

public class ScoreManager : MonoBehaviour {
	
	/// <summary>
	/// Points of the level being played: Damage adds to it and GeneralGame shows it on the level
	/// completed panel.
	/// </summary>
	public static int score;
	
	void Start () 
	{
		// Set back when the level starts, so the panel shows only this level's points.
		score = 0;
	}
}
