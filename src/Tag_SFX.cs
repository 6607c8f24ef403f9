/*
 * Mutes its audio source if sfxEnabled is off, read only once in Awake.
 */
using UnityEngine;

public class Tag_SFX : MonoBehaviour {

    AudioSource aud;



    // Unity Callbacks
	void Awake () {
        aud = GetComponent<AudioSource>();

        aud.mute = !Manager_Game.inst.sfxEnabled;
	}
}
