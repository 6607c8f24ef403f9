/*
 * Waits _time seconds, then shrinks the object evenly by one unit of scale per second and destroys
 * it once the scale falls below 0.1.
 */
using UnityEngine;
using System.Collections;

public class Util_Destroy : MonoBehaviour {

    [SerializeField]
    float _time = 1f;
    bool _waited;

    // Unity Callbacks
	void Start () {
	}

    void Wait() {
        StartCoroutine(WaitCo());
    }

    IEnumerator WaitCo() {
        yield return new WaitForSeconds(_time);
        _waited = true;
    }
    void Update () {
        // Starts another timer each frame; the timer started on the first frame sets _waited after
        // _time seconds.
        Wait();
        if (!_waited) return;
        Vector3 scale = transform.localScale;
        scale.x -= Time.deltaTime;
        transform.localScale = new Vector3(scale.x, scale.x, 1);
        if (scale.x < 0.1f) {
            Destroy(gameObject);
        }
	}
}
