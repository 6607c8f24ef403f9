/*
 * Spawns the burst object at its own position and removes itself when it collides with anything
 * tagged DANGER.
 */
using UnityEngine;

public class Controller_Heart : MonoBehaviour {

    // OBJECT REFERENCES
    [SerializeField] GameObject burst;

  
    // Unity Callbacks
    void Start() {
    }

    void Update() {
	}

    void OnCollisionEnter2D(Collision2D collision) {
        if (collision.gameObject.tag == "DANGER") {
            Instantiate(burst, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
