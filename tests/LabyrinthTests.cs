/*
 * Drives the example host through Program.Command and checks what it exposes: GUI.drawn, tile
 * materials and heights, the score label and static engine state. The constructor rebuilds level 0
 * before each test. Time, Input and Application fields are static and outlive the scene, so a test
 * that changes them, as one does with deltaTime, sets them back.
 */
using UnityEngine;
using Xunit;

// Each test plays a fresh level 0 of the example's scene through its own commands.
public class LabyrinthTests
{
	public LabyrinthTests () { Program.Load (0); }

	static string Material (string name) { return Program.Find (name).GetComponent<Renderer> ().material.name; }
	static float Hauteur (string name) { return Program.Find (name).transform.position.y; }
	static string Label () { return Program.Find ("menu").GetComponent<GUIText> ().text; }

	[Fact]
	public void MenuDrawsBackgroundButtonsAndCursor ()
	{
		// The cursor is drawn at x 100 - 16 = 84 and y 768 - 200 - 16 = 552, because GUI y counts
		// down from the top of the screen.
		Program.Command ("mouse 100 200");
		Assert.Equal (new [] { "menubackground 0,0,512,768", "menubackground 512,0,512,768", "textStart 128,334,327,166",
			"textQuit 455,334,327,166", "pointeurSouris 84,552,32,32" }, GUI.drawn);
		Assert.False (Screen.showCursor);
	}

	[Fact]
	public void StartLeavesMenuAndLabelFollowsBlocks ()
	{
		// Point (10, 758) is on neither button, so the menu stays up.
		Program.Command ("press 10 10");
		Assert.Equal (5, GUI.drawn.Count);
		// Mouse y 400 becomes GUI y 368, inside textStart's rect, which spans x 128 to 455 and y
		// 334 to 500; after that, only the cursor is drawn.
		Program.Command ("press 200 400");
		Assert.Equal (new [] { "pointeurSouris 184,352,32,32" }, GUI.drawn);
		Assert.Equal ("Score : 0", Label ());
		Program.Command ("click cube1");
		Assert.Equal ("Score : 1", Label ());
	}

	[Fact]
	public void QuitEndsTheGame ()
	{
		// Point (600, 368) falls in textQuit, which spans x 455 to 782.
		Program.Command ("press 600 400");
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void TileHighlightsAndRisesOnce ()
	{
		Program.Command ("hover cube1");
		Assert.Equal ("over", Material ("cube1"));
		Program.Command ("wait 0.5");
		Assert.Equal ("initial", Material ("cube1"));
		Program.Command ("click cube1");
		float hauteur = Hauteur ("cube1");
		Assert.True (hauteur > 0);
		Program.Command ("click cube1");
		Assert.Equal (hauteur, Hauteur ("cube1"));
		Assert.Equal (1, Labyrinth.scoreCube);
		// With a smaller step, cube2 is still expected to end at cube1's height.
		Time.deltaTime = 0.01f;
		Program.Command ("click cube2");
		Time.deltaTime = 0.02f;
		Assert.Equal (hauteur, Hauteur ("cube2"));
		Program.Command ("wait 0.5");
		Assert.Equal ("InCass", Material ("cube1"));
		Program.Command ("hover cube1");
		Assert.Equal ("InCassH", Material ("cube1"));
		Program.Command ("wait 0.5");
		Assert.Equal ("InCass", Material ("cube1"));
	}

	[Fact]
	public void FixedTileHighlights ()
	{
		Program.Command ("hover fixe");
		Assert.Equal ("InCassHover", Material ("fixe"));
		Program.Command ("wait 0.5");
		Assert.Equal ("InCassNormal", Material ("fixe"));
	}

	[Fact]
	public void GoalLoadsNextLevelForJoueurOnly ()
	{
		Program.Command ("click cube1");
		// A trigger entered by an object other than joueur leaves the level at 0.
		Program.Command ("enter arrivee cube2");
		Assert.Equal (0, Application.loadedLevel);
		Program.Command ("enter arrivee");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("Score : 1", Label ());
		Assert.Equal (0, Labyrinth.scoreCube);
	}

	[Fact]
	public void HazardSendsJoueurBack ()
	{
		Program.Command ("click cube1");
		Program.Command ("hit piege");
		Assert.Equal (new Vector3 (6.661701f, 1.632618f, 0.6748987f), Program.Find ("joueur").transform.position);
		Assert.Equal (1, Labyrinth.scoreCube);
		// The score label keeps 1 while scoreCube drops to 0 and cube1 is back at height 0.
		Program.Command ("enter piege");
		Assert.Equal ("Score : 1", Label ());
		Assert.Equal (0, Labyrinth.scoreCube);
		Assert.Equal (0, Hauteur ("cube1"));
	}
}
