using UnityEngine;


public class CCanvas_MainMenu : MonoBehaviour {

    // SECTION Buttons

    // Button (PRESS) "Play": load level 
    public void PressPlay() {
        // Loads by scene name, so "level1" must be in the build settings.
        Application.LoadLevel("level1");
    }

    // Button (PRESS) "Quit": close game
    public void PressQuit() {
        Application.Quit();
    }
}
