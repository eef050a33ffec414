/*
 * Teleports the object tagged ball to a fixed reset position whenever any collider enters this
 * trigger.
 */
using UnityEngine;

public class _TopAlaniTerkOnlemeCode : MonoBehaviour {

	GameObject ball;

	void Start () {
		Init();
	}
	
	void Update () {
		
	}

	void Init(){
		ball = GameObject.FindGameObjectWithTag("ball");
	}

	void OnTriggerEnter(Collider other) {
		ball.transform.position = new Vector3(0f, -0.81f, -0.7f);
	}
}
