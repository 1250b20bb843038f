using UnityEngine;

/// <summary>
/// Turns a player's model to face where it runs, kicks or where the ball is.
/// </summary>
public class PlayerRotation : MonoBehaviour {

	public float rotationSpeed = 10f;

	/// <summary>
	/// The direction comes as (z, x) of the world. With now the model faces it at once, otherwise
	/// it turns part of the way each frame. A zero direction leaves the model as it is.
	/// </summary>
	public void ApplyPlayerRotation(Vector2 direction, bool now) {
		if (direction.magnitude < 0.001f) {
			return;
		}
		Quaternion target = Quaternion.LookRotation(new Vector3(direction.y, 0f, direction.x));
		if (now) {
			transform.rotation = target;
		} else {
			transform.rotation = Quaternion.Slerp(transform.rotation, target, rotationSpeed * Time.deltaTime);
		}
	}

	public void ApplyLookAtBall() {
		Vector3 toBall = GameManager.instance.ballObject.transform.position - transform.position;
		ApplyPlayerRotation(new Vector2(toBall.z, toBall.x), false);
	}
}
