/*
 * On touching the assigned ball, marks possession and sets the ball's velocity to four times this
 * character's CharacterController velocity.
 */
using UnityEngine;

public class BallControl : MonoBehaviour
{
	public Collider bolaCollider;
	public bool posseBola;

	void OnCollisionEnter(Collision collision){
		if (collision.collider == bolaCollider) {
			posseBola = true;
			bolaCollider.gameObject.GetComponent<Rigidbody> ().velocity = gameObject.GetComponent<CharacterController> ().velocity*4;
		}
	}
}
