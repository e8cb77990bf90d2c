/*
 * Destroys its own game object 0.2 seconds after it starts.
 */
using System;
using UnityEngine;

public class Hammer : MonoBehaviour {
    public Hammer() {
    }

    private void Start() {
        UnityEngine.Object.Destroy(base.gameObject, 0.2f);
    }

    private void Update() {
    }
}
