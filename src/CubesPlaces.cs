using UnityEngine;

/// <summary>
/// Clickable floor tile that rises once when clicked and adds to the shared block counter.
/// </summary>
public class CubesPlaces : MonoBehaviour {
	
	public Material initial;
	public Material over;
	public Material InCass;
	public Material InCassH;
	public float vitesse ;
	public AudioClip tir;

	/// <summary>
	/// Timeout of the color highlight.
	/// </summary>
	private float attendre;

	/// <summary>
	/// Score.
	/// </summary>
	public int score;
	/// <summary>
	/// Zero means the tile is still free; any positive value means a block has been raised.
	/// </summary>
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
			renderer.material = etatCube == 0 ? initial : InCass;
		}
		Debug.Log (score);
	
	}
	
	void OnMouseExit() {
	}
	
	void OnMouseEnter() {
		if (etatCube == 0) {
			//Over highlight color and activate the timeout again.
			renderer.material = over;
			// The hover color lasts half a second; Update restores the initial material after
			// that.
			attendre = Time.time + 0.5f;
		}
		// Highlight due to block in place.
		if (etatCube > 0) {
			renderer.material = InCassH;
			attendre = Time.time + 0.5f;
		}
	}
	
	void OnMouseUp() {

		// Tiles which are still not occupied.
		if (etatCube == 0) {
			// Current tile raise movement and indicate it as occupied.
			transform.Translate(Vector3.up * vitesse * 10);
			renderer.material = InCass;
			etatCube++;
			// Increment of the block counter achieved.
			Labyrinth.scoreCube++;
		}
		// Tiles with occupied block.
		if (etatCube > 0) {
		}

	}
}
