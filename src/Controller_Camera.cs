/*
 * Keeps one camera instance that eases toward a target each frame, separately on each axis, and
 * can shake. Pressing H starts a shake that adds random offsets for shakeDuration seconds; the
 * follow step then eases from the shaken position, so shaking and following combine in the same
 * Update.
 */
using UnityEngine;

public class Controller_Camera : MonoBehaviour {
    // STATIC
    public static Controller_Camera inst;
    const float smoothTimeMax = 1.5f;
    const float smoothTimeMin = 0.05f;

    // REFERENCES
    [SerializeField] Transform target;

    // FIELDS
    Vector2 velocity = Vector2.zero;

    [SerializeField] [Range(smoothTimeMin, smoothTimeMax)] float smoothTimeX = 0.5f;
    [SerializeField] [Range(smoothTimeMin, smoothTimeMax)] float smoothTimeY = 0.5f;

    [Space(15)]
    [SerializeField] float shakePower = 1f;
    [SerializeField] float shakeDuration = 1f;
    float shakeTimer = 0f;

    // Unity Callbacks
    void Awake() {
        // mark inst
        if (inst) {
            // Removes only this component, not the camera object, when an instance is already
            // registered.
            Destroy(this);
        }  else if (!inst) {
            inst = this;
        }
    }

    void Update () {
        if (Input.GetKeyDown(KeyCode.H)) {
            shakeTimer = shakeDuration;
        }

        if (shakeTimer > 0f) {
            Vector2 shakePos = Random.insideUnitCircle * shakePower;

            // The offset's radius is at most shakePower, and z is kept so the camera's depth stays
            // the same.
            transform.position = new Vector3(transform.position.x + shakePos.x,
                transform.position.y + shakePos.y,
                transform.position.z);

            shakeTimer -= Time.deltaTime;
        }

        FollowTarget(target);
	}

    void FollowTarget(Transform _target) {
        if (!_target) {
            // With no target, the camera eases back toward the world origin.
            SmoothMove(Vector2.zero);
            return;
        }
        SmoothMove(_target.position);
    }

    void SmoothMove(Vector2 _point) {
        float posX = Mathf.SmoothDamp(transform.position.x, _point.x, ref velocity.x, smoothTimeX);
        float posY = Mathf.SmoothDamp(transform.position.y, _point.y, ref velocity.y, smoothTimeY);

        transform.position = new Vector3(
            posX,
            posY,
            transform.position.z);
    }
}
