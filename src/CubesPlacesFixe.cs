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
		// Because attendre is never set, the normal material is reapplied every frame, replacing
		// the hover color.
		if (attendre < Time.time) {
			renderer.material = InCassNormal;
		}
		
	}
	
	void OnMouseExit() {
	}
	
	void OnMouseEnter() {
		if (etatCube == 0) {
			renderer.material = InCassHover;
		}
	}
	
	
}
