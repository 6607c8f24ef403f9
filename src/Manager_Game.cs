/*
 * Keeps one instance across scenes that holds the audio toggles and handles scene flow. Every
 * scene load instantiates a fade-in canvas, and the preloader scene is sent on to the main menu;
 * Escape returns to the main menu from any scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager_Game : MonoBehaviour {
    // STATIC
    public static Manager_Game inst;

    // OBJECT REFERENCES
    [SerializeField] GameObject fadeInCanvas;
    [SerializeField] GameObject fadeOutCanvas;

    // FIELDS
    [HideInInspector] public bool bgmEnabled = true;
    [HideInInspector] public bool sfxEnabled = true;


    // Unity Callbacks
    void Awake() {
        // mark inst
        if (inst) {
            // A later copy is destroyed so the first registered instance stays.
            Destroy(gameObject);
        } else {
            inst = this;
            DontDestroyOnLoad(gameObject);
        }

        SceneManager.sceneLoaded += OnSceneLoad;
    }

    void OnSceneLoad(Scene _scn, LoadSceneMode _lsm) {
        // BEGIN GAME
        if (SceneManager.GetActiveScene().name == "preloader") {
            SceneManager.LoadScene("mainMenu");
        }

        // Fade In
        Instantiate(fadeInCanvas);
    }

    void Update() {
        // Return to main menu
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("mainMenu");
        }
    }

    // PUBLIC FUNCTIONS
    public void LoadNextLevel() {
        // Fade Out
        Instantiate(fadeOutCanvas);
    }

    public void ReloadLevel() {
        // load current level
        Application.LoadLevel(Application.loadedLevel);
    }

    public void GameOver() {
        ReloadLevel();
    }
}
