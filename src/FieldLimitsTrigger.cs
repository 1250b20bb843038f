/*
 * Turns the ball leaving the pitch into a match restart. When the assigned ball collider enters
 * this trigger, it stores the ball's local position in GameManager.ballExitPosition and sets
 * MatchManager.stopedGame. It then starts the throw-in, goal-kick, corner or goal coroutine chosen
 * by limitType.
 */
using UnityEngine;

public class FieldLimitsTrigger : MonoBehaviour {

	public enum LimitTypes
	{
		LateralLeste,
		LateralOeste,
		FundoNorteLeste,
		FundoNorteOeste,
		FundoSulLeste,
		FundoSulOeste,
		GolNorte,
		GolSul
	}

	public LimitTypes limitType;
	public Collider ballCollider;

	GameManager gameManager;
	MatchManager matchManager;

	void Start () {
		gameManager = GameManager.instance;
		matchManager = MatchManager.instance;
	}

	void OnTriggerEnter (Collider collider)
	{
		if (collider == ballCollider)
		{
			// The restart coroutine clears stopedGame. Until then, further entries are ignored, so
			// touching a second boundary trigger cannot start a second restart.
			if (matchManager.stopedGame)
				return;

			// This must be set before the coroutine starts, because ThrowIn places the ball from
			// ballExitPosition after its wait.
			gameManager.ballExitPosition = gameManager.ballObject.transform.localPosition;
			matchManager.stopedGame = true;

			// The coroutines run on this component, so disabling this object stops them.
			switch (limitType) {
			case LimitTypes.LateralLeste:
				StartCoroutine (matchManager.ThrowIn ("LateralLeste"));
				break;
			case LimitTypes.LateralOeste:
				StartCoroutine (matchManager.ThrowIn ("LateralOeste"));
				break;

			case LimitTypes.FundoNorteLeste:
				
				// At the north end, a home last touch gives a goal kick and otherwise a corner.
				// The south cases below reverse this.
				if (matchManager.isLastTouchHome)
					StartCoroutine (matchManager.GoalKick ("FundoNorteLeste"));
				else
					StartCoroutine (matchManager.CornerKick ("FundoNorteLeste"));
				break;
			case LimitTypes.FundoNorteOeste:

				if (matchManager.isLastTouchHome)
					StartCoroutine (matchManager.GoalKick ("FundoNorteOeste"));
				else 
					StartCoroutine (matchManager.CornerKick ("FundoNorteOeste"));
				break;
			case LimitTypes.FundoSulLeste:

				if (matchManager.isLastTouchHome)
					StartCoroutine (matchManager.CornerKick ("FundoSulLeste"));
				else
					StartCoroutine (matchManager.GoalKick ("FundoSulLeste"));
				
				break;

			case LimitTypes.FundoSulOeste:
				
				if (matchManager.isLastTouchHome)
					StartCoroutine (matchManager.CornerKick ("FundoSulOeste"));
				else
					StartCoroutine (matchManager.GoalKick ("FundoSulOeste"));
				break;
				
			// The north goal calls Goal(true), which adds to homeScore. The south goal adds to
			// awayScore.
			case LimitTypes.GolNorte:
			
				StartCoroutine (matchManager.Goal (true));
				break;
			case LimitTypes.GolSul:

				StartCoroutine (matchManager.Goal (false));
				break;

			default:
				break;
			}

		} 
	}
}
