/*
 * Fades a child text's alpha to zero and then destroys the object, starting after a delay or on
 * player input.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UI_FadeAfter : MonoBehaviour {
    // FIELDS
    bool fade;
    [SerializeField] bool hKey;
    [SerializeField]
    float seconds = 3f;
    Text text;
    float alpha;

    [SerializeField]
    float multiplier = 1f;

    void UIFade() {
        StartCoroutine("UIFadeCo");
    }

    IEnumerator UIFadeCo() {
        yield return new WaitForSeconds(seconds);
        fade = true;
    }
    void Awake() {
        text = GetComponentInChildren<Text>();
        alpha = 1.0f;
        UIFade();
    }
    void Update() {
        // Key input to activate fading
        if (!fade) {
            // Input starts the fade early: any horizontal axis input, or H when hKey is set.
            if (!hKey && Mathf.Abs(Input.GetAxisRaw("Horizontal")) > 0f) {
                fade = true;
            } else if (hKey && Input.GetKeyDown(KeyCode.H)) {
                fade = true;
            } else {
                return;
            }
        }

        // Decrement alpha
        if (alpha > 0f) {
            // Alpha drops by multiplier per second, so a multiplier of 2 fades from 1 to 0 in 0.5
            // seconds.
            alpha -= Time.deltaTime * multiplier;
            text.color = new Color(text.color.r, text.color.g, text.color.b, alpha);
        }

        if (alpha <= 0f) {
            Destroy(gameObject);
        }
    }
}
