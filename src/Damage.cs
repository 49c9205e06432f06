using UnityEngine;

public class Damage : MonoBehaviour {
	
	public float BottleHealth = 100.0f;
	/// <summary>
	/// Static, so it counts destroyed bottles across scenes until the app restarts.
	/// </summary>
	public static int Counter = 0;
	public int scoreValue;
	
	public Rigidbody Bottle;

	void Start()
	{
	
	}


	void Update ()
	{
	
	}

	public void ApplyDamage(float damage)
	{
		BottleHealth -= damage;

		
		// Score is saved once per bottle, by the hit that takes its health to zero; later hits
		// before destruction add nothing.
		if(BottleHealth <= 0 && BottleHealth + damage > 0)
		{
			Destroy(this.gameObject);
			ScoreManager.score += scoreValue;
			PlayerPrefs.SetInt("SCORE", PlayerPrefs.GetInt("SCORE") + scoreValue);
			Debug.Log("Score: " + PlayerPrefs.GetInt("SCORE"));
			Counter++;
			// The last bottle left in the level completes it.
			if (FindObjectsOfType<Damage> ().Length == 1)
				GeneralGame.gameComplete = true;
		}
		Debug.Log ("WTF: " + Counter);
		
	}
}
