using UnityEngine;

/// <summary>
/// Tile whose block is already in place; it only shows a hover color and is never raised.
/// </summary>
public class CubesPlacesFixe : MonoBehaviour {
	public Material InCassNormal;
	public Material InCassHover;
	public float vitesse ;
	private float attendre;
	public int score;
	private int etatCube;
	
	// Use this for initialization
	void Start () {
		etatCube = 0;
		vitesse = 10 ;
	}
	
	// Update is called once per frame
	void Update () {
		// Highlight timeout check, to transit to the normal color.
		if (attendre < Time.time) {
			renderer.material = InCassNormal;
		}
		
	}
	
	void OnMouseExit() {
	}
	
	void OnMouseEnter() {
		if (etatCube == 0) {
			renderer.material = InCassHover;
			attendre = Time.time + 0.5f;
		}
	}
	
	
}
