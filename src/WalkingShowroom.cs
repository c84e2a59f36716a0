/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class WalkingShowroom : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}
}
