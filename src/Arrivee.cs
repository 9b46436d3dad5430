using UnityEngine;

/// <summary>
/// Trigger volume for the goal; loads scene index 1 when the assigned player enters it.
/// </summary>
public class Arrivee : MonoBehaviour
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

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject == joueur) {
			Application.LoadLevel (1);
		}
	}
}
