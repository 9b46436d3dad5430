/*
 * Drives a string-keyed screen state. OnGUI draws the menu and a software mouse cursor on every
 * GUI pass, while Update acts on the chosen state. Pressing Start switches to "score", after which
 * each frame copies the static scoreCube counter, raised by clicked cubes, into the GUIText.
 */
using UnityEngine;

public class Labyrinth : MonoBehaviour
{
    public Texture2D menubackground;
    public Texture2D textStart;
    public Texture2D textQuit;
    public GUIText score;
    /// <summary>
    /// Static, so it is shared by every instance and incremented directly by cube clicks; Start
    /// writes it to the label and then resets it to zero.
    /// </summary>
    public static int scoreCube;
    public Texture2D pointeurSouris;

    string state = "menu";
    float timer;
    float timerDelay = 3; // 3 seconds

    void Start()
    {
        score.text = "Score : " + scoreCube;
        scoreCube = 0;
    }

    void Update()
    {
        // Manage the state
        switch (state)
        {
            case "calcul":
                UpdateCalcul();
                break;
            case "init":
                UpdateInit();
                break;
            case "quit":
                UpdateQuit();
                break;
            case "score":
                UpdateScore();
                break;
        }

    }

    void UpdateCalcul()
    {
        OnGUICalcul();
    }

    void UpdateQuit()
    {
        Application.Quit();
    }

    void UpdateInit()
    {
        timer = Time.time + timerDelay;

    }




    void OnGUI()
    {

        // Produce the different screens to display depending on which state we are in
        switch (state)
        {
            case "menu":
                OnGUIMenu();
                break;
            case "calcul":
                OnGUICalcul();
                break;
        }

        // Disable the cursor
        Screen.showCursor = false;

        //Mets l'image de souris a la position de la souris
        Vector3 p = Input.mousePosition;
        // GUI coordinates grow downward while mouse coordinates grow upward, hence the flip, and
        // subtracting 16 centres the 32-pixel image; for example, mouse (100, 50) on a 600-high
        // screen gives a rect at (84, 534).
        GUI.Label(new Rect(p.x - 16, Screen.height - p.y - 16, 32, 32), pointeurSouris);
    }

    void OnGUICalcul()
    {

        GUI.Label(new Rect(Screen.width, Screen.height, Screen.width + 300, Screen.height + 350), "Présent");
    }


    void OnGUIMenu()
    {
        Debug.Log("Coucou");

        GUI.backgroundColor = new Color(0, 0, 0, 0);
        GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), menubackground);
        GUI.DrawTexture(new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height), menubackground);
        if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 2 - 50, 327, 166), textStart))
        {
            state = "init";
            state = "score";
        }
        // The Quit button sits directly to the right of Start, offset by Start's 327-pixel width.
        if (GUI.Button(new Rect(Screen.width / 8 + 327, Screen.height / 2 - 50, 327, 166), textQuit))
        {

            state = "quit";

        }


    }

    void UpdateScore()
    {
        score.text = "Score : " + scoreCube;
    }
}
