/*
 * Mutes its audio source while bgmEnabled is off, rechecked each frame.
 */
using UnityEngine;

public class Tag_BGM : MonoBehaviour {

    AudioSource aud;

	// Unity Callbacks
	void Awake () {
        aud = GetComponent<AudioSource>();
	}

    void Update() {
        aud.mute = !Manager_Game.inst.bgmEnabled;
    }
}
