/*
 * Pushes the ball back against its direction of travel with an impulse whenever it collides with
 * this border.
 */
using UnityEngine;

public class _BorderCollider : MonoBehaviour {

	void Start () {
		
	}
	

	void Update () {
		
	}

	private void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "Ball"){
            // The impulse is the reversed unit velocity times frame time times 110.
            col.rigidbody.AddForce(-col.rigidbody.velocity.normalized * Time.deltaTime * 110f , ForceMode.Impulse);
			Debug.Log("ball carpti ......");
        }
    }

}
