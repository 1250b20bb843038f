using UnityEngine;

/// <summary>
/// One level of a training drill. ResetPositions starts a round; Update counts its seconds down
/// and ends it once through GameManager.TrainingRoundOutput: won when the drill's goal is met
/// (drill 0 the ball in the goal, drill 1 the ball at the teammate, drill 2 the ball won from the
/// opponent), lost when the time is up.
/// </summary>
public class TrainingLevel : MonoBehaviour {

	public static TrainingLevel current;

	public GameObject ballStartPoint;
	public GameObject characterStartPoint;
	public GameObject goalObject;
	public GameObject teammateObject;
	public GameObject opponentObject;
	public int roundSeconds = 30;
	public float reachDistance = 1.5f;

	private float roundClock;
	private bool roundRunning;
	private Vector3 opponentBallOffset;

	public void ResetPositions() {
		GameManager gameManager = GameManager.instance;
		GameObject ball = gameManager.ballTrainingObject;
		GameObject character = gameManager.characterBehaviourTraining;
		current = this;

		ball.transform.position = ballStartPoint.transform.position;
		ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		character.transform.position = characterStartPoint.transform.position;
		character.transform.rotation = characterStartPoint.transform.rotation;
		character.GetComponent<BallControl>().posseBola = false;
		if (opponentObject != null) {
			opponentBallOffset = ball.transform.position - opponentObject.transform.position;
		}

		roundClock = roundSeconds;
		gameManager.TrainingTime = roundSeconds;
		GUIManager.instance.SetTrainingTimeLabel(roundSeconds);
		roundRunning = true;
		gameManager.isTrainingStarted = true;

		if (gameManager.currentTraining == 0) {
			// A lob up at 5 lands after 2 * 5 / g seconds, so this speed brings it to the
			// character's feet.
			Vector3 gap = character.transform.position - ball.transform.position;
			gap.y = 0f;
			ball.GetComponent<Rigidbody>().velocity = gap / (2f * 5f / 9.81f) + Vector3.up * 5f;
		}
	}

	/// <summary>
	/// The object a kick aims at: the teammate in drill 1, the goal otherwise.
	/// </summary>
	public GameObject Target() {
		return GameManager.instance.currentTraining == 1 ? teammateObject : goalObject;
	}

	void Update() {
		if (!roundRunning) {
			return;
		}
		GameManager gameManager = GameManager.instance;
		GameObject ball = gameManager.ballTrainingObject;
		bool ballWon = gameManager.characterBehaviourTraining.GetComponent<BallControl>().posseBola;

		// In drill 2 the opponent keeps the ball at its feet until the character takes it.
		if (gameManager.currentTraining == 2 && !ballWon && opponentObject != null) {
			ball.transform.position = opponentObject.transform.position + opponentBallOffset;
			ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		}

		roundClock -= Time.deltaTime;
		int seconds = roundClock > 0f ? Mathf.CeilToInt(roundClock) : 0;
		if (seconds != gameManager.TrainingTime) {
			gameManager.TrainingTime = seconds;
			GUIManager.instance.SetTrainingTimeLabel(seconds);
		}

		bool goalMet = false;
		if (gameManager.currentTraining == 0) {
			goalMet = (ball.transform.position - goalObject.transform.position).magnitude < reachDistance;
		} else if (gameManager.currentTraining == 1) {
			goalMet = (ball.transform.position - teammateObject.transform.position).magnitude < reachDistance;
		} else if (gameManager.currentTraining == 2) {
			goalMet = ballWon;
		}

		if (goalMet || roundClock <= 0f) {
			roundRunning = false;
			gameManager.TrainingRoundOutput(goalMet);
		}
	}
}
