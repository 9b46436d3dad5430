/*
 * Sends the player back to a fixed spawn point when it touches this object: a solid collision only
 * moves the player, while a trigger also moves it and reloads the current level.
 */
using UnityEngine;

public class Mort_et_Respoon : MonoBehaviour
{
	public GameObject joueur;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject == joueur) {
			Debug.Log ("This is a debug build!");
			joueur.transform.position = new Vector3 (6.661701f, 1.632618f, 0.6748987f);
		}
	}

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject == joueur) {
			Debug.Log ("This is a debug build!");
			joueur.transform.position = new Vector3 (6.661701f, 1.632618f, 0.6748987f);
			Application.LoadLevel (Application.loadedLevel);
		}
	}
}
