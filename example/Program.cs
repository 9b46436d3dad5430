// Example host: plays the Unity engine's part for the labyrinth scripts. It builds a level's scene
// in code, runs frames, and turns commands typed one a line into the engine's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Load (0) must run before the first Command, because Command and Find walk scene, which stays
/// null until Load fills it.
/// </summary>
public static class Program
{
	/// <summary>
	/// Command returns this help for any line that fits no case, including an empty line and a
	/// known word with the wrong count or unparsable numbers; in that case no frame runs.
	/// </summary>
	const string Aide = "commandes : mouse X Y, press X Y, wait S, hover NOM, click NOM, enter NOM [QUI], hit NOM";
	public static List<GameObject> scene;

	public static void Main ()
	{
		Load (0);
		string line;
		// The loop stops at end of input or once a frame has called Application.Quit; quitAsked is
		// checked before the next line is read.
		while (!Application.quitAsked && (line = Console.ReadLine ()) != null)
			Console.WriteLine (Command (line));
	}

	/// <summary>
	/// Returns the first object with that name, or null when none matches.
	/// </summary>
	public static GameObject Find (string name) { return scene.FirstOrDefault (o => o.name == name); }

	/// <summary>
	/// Every object gets a Collider, so that "enter" can pass one as the trigger argument, and
	/// joins scene so that Send reaches it.
	/// </summary>
	static GameObject Objet (string name)
	{
		var o = new GameObject (name);
		o.AddComponent<Collider> ();
		scene.Add (o);
		return o;
	}

	static T Art<T> (string name) where T : UnityEngine.Object, new () { return new T { name = name }; }

	/// <summary>
	/// Tiles also get a Renderer, which puts them in the status line's tile list.
	/// </summary>
	static T Case<T> (string name) where T : Component, new ()
	{
		var o = Objet (name);
		o.AddComponent<Renderer> ();
		return o.AddComponent<T> ();
	}

	/// <summary>
	/// Builds the same scene whatever the level number, and replaces the whole list, so objects
	/// from the previous level no longer get messages.
	/// </summary>
	public static void Load (int level)
	{
		Application.loadedLevel = level;
		scene = new List<GameObject> ();
		var joueur = Objet ("joueur");
		joueur.transform.position = new Vector3 (0, 1, 0);
		var menu = Objet ("menu");
		var labyrinth = menu.AddComponent<Labyrinth> ();
		labyrinth.score = menu.AddComponent<GUIText> ();
		labyrinth.menubackground = Art<Texture2D> ("menubackground");
		labyrinth.textStart = Art<Texture2D> ("textStart");
		labyrinth.textQuit = Art<Texture2D> ("textQuit");
		labyrinth.pointeurSouris = Art<Texture2D> ("pointeurSouris");
		Objet ("arrivee").AddComponent<Arrivee> ().joueur = joueur;
		Objet ("piege").AddComponent<Mort_et_Respoon> ().joueur = joueur;
		foreach (var name in new [] { "cube1", "cube2" }) {
			var cube = Case<CubesPlaces> (name);
			cube.initial = Art<Material> ("initial");
			cube.over = Art<Material> ("over");
			cube.InCass = Art<Material> ("InCass");
			cube.InCassH = Art<Material> ("InCassH");
		}
		var fixe = Case<CubesPlacesFixe> ("fixe");
		fixe.InCassNormal = Art<Material> ("InCassNormal");
		fixe.InCassHover = Art<Material> ("InCassHover");
		Console.WriteLine ("Niveau " + level);
		// Start is sent last, after every field above is set, because the scripts read those
		// fields in Start.
		Send ("Start");
	}

	static void Send (string message)
	{
		// Objects get the message in the order Load created them.
		foreach (var o in scene)
			o.SendMessage (message, null);
	}

	static void Frame ()
	{
		// Time moves before Update, so each frame adds deltaTime, 0.02 by default.
		Time.time += Time.deltaTime;
		Send ("Update");
		GUI.drawn.Clear ();
		Send ("OnGUI");
		// A press counts as a release for one frame only, so the second frame of a Command sees
		// the button up.
		Input.mouseUp = false;
		// A level requested during the frame loads only after Update and OnGUI have run on the
		// whole old scene, and the request is cleared so it loads once.
		if (Application.levelToLoad is int level) {
			Application.levelToLoad = null;
			Load (level);
		}
	}

	// Runs one command and two frames, then tells the state of the game in one line.
	public static string Command (string line)
	{
		var m = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		var cible = m.Length > 1 ? Find (m [1]) : null;
		// With no third word the actor is joueur; for "hit" it is always joueur, since that case
		// needs exactly two words.
		var qui = Find (m.Length > 2 ? m [2] : "joueur");
		switch (m.FirstOrDefault ()) {
		case "mouse" or "press" when m.Length == 3 && float.TryParse (m [1], out x) && float.TryParse (m [2], out y):
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.mouseUp = m [0] == "press";
			break;
		// Jumps time without running frames; the two frames after it add 0.04 more.
		case "wait" when m.Length == 2 && float.TryParse (m [1], out x):
			Time.time += x;
			break;
		case "hover" or "click" when m.Length == 2 && cible != null:
			cible.SendMessage (m [0] == "hover" ? "OnMouseEnter" : "OnMouseUp", null);
			break;
		case "enter" when m.Length < 4 && cible != null && qui != null:
			cible.SendMessage ("OnTriggerEnter", qui.GetComponent<Collider> ());
			break;
		case "hit" when m.Length == 2 && cible != null:
			cible.SendMessage ("OnCollisionEnter", new Collision (qui));
			break;
		default:
			return Aide;
		}
		// Two frames let a release act in the first and be seen as over in the second.
		Frame ();
		Frame ();
		var p = Find ("joueur").transform.position;
		return $"niveau {Application.loadedLevel} | {Find ("menu").GetComponent<GUIText> ().text} | joueur {p.x} {p.y} {p.z} | {string.Join (", ", GUI.drawn)} | "
			+ string.Join (", ", from o in scene let r = o.GetComponent<Renderer> () where r != null select $"{o.name} {r.material.name} {o.transform.position.y}");
	}
}
