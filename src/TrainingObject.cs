using UnityEngine;

/// <summary>
/// The training character's kicks. A kick needs the training ball at the character's feet and
/// goes toward the running level's target.
/// </summary>
public class TrainingObject : MonoBehaviour {

	public void Pass() {
		// A pass rolls flat along the ground.
		if (Kick(10f, 0f)) {
			AudioManager.instance.PassAudioSourceActive(true);
		}
	}

	public void Shot() {
		// A shot is fast and lifted.
		if (Kick(18f, 3f)) {
			AudioManager.instance.KickAudioSourceActive(true);
		}
	}

	bool Kick(float speed, float lift) {
		GameObject ball = GameManager.instance.ballTrainingObject;
		Vector3 gap = ball.transform.position - transform.position;
		gap.y = 0f;
		if (gap.magnitude > 1.2f || TrainingLevel.current == null || TrainingLevel.current.Target() == null) {
			return false;
		}
		Vector3 direction = TrainingLevel.current.Target().transform.position - ball.transform.position;
		direction.y = 0f;
		ball.GetComponent<Rigidbody>().velocity = direction.normalized * speed + Vector3.up * lift;
		return true;
	}
}
