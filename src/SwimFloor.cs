/*
 * A trigger that calls StartSwim on the CharController of a Player-tagged collider when it enters,
 * and StopSwim when it leaves.
 */
using UnityEngine;

public class SwimFloor : MonoBehaviour {

    void OnTriggerEnter(Collider _collider) {
        if (_collider.tag == "Player") {
            _collider.GetComponent<CharController>().StartSwim();
        }
    }

    void OnTriggerExit(Collider _collider) {
        if (_collider.tag == "Player") {
            _collider.GetComponent<CharController>().StopSwim();
        }
    }
}
