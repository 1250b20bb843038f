/*
 * Drives one soccer player, either computer-controlled or steered by the user when isCharacter is
 * set. Each frame Update estimates velocity from the change in position, slides a formation anchor
 * with the ball, records distances that teammates read from each other, and for computer players
 * picks a movement target. Contact with a layer 8 collider, or the ball staying within 0.58 units
 * for 30 frames, triggers a kick: HitBall picks pass, shot, side touch or dribble on its own,
 * while HitBallCharacter follows joystick input and the flags set by Pass and Shoot. Team logic
 * relies on shared public fields such as ballPossession, runningToBall and ballDistance on every
 * player. Timed coroutines clear those flags again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Teammates and opponents must carry this same component, because several methods read their
/// public fields through GetComponent&lt;SoccerPlayerBehaviour&gt;.
/// </summary>
public class SoccerPlayerBehaviour : MonoBehaviour {
	public GameObject ballObject;
	public Transform[] fieldLimits;
	public GameObject[] teamPlayers;
	public GameObject[] otherPlayers;
	public GameObject[] goalTargets;
	public GameObject goalDefense;
	public GameObject startPosition;
	/// <summary>
	/// Movement speed in units per second. For the user's player it is overwritten from DataManager
	/// whenever RestartPlayer runs.
	/// </summary>
	public float SoccerPlayerSpeed;
	public float SoccerPlayerShoot;
	public float SoccerPlayerDefense;
	public float SoccerPlayerStamina;
	public float SoccerPlayerControl;
	public float SoccerPlayerPass;
	/// <summary>
	/// Sets the size of the formation shift. As the ball crosses the full field length, the anchor
	/// moves from 0 up to 2 * PositionOffsetZ.
	/// </summary>
	public float PositionOffsetZ;
	public float PositionOffsetX;
	public bool isCharacter;
	public bool isGoalkeeper;
	public bool isAway;
	public bool isManMarking;
	/// <summary>
	/// These distances are refreshed in each Update. Other players read them, so a reader may see
	/// the value from the previous frame.
	/// </summary>
	public float goalDistance;
	public float goalDefenseDistance;
	public float ballDistance;
	public float[] teamPlayersDistances;
	public float otherPlayersMinDistances;
	public string moveTarget;
	/// <summary>
	/// Set true when this player kicks. While any teammate has it set, isTeamPlayersHaveBall stops
	/// the others from chasing.
	/// </summary>
	public bool ballPossession;
	/// <summary>
	/// Teammates skip the near-ball chase branches while any of them has this set.
	/// </summary>
	public bool runningToBall;
	public int ballTouchs;
	public float speed;
	public Vector3 playerVel;
	private Vector3 lastPos;
	public Vector3 targetPosition;
	public Vector3 targetPositionMovement;
	public Vector3 initialPosition;
	public Quaternion initialRotation;
	/// <summary>
	/// Spawn position, captured in Awake before Start can move the player. It is the fixed base
	/// that the formation anchor is offset from.
	/// </summary>
	private Vector3 positionZero;
	/// <summary>
	/// A computer player only replaces targetPosition while this is true. Between refreshes it
	/// follows a snapshot of the ball rather than the ball's live position.
	/// </summary>
	public bool recalculateTarget;
	private CharacterController characterController;
	private Animator soccerPlayerAnimator;
	private PlayerRotation soccerPlayerRotation;
	public PlayerCustomization soccerPlayerCustomization;
	private AudioManager audioManager;
	/// <summary>
	/// Field extents and the ball's offset from the field limits, used to scale the formation
	/// anchor.
	/// </summary>
	private float fieldZ;
	private float fieldX;
	private float ballZ;
	private float ballX;
	/// <summary>
	/// Picked at random in SetBallPossession. TakeCorner reads it to mark one teammate as running
	/// to the ball.
	/// </summary>
	private int teamPlayersIndex;
	public bool performingPass;
	public bool recoveringFromTouch;
	/// <summary>
	/// LateUpdate pins every player except the goalkeeper to this height.
	/// </summary>
	private float initialY;
	/// <summary>
	/// Queued commands from Pass and Shoot. Each lasts 2.5 seconds unless a kick uses it first.
	/// </summary>
	public bool shotOnHold;
	public bool passOnHold;
	public float shotBarValue;
	public float passBarValue;
	public HitBallTypes hitballType;
	public MatchManager matchManager;
	private DataManager dataManager;
	/// <summary>
	/// Counts frames with the ball within 0.58 units and is only reset after a forced kick. Frames
	/// from separate approaches to the ball add up.
	/// </summary>
	public int ballStay;
	public ETCAxis axisX;
	public ETCAxis axisY;
	/// <summary>
	/// True for up to one second after a pass or shot. While it is set, Update skips all steering.
	/// </summary>
	public bool justHitBall;
	/// <summary>
	/// Set for the kick-off taker. The next HitBall passes to teamPlayers[1] instead of choosing a
	/// target.
	/// </summary>
	public bool initialTouch;
	public bool isStartPlayer;
	/// <summary>
	/// Dive state written by GoalKeeperTrigger and decayed by resetGoalKeeperJumping. Update feeds
	/// these values into the goalkeeper's movement.
	/// </summary>
	public bool isGoalkeeperJumping;
	public float jumpForce;
	public float rightForce;
	public float leftForce;

	/// <summary>
	/// Called when CharacterController.Move touches a collider. Computer players kick with HitBall,
	/// which ignores contacts while justHitBall is set. The user's player kicks with
	/// HitBallCharacter, which has no such check.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.layer == 8) {
			if (!isCharacter) {
				HitBall ();
			} else {
				HitBallCharacter ();
			}
		}
	}

	void Awake () {
		// Captured before Start, because Start calls SetStartPosition and that may teleport the
		// player.
		positionZero = transform.position;	
	}

	// Use this for initialization
	void Start () {
		characterController = GetComponent<CharacterController>();
		soccerPlayerAnimator = GetComponentInChildren<Animator>();
		soccerPlayerRotation = GetComponentInChildren<PlayerRotation>();
		soccerPlayerCustomization = GetComponentInChildren<PlayerCustomization>();
		lastPos = transform.position;
		initialPosition = transform.position;
		initialY = transform.position.y;
		initialRotation = transform.rotation;
		// Field extents are limit 0 minus limit 1 along x, and limit 0 minus limit 2 along z. For
		// example, limits at x = 30 and x = -30 give fieldX = 60.
		fieldX = fieldLimits [0].position.x - fieldLimits [1].position.x;
		fieldZ = fieldLimits[0].position.z - fieldLimits[2].position.z;
		matchManager = MatchManager.instance;
		dataManager = DataManager.instance;
		audioManager = AudioManager.instance;
		// SetStartPosition calls RestartPlayer, which stops this loop by name and starts it again,
		// so a single refresh loop is left running.
		StartCoroutine("PlayerTargetPosition");
		SetStartPosition();
	}

	// Update is called once per frame
	void Update () {
		float awayFactor = isAway ? 1f : 1f;
		// Velocity is a finite difference between frames. For example, moving 0.05 units in a 0.02
		// second frame gives 2.5 units per second.
		Vector3 deltaV = transform.position - lastPos;
		lastPos = transform.position;
		playerVel = deltaV / Time.deltaTime;
		// Ball offsets are measured from limits 1 and 2, so they run from 0 up to fieldX and
		// fieldZ.
		ballX = ballObject.transform.position.x - fieldLimits [1].position.x;
		ballZ = ballObject.transform.position.z - fieldLimits[2].position.z;
		// Worked example: with fieldZ = 60 and PositionOffsetZ = 5, a ball 45 units from limit 2
		// moves the anchor 45 * 10 / 60 = 7.5 units along z.
		initialPosition.z = positionZero.z + ballZ * (2.0f * PositionOffsetZ) / fieldZ * awayFactor;
		initialPosition.x = positionZero.x + ballX * (2.0f * PositionOffsetX) / fieldX;
		ballDistance = (ballObject.transform.position - characterController.transform.position).magnitude;
		goalDistance = (goalTargets[0].transform.position - transform.position).magnitude;
		goalDefenseDistance = (goalDefense.transform.position - transform.position).magnitude;
		// Clears the post-kick pause early once the ball is more than 6 units away, before
		// JustHitBallReset's one second ends.
		if (ballDistance > 6f) {
			justHitBall = false;
		}

		// Nearest opponent is searched only within 20 units; if none is closer, otherPlayerPos
		// stays at the origin and man-marking aims near the origin.
		float otherPlayerMinDistance = 20f;
		Vector3 otherPlayerPos = Vector3.zero;
		for (var i = 0; i < otherPlayers.Length; i++)
		{
			if((otherPlayers[i].transform.position - transform.position).magnitude < otherPlayerMinDistance)
			{
				otherPlayerMinDistance = (otherPlayers[i].transform.position - transform.position).magnitude;
				otherPlayerPos = otherPlayers[i].transform.position;
			}
		}
		otherPlayersMinDistances = otherPlayerMinDistance;

		// Above 0.4 units per second the running trigger fires, otherwise the idle trigger fires.
		// Both are set again every frame.
		if (playerVel.magnitude > 0.4f) {
			soccerPlayerAnimator.SetTrigger ("corrida");
		} else {
			soccerPlayerAnimator.SetTrigger ("idle");
		}
		// Distances and animation above still update during a stoppage or right after a kick. Only
		// steering and forced kicks are skipped.
		if (matchManager.stopedGame || justHitBall) {
			return;
		}

		if (isCharacter) {
			// For the user's player this is only an assist: within 2 units, and with no teammate
			// in possession, the player is pulled toward the ball.
			if (ballDistance < 2f && !isTeamPlayersHaveBall()) {
				targetPosition = ballObject.transform.position;
				Vector3 direction = (targetPosition - characterController.transform.position).normalized * SoccerPlayerSpeed * Time.deltaTime;
				soccerPlayerRotation.ApplyPlayerRotation(new Vector2(direction.normalized.z, direction.normalized.x), false);
				characterController.Move (new Vector3 (direction.x, 0.0f , direction.z));
			}

			// The forced kick depends on frame count, so its timing follows the frame rate. For
			// example, 30 frames at 60 fps is half a second.
			if (ballDistance < 0.58f) {
				ballStay ++;
				if(ballStay >= 30 && !justHitBall)
				{
					HitBallCharacter();
					ballStay = 0;
				}
			}

			
		} else {
			if (ballDistance < 0.58f) {
				ballStay ++;
				if(ballStay >= 30 && !justHitBall)
				{
					HitBall();
					ballStay = 0;
				}
			}
		
			// Arriving within 1 unit of the target asks for a new target straight away, without
			// waiting for the one-second refresh.
			if((targetPosition - transform.position).magnitude < 1f)
				recalculateTarget = true;
			
			// Chase rules, checked in order. First: within 3 units, with no teammate holding or
			// chasing the ball. Second: within 6 units, while the opponent nearest the ball is
			// farther from its goalTargets[0] than this team's nearest player is from its
			// goalDefense. This branch also requires this player and the ball to be closer to
			// goalDefense than that opponent is to its target, and it does not check teammates'
			// runningToBall. Third: the team's closest player to the ball. Fourth: a goalkeeper
			// within 3 units.
			if (ballDistance < 3f && !isTeamPlayersHaveBall() && !isTeamPlayersRunToBall()) {
				if (recalculateTarget && !recoveringFromTouch) {
					targetPosition = ballObject.transform.position;
					recalculateTarget = false;
				}

				runningToBall = true;
			} else if(ballDistance < 6f && GetTeamPlayerClosestToBall().GetComponent<SoccerPlayerBehaviour>().goalDefenseDistance > GetTeamOtherClosestToBall().GetComponent<SoccerPlayerBehaviour>().goalDistance && goalDefenseDistance < GetTeamOtherClosestToBall().GetComponent<SoccerPlayerBehaviour>().goalDistance  && (ballObject.transform.position - goalDefense.transform.position).magnitude < GetTeamOtherClosestToBall().GetComponent<SoccerPlayerBehaviour>().goalDistance && !isTeamPlayersHaveBall()){
				if (recalculateTarget && !recoveringFromTouch) {
					targetPosition = ballObject.transform.position;
					recalculateTarget = false;
				}
				
				runningToBall = true;
			}else if (isClosestToBall () && !isTeamPlayersHaveBall() && !isTeamPlayersRunToBall()) {
				if (recalculateTarget && !recoveringFromTouch) {
						targetPosition = ballObject.transform.position;
						recalculateTarget = false;
				}
	
				runningToBall = true;
			} else if (isGoalkeeper && ballDistance < 3f && !isTeamPlayersHaveBall()) {
				if (recalculateTarget && !recoveringFromTouch) {
					targetPosition = ballObject.transform.position;
					recalculateTarget = false;
				}
			} else {
				if (!isTeamPlayersHaveBall () && isManMarking) {
					if (recalculateTarget && !recoveringFromTouch) {
						// Man-marking stands 2 units from the nearest opponent along z, using +2
						// for the away side and -2 for the home side.
						targetPosition = (otherPlayerPos + new Vector3 (0.2f, 0.2f, isAway ? 2.0f : -2.0f));
						recalculateTarget = false;
					}
				} else {
					if (recalculateTarget && !recoveringFromTouch) {
						targetPosition = initialPosition + new Vector3(0.1f,0.1f,0.1f);
						recalculateTarget = false;
					}
				}

				// Only this fallback branch clears runningToBall, so a player keeps that flag
				// while any chase branch matches.
				runningToBall = false;
			}

			// The goalkeeper moves every frame without the 0.1 unit stop, and the dive forces are
			// added to its steering. The side forces are mirrored for the away side, so triggerID
			// 0 pushes +x at home and -x away.
			if (isGoalkeeper) {
				if (ballDistance > 10f) {
					soccerPlayerRotation.ApplyLookAtBall ();
				}

				Vector3 direction;
				direction = (targetPosition - characterController.transform.position).normalized;
				direction *= SoccerPlayerSpeed;
				// Vertical speed is jumpForce minus 100 * deltaTime. For example, with jumpForce 4
				// at 0.02 s it is 4 - 2 = 2, rising 0.04 units that frame. Once jumpForce is
				// cleared it is -2, so the keeper sinks back; LateUpdate does not pin goalkeepers.
				direction.y = jumpForce;
				direction.x += rightForce * (isAway ? -1f : 1f);
				direction.x -= leftForce * (isAway ? -1f : 1f);
				direction.y -= 100 * Time.deltaTime;

				characterController.Move (direction * Time.deltaTime);
			} else {
				// Movement stops within 0.1 units of the target. y is dropped, so outfield players
				// move only on the ground plane.
				if ((targetPosition - characterController.transform.position).magnitude > 0.1f) {
					Vector3 direction = (targetPosition - characterController.transform.position).normalized * SoccerPlayerSpeed * Time.deltaTime;
					// A player moving faster than 0.4 faces its direction of travel. Otherwise it
					// turns to the ball, unless a goalkeeper dive is in progress.
					if (playerVel.magnitude > 0.4f) {
						soccerPlayerRotation.ApplyPlayerRotation (new Vector2 (direction.normalized.z, direction.normalized.x), false);
					} else if(!isGoalkeeperJumping){
						soccerPlayerRotation.ApplyLookAtBall ();
					}
					characterController.Move (new Vector3 (direction.x, 0.0f , direction.z));
				}
			}
		}
	}

	/// <summary>
	/// Restarts itself every second with no end; RestartPlayer stops the loop and starts it again.
	/// </summary>
	public IEnumerator PlayerTargetPosition()
	{
		// The flag is raised at the start of each cycle, so the first refresh happens right away
		// rather than after one second.
		recalculateTarget = true;
		yield return new WaitForSeconds(1.0f);
		StartCoroutine("PlayerTargetPosition");
	}

	void LateUpdate()
	{
		
		// Runs after all Updates, so any height gained from Move or collisions this frame is
		// removed before rendering.
		if (transform.position.y != initialY && !isGoalkeeper) {
			transform.position = new Vector3 (transform.position.x, initialY, transform.position.z);
		}
	}

	public void StartMatch()
	{
		// The user's player gets the chosen look and computer players get a random one.
		if (isCharacter) {
			soccerPlayerCustomization.CharacterCustomization ();
		} else {
			soccerPlayerCustomization.RandomCustomization ();
		}
	}

	/// <summary>
	/// Restarting ResetPass gives each press a fresh 2.5 second window. Clearing shotOnHold makes
	/// pass and shot exclusive, so the last press wins.
	/// </summary>
	public void Pass()
	{
		passOnHold = true;
		shotOnHold = false;
		StopCoroutine ("ResetPass");
		StartCoroutine ("ResetPass");
	}

	IEnumerator ResetPass()
	{
		yield return new WaitForSeconds (2.5f);
		passOnHold = false;
	}

	public void Shoot()
	{
		shotOnHold = true;
		passOnHold = false;
		StopCoroutine ("ResetShoot");
		StartCoroutine ("ResetShoot");
	}

	IEnumerator ResetShoot()
	{
		yield return new WaitForSeconds (2.5f);
		shotOnHold = false;
	}

	public void Dribble()
	{
		
	}

	public void Tackle()
	{

	}

	public void Receive()
	{

	}

	public void TakeCorner()
	{
		Vector3 objTarget = Vector3.zero;
		Vector3 targetFactor = !isAway ? new Vector3(0f, 0f, 2f) : new Vector3(0f, 0f, -2f);
		// The target starts at the world origin. A teammate replaces it when that teammate is
		// nearer this player than the current target point is. Stored points are shifted 2 units
		// along z (+ for home, - for away), and later comparisons use the shifted point.
		for (var i = 0; i < teamPlayers.Length; i++)
		{
			if((objTarget - transform.position).magnitude > (teamPlayers[i].transform.position - transform.position).magnitude)
			{
				objTarget = teamPlayers[i].transform.position + targetFactor;
			}
		}

		performingPass = true;
		Vector3 passForce;
		float maxMag = 15f;
		// The kick aims at the chosen objTarget.
		// Each axis is capped at 15 by scaling the whole vector, so direction is kept. Example:
		// (30, 3, 10) becomes (15, 1.5, 5).
		passForce = (objTarget - transform.position) + new Vector3(Random.Range(0.1f, 1f), 3f, Random.Range(0.1f, 1f));
		if (passForce.x > maxMag || passForce.x < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.x);
		}

		if (passForce.z > maxMag || passForce.z < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.z);
		}
		// Height is forced to 3 after capping, so the capping only shrinks the horizontal speed.
		passForce.y = 3f;
		// Marks the teammate at teamPlayersIndex as running to the ball. That index is re-rolled
		// in SetBallPossession.
		teamPlayers[teamPlayersIndex].GetComponent<SoccerPlayerBehaviour>().runningToBall = true;
		runningToBall = false;
		ballObject.GetComponent<Rigidbody> ().velocity = passForce;
	}

	/// <summary>
	/// Uses the same targeting and capped kick as TakeCorner, but marks no teammate as running.
	/// </summary>
	public void TakeThrowIn()
	{
		Vector3 objTarget = Vector3.zero;
		Vector3 targetFactor = !isAway ? new Vector3(0f, 0f, 2f) : new Vector3(0f, 0f, -2f);
		for (var i = 0; i < teamPlayers.Length; i++)
		{
			if((objTarget - transform.position).magnitude > (teamPlayers[i].transform.position - transform.position).magnitude)
			{
				objTarget = teamPlayers[i].transform.position + targetFactor;
			}
		}
		
		performingPass = true;
		Vector3 passForce;
		float maxMag = 15f;
		passForce = (objTarget - transform.position) + new Vector3(Random.Range(0.1f, 1f), 3f, Random.Range(0.1f, 1f));
		if (passForce.x > maxMag || passForce.x < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.x);
		}
		
		if (passForce.z > maxMag || passForce.z < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.z);
		}
		passForce.y = 3f;
		runningToBall = false;
		ballObject.GetComponent<Rigidbody> ().velocity = passForce;
	}

	/// <summary>
	/// Same kick as TakeThrowIn, aimed at a teammate chosen by distance from the origin-seeded
	/// search.
	/// </summary>
	public void TakeGoalKick()
	{
		Vector3 objTarget = Vector3.zero;
		Vector3 targetFactor = !isAway ? new Vector3(0f, 0f, 2f) : new Vector3(0f, 0f, -2f);
		for (var i = 0; i < teamPlayers.Length; i++)
		{
			if((objTarget - transform.position).magnitude > (teamPlayers[i].transform.position - transform.position).magnitude)
			{
				objTarget = teamPlayers[i].transform.position + targetFactor;
			}
		}
		
		performingPass = true;
		Vector3 passForce;
		float maxMag = 15f;
		passForce = (objTarget - transform.position) + new Vector3(Random.Range(0.1f, 1f), 3f, Random.Range(0.1f, 1f));
		if (passForce.x > maxMag || passForce.x < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.x);
		}
		
		if (passForce.z > maxMag || passForce.z < -maxMag) {
			passForce *= Mathf.Abs(maxMag / passForce.z);
		}
		passForce.y = 3f;
		runningToBall = false;
		ballObject.GetComponent<Rigidbody> ().velocity = passForce;
	}

	public void HitBall()
	{
		// The last-touch side is recorded before the justHitBall check, so even an ignored contact
		// updates it.
		matchManager.isLastTouchHome = !isAway;

		if (justHitBall)
			return;

		matchManager.isLastTouchCharacter = false;
		recalculateTarget = true;
		Vector3 objTarget = Vector3.zero;
		Vector3 teamTarget = Vector3.zero;
		Vector3 teamTargetPlayer = Vector3.zero;
		Vector3 teamTargetJump = Vector3.zero;
		// Stays true only if no teammate within 12 units is nearer to goal than this player. Each
		// teammate's goalDistance is measured to its own goalTargets[0].
		bool TeamPlayerCloseToOtherGoal = true;
		bool targetIsGoal = false;
		float teamPlayerBehind = 0f;
		float teamGoalDistance = 100f;

		Vector3 targetFactor = !isAway ? new Vector3(0f, 0f, 2f) : new Vector3(0f, 0f, -2f);

		// Possession is counted once per touch, not over time.
		if (isAway) {
			matchManager.awayPosesion += 1;
		} else {
			matchManager.homePosesion += 1;
		}

		// A pass is counted when the next touch after a pass comes from a player on the same side.
		if (isAway) {
			if (matchManager.lastTouchObjective == "AwayPass") {
				matchManager.awayPasses += 1;
			}
		} else {
			if (matchManager.lastTouchObjective == "HomePass") {
				matchManager.homePasses += 1;
			}
		}

		// Only teammates within 12 units are considered for any pass target.
		for (var i = 0; i < teamPlayers.Length; i++)
		{
			if((teamPlayers[i].transform.position - transform.position).magnitude < 12f)
			{
				if(isAway){
					if(Vector3.Angle(playerVel, objTarget - transform.position) > Vector3.Angle(playerVel, teamPlayers[i].transform.position - transform.position))
						objTarget = teamPlayers[i].transform.position + targetFactor;
				}else{
					if(Vector3.Angle(playerVel, objTarget - transform.position) > Vector3.Angle(playerVel, teamPlayers[i].transform.position - transform.position))
						objTarget = teamPlayers[i].transform.position + targetFactor;
				}

				// teamTarget ends as the shifted point of the nearest teammate within 12 units. It
				// stays zero if there is none, which the checks below rely on.
				if((teamTarget - transform.position).magnitude > (teamPlayers[i].transform.position - transform.position).magnitude)
				{
					teamTarget = teamPlayers[i].transform.position + targetFactor;
				}

				if(teamPlayerBehind > teamPlayers[i].gameObject.GetComponent<SoccerPlayerBehaviour>().otherPlayersMinDistances && (teamPlayers[i].transform.position.z - transform.position.z) < 2f)
				{
					teamTargetPlayer = teamPlayers[i].transform.position + targetFactor;
					teamPlayerBehind = teamPlayers[i].gameObject.GetComponent<SoccerPlayerBehaviour>().otherPlayersMinDistances;
				}

				if(goalDistance > teamPlayers[i].gameObject.GetComponent<SoccerPlayerBehaviour>().goalDistance)
				{
					TeamPlayerCloseToOtherGoal = false;
				}

				// teamTargetJump is the nearest teammate, within 12 units, who is closer to goal
				// than this player. The starting value of 100 exceeds any candidate distance.
				if(teamPlayers[i].gameObject.GetComponent<SoccerPlayerBehaviour>().goalDistance < goalDistance)
				{
					if((teamPlayers[i].gameObject.transform.position - transform.position).magnitude < teamGoalDistance)
					{
						teamTargetJump = teamPlayers[i].transform.position + targetFactor;
						teamGoalDistance = (teamPlayers[i].gameObject.transform.position - transform.position).magnitude;
					}
				}
			}
		}

		// Target priority: the kick-off pass to teamPlayers[1] first. Next, the goal if no nearby
		// teammate is closer to it or the goal is under 15 units away. Next, the nearest teammate
		// when an opponent is within 2 units. Next, the nearest teammate who is closer to goal.
		// Otherwise, the goal.
		if (initialTouch) {
			objTarget = teamPlayers [1].transform.position + targetFactor;
		} else {
			if(TeamPlayerCloseToOtherGoal || goalDistance < 15f)
			{
				objTarget = goalTargets[0].transform.position;
				targetIsGoal = true;
			}else if(teamTarget != Vector3.zero && otherPlayersMinDistances < 2f)
			{
				objTarget = teamTarget;
			}else if(teamTargetJump != Vector3.zero)
			{
				objTarget = teamTargetJump;
			}else{
				objTarget = goalTargets[0].transform.position;
				targetIsGoal = true;
			}
		}
		
		// Signed angle: Cross(up, toTarget) is horizontal and perpendicular to the target line,
		// and the sign of the dot product tells which side the velocity lies on. Example: with the
		// target along +z and velocity along +x, the cross is +x, the dot is positive, and the
		// angle is +90, which gives Right.
		Vector3 direction = Vector3.Cross(Vector3.up,(objTarget - transform.position));

		float ballAngle = Vector3.Angle (playerVel, (objTarget - transform.position));
		float angleSign = Mathf.Sign(Vector3.Dot(playerVel, direction));
		ballAngle = ballAngle * angleSign;

		ballTouchs ++;

		// Kick type priority: kick-off pass, then goalkeeper clearance, then side touches beyond
		// 85 degrees, then a shot if the goal is under 15 units away (a dribble otherwise), and
		// finally a pass.
		if(initialTouch)
		{
			hitballType = HitBallTypes.Pass;
			initialTouch = false;
		}else if (isGoalkeeper) {
			hitballType = HitBallTypes.Shoot;
		} else if (ballAngle > 85f) {
			hitballType = HitBallTypes.Right;
		} else if (ballAngle < -85f) {
			hitballType = HitBallTypes.Left;
		} else if (targetIsGoal) {
				if(goalDistance < 15f)
				{
					hitballType = HitBallTypes.Shoot;
				}else{
					hitballType = HitBallTypes.Dribble;
				}
		}else{
			hitballType = HitBallTypes.Pass;
		}

		GameManager.instance.SetBallPossessionFalse ();
		ballPossession = true;
		switch (hitballType) {
		case HitBallTypes.First:
			ballObject.GetComponent<Rigidbody> ().velocity = playerVel.normalized * 1f;
			matchManager.lastTouchObjective = "First";
			break;
		case HitBallTypes.Left:
			// The side touches rotate the running direction by 85 degrees about y and send the
			// ball at 5 units per second. Left uses +85 and Right uses -85.
			ballObject.GetComponent<Rigidbody> ().velocity = Quaternion.Euler (new Vector3 (0, 85f, 0)) * playerVel.normalized * 5f;
			matchManager.lastTouchObjective = "Left";
			break;
		case HitBallTypes.Right:
			ballObject.GetComponent<Rigidbody> ().velocity = Quaternion.Euler (new Vector3 (0, -85f, 0)) * playerVel.normalized * 5f;
			matchManager.lastTouchObjective = "Right";
			break;
		// Pass: justHitBall freezes steering for up to a second so the passer does not chase its
		// own pass.
		case HitBallTypes.Pass:
				GameManager.instance.SetBallPossessionFalse();
				StopCoroutine("JustHitBallReset");
				StartCoroutine("JustHitBallReset");
				performingPass = true;
				Vector3 passForce;
				float maxMag = 15f;
				// The ball speed equals the horizontal distance to the target plus a small random
				// offset. Any axis over 15 scales the whole vector down, and then height is fixed
				// at 3.
				passForce = (objTarget - transform.position) + new Vector3(Random.Range(0.1f, 1f), 3f, Random.Range(0.1f, 1f));
				soccerPlayerAnimator.SetTrigger ("chute");
				audioManager.PassAudioSourceActive(true);
				
				if (passForce.x > maxMag || passForce.x < -maxMag) {
					passForce *= Mathf.Abs(maxMag / passForce.x);
				}
				
				if (passForce.z > maxMag || passForce.z < -maxMag) {
					passForce *= Mathf.Abs(maxMag / passForce.z);
				}
				passForce.y = 3f;
				runningToBall = false;
				// The rotation helper takes (z, x) of the kick direction, and passing true here
				// turns the player to face the kick.
				soccerPlayerRotation.ApplyPlayerRotation(new Vector2(passForce.normalized.z, passForce.normalized.x), true);
				ballObject.GetComponent<Rigidbody> ().velocity = passForce;

				if (isAway) {
					matchManager.lastTouchObjective = "AwayPass";
				} else {
					matchManager.lastTouchObjective = "HomePass";
				}
			break;
		case HitBallTypes.Shoot:
				GameManager.instance.SetBallPossessionFalse();
				StopCoroutine("JustHitBallReset");
				StartCoroutine("JustHitBallReset");
				performingPass = true;
				Vector3 shootForce;
				float maxMagShoot = 15f;
				if(isGoalkeeper)
				{
					// A goalkeeper clearance is capped at 5 per axis instead of 15.
					maxMagShoot = 5f;
				}
			// The shot picks one of goalTargets at random, and height is later fixed at 6.
			shootForce = (goalTargets[Random.Range(0, goalTargets.Length)].transform.position - transform.position) + new Vector3(Random.Range(0.1f, 1f), 5f, Random.Range(0.1f, 1f));
				if (shootForce.x > maxMagShoot || shootForce.x < -maxMagShoot) {
					shootForce *= Mathf.Abs(maxMagShoot / shootForce.x);
				}
				
				if (shootForce.z > maxMagShoot || shootForce.z < -maxMagShoot) {
					shootForce *= Mathf.Abs(maxMagShoot / shootForce.z);
				}
				shootForce.y = 6f;
				runningToBall = false;
				soccerPlayerRotation.ApplyPlayerRotation(new Vector2(shootForce.normalized.z, shootForce.normalized.x), true);
				ballObject.GetComponent<Rigidbody> ().velocity = shootForce;
				soccerPlayerAnimator.SetTrigger ("chute");
				audioManager.KickAudioSourceActive(true);
				shotOnHold = false;

				if (isAway) {
					// Consecutive shots by the same side count once, because the counter only
					// rises when the previous objective was not that side's shot.
					if (matchManager.lastTouchObjective != "AwayShoot") {
						matchManager.awayShoots += 1;
					}
					matchManager.lastTouchObjective = "AwayShoot";
				} else {
					if (matchManager.lastTouchObjective != "HomeShoot") {
						matchManager.homeShoots += 1;
					}
					matchManager.lastTouchObjective = "HomeShoot";
				}
				
			
			break;
		// Dribble: justHitBall is not set, so the player keeps steering after the ball.
		case HitBallTypes.Dribble:
				Vector3 dribbleForce;
				// Each axis is capped at 6. Then the direction is turned by a random angle up to
				// 60 degrees either way. Example: a goal 30 units ahead along z gives (0, 0, 6)
				// before turning. Height is left as the raw offset.
				float maxMagDribble = 6f;
				dribbleForce = (goalTargets[Random.Range(0, goalTargets.Length)].transform.position - transform.position);
				if (dribbleForce.x > maxMagDribble || dribbleForce.x < -maxMagDribble) {
					dribbleForce *= Mathf.Abs(maxMagDribble / dribbleForce.x);
				}
				
				if (dribbleForce.z > maxMagDribble || dribbleForce.z < -maxMagDribble) {
					dribbleForce *= Mathf.Abs(maxMagDribble / dribbleForce.z);
				}

				dribbleForce = Quaternion.Euler (new Vector3 (0, Random.Range(-60f, 60f), 0)) * dribbleForce;

				ballObject.GetComponent<Rigidbody> ().velocity = dribbleForce;
				matchManager.lastTouchObjective = "Dribble";
			break;
		}
	}

	public void HitBallCharacter()
	{
		matchManager.isLastTouchHome = !isAway;
		matchManager.isLastTouchCharacter = true;
		Vector3 objTarget;
		// Without stick input, the aim stays the current velocity.
		objTarget = playerVel;
		GameManager.instance.SetBallPossessionFalse ();
		ballPossession = true;

		// Stick directions map to world axes: up gives -x, down gives +x, left gives -z and right
		// gives +z. Diagonals are rotated 45 degrees. For example, right plus down gives roughly
		// (0.707, 0, 0.707).
		if (ETCInput.GetAxisPressedRight ("Horizontal") && ETCInput.GetAxisPressedDown ("Vertical")) {
			objTarget = Quaternion.Euler (new Vector3 (0, -45f, 0)) * Vector3.right;
		} else if (ETCInput.GetAxisPressedRight ("Horizontal") && ETCInput.GetAxisPressedUp ("Vertical")) {
			objTarget = Quaternion.Euler (new Vector3 (0, 45f, 0)) * Vector3.left;
		} else if (ETCInput.GetAxisPressedLeft ("Horizontal") && ETCInput.GetAxisPressedDown ("Vertical")) {
			objTarget = Quaternion.Euler (new Vector3 (0, 45f, 0)) * Vector3.right;
		} else if (ETCInput.GetAxisPressedLeft ("Horizontal") && ETCInput.GetAxisPressedUp ("Vertical")) {
			objTarget = Quaternion.Euler (new Vector3 (0, -45f, 0)) * Vector3.left;
		} else if (ETCInput.GetAxisPressedUp ("Vertical")) {
			objTarget = Vector3.left;
		} else if (ETCInput.GetAxisPressedDown ("Vertical")) {
			objTarget = Vector3.right;
		} else if (ETCInput.GetAxisPressedLeft ("Horizontal")) {
			objTarget = Vector3.back;
		} else if (ETCInput.GetAxisPressedRight ("Horizontal")) {
			objTarget = Vector3.forward;
		}

		if (isAway) {
			if (matchManager.lastTouchObjective == "AwayPass") {
				matchManager.awayPasses += 1;
			}
		} else {
			if (matchManager.lastTouchObjective == "HomePass") {
				matchManager.homePasses += 1;
			}
		}
		
		// A queued pass takes priority over a queued shot. With neither queued, the ball gets a
		// short touch along the aim.
		if (passOnHold) {
			GameManager.instance.SetBallPossessionFalse ();
			StopCoroutine("JustHitBallReset");
			StartCoroutine("JustHitBallReset");
			soccerPlayerAnimator.SetTrigger ("chute");
			audioManager.PassAudioSourceActive(true);
			Vector3 targetPlayerDirection = Vector3.zero;
			// The teammate within 30 units closest in angle to the aim is the target.
			float targetPlayerDirectionScore = 180;
			Vector3 targetFactor = !isAway ? new Vector3(0f, 0f, 2f) : new Vector3(0f, 0f, -2f);

			for (var i = 0; i < teamPlayers.Length; i++)
			{
				if((teamPlayers[i].transform.position - transform.position).magnitude < 30f)
				{
					float teamPlayerAngle = Vector3.Angle(objTarget, teamPlayers[i].transform.position - transform.position);
					if(targetPlayerDirectionScore > teamPlayerAngle)
					{
						targetPlayerDirection = teamPlayers[i].transform.position + targetFactor;
						targetPlayerDirectionScore = teamPlayerAngle;
					}
				}
			}

			Vector3 direction = Vector3.Cross(Vector3.up,(targetPlayerDirection - transform.position));
			float ballAngle = Vector3.Angle (objTarget, (targetPlayerDirection - transform.position));
			float angleSign = Mathf.Sign(Vector3.Dot(objTarget, direction));
			ballAngle = ballAngle * angleSign;

			Vector3 passForce = Vector3.zero;

			// If the chosen teammate is more than 85 degrees off the aim, the ball goes along the
			// aim turned back by 85 degrees, at 5 units per second. Otherwise it goes to the
			// teammate with the usual cap.
			if (ballAngle > 85f) {
				Vector3 objDirection;
				objDirection = Quaternion.Euler (new Vector3 (0, -85f, 0)) * objTarget + new Vector3 (Random.Range (0.1f, 1f), 3f, Random.Range (0.1f, 1f));
				passForce = objDirection.normalized * 5f;
			} else if (ballAngle < -85f) {
				Vector3 objDirection;
				objDirection = Quaternion.Euler (new Vector3 (0, 85f, 0)) * objTarget + new Vector3 (Random.Range (0.1f, 1f), 3f, Random.Range (0.1f, 1f));
				passForce = objDirection.normalized * 5f;
			} else {
				passForce = (targetPlayerDirection - transform.position) + new Vector3 (Random.Range (0.1f, 1f), 3f, Random.Range (0.1f, 1f));
			}
			
			float maxMag = 15f;
			if (passForce.x > maxMag || passForce.x < -maxMag) {
				passForce *= Mathf.Abs (maxMag / passForce.x);
			}
			
			if (passForce.z > maxMag || passForce.z < -maxMag) {
				passForce *= Mathf.Abs (maxMag / passForce.z);
			}
			passForce.y = 3f;
			runningToBall = false;
			soccerPlayerRotation.ApplyPlayerRotation(new Vector2(passForce.normalized.z, passForce.normalized.x), true);
			ballObject.GetComponent<Rigidbody> ().velocity = passForce;
			passOnHold = false;
			// Possession and performingPass are released two seconds later.
			StartCoroutine (SetBallPossession (false));
			if (isAway) {
				matchManager.lastTouchObjective = "AwayPass";
			} else {
				matchManager.lastTouchObjective = "HomePass";
			}
		} else if (shotOnHold) {
			GameManager.instance.SetBallPossessionFalse ();
			StopCoroutine("JustHitBallReset");
			StartCoroutine("JustHitBallReset");
			soccerPlayerAnimator.SetTrigger ("chute");
			audioManager.KickAudioSourceActive(true);
			Vector3 shootForce;
			// Shot power grows with skill. For example, SoccerPlayerShoot 0.5 (500 / 1000) gives a
			// cap of 15 + 4 = 19 per axis.
			float maxMagShoot = 15f + SoccerPlayerShoot * 8;
			shootForce = (goalTargets[Random.Range(0, goalTargets.Length)].transform.position - transform.position) + new Vector3(Random.Range(0.1f, 1f), 3f, Random.Range(0.1f, 1f));
			
			if (shootForce.x > maxMagShoot || shootForce.x < -maxMagShoot) {
				shootForce *= Mathf.Abs(maxMagShoot / shootForce.x);
			}
			
			if (shootForce.z > maxMagShoot || shootForce.z < -maxMagShoot) {
				shootForce *= Mathf.Abs(maxMagShoot / shootForce.z);
			}
			shootForce.y = 6f;
			runningToBall = false;
			soccerPlayerRotation.ApplyPlayerRotation(new Vector2(shootForce.normalized.z, shootForce.normalized.x), true);
			ballObject.GetComponent<Rigidbody> ().velocity = shootForce;
			shotOnHold = false;
			StartCoroutine(SetBallPossession(false));

			if (isAway) {
				if (matchManager.lastTouchObjective != "AwayShoot") {
					matchManager.awayShoots += 1;
				}
				matchManager.lastTouchObjective = "AwayShoot";
			} else {
				if (matchManager.lastTouchObjective != "HomeShoot") {
					matchManager.homeShoots += 1;
				}
				matchManager.lastTouchObjective = "HomeShoot";
			}
		} else {
			// For the plain touch, an aim more than 85 degrees away from the running direction is
			// pulled back to 85 degrees. Then a random turn of up to 25 degrees is added, and the
			// ball leaves at 5 units per second.
			Vector3 direction = Vector3.Cross(Vector3.up, objTarget);
			float ballAngle = Vector3.Angle (playerVel, objTarget);
			float angleSign = Mathf.Sign(Vector3.Dot(playerVel, direction));
			ballAngle = ballAngle * angleSign;
			
			if (ballAngle > 85f) {
				objTarget = Quaternion.Euler (new Vector3 (0f, -85f, 0f)) * playerVel;
			} else if (ballAngle < -85f) {
				objTarget = Quaternion.Euler (new Vector3 (0f, 85f, 0f)) * playerVel;
			}
			objTarget = Quaternion.Euler (new Vector3 (0, Random.Range(-25f, 25f), 0)) * objTarget;
			ballObject.GetComponent<Rigidbody> ().velocity = (objTarget.normalized)*5f;
		}
	}

	/// <summary>
	/// After 2 seconds this sets possession, clears performingPass, and re-rolls the teammate index
	/// that TakeCorner uses.
	/// </summary>
	IEnumerator SetBallPossession(bool possession)
	{
		yield return new WaitForSeconds (2.0f);
		ballPossession = possession;
		performingPass = false;
		teamPlayersIndex = Random.Range(0, teamPlayers.Length);
	}

	IEnumerator RecoverFromTouch()
	{
		// After 1.5 seconds this clears recoveringFromTouch, which had blocked target refreshes in
		// Update.
		yield return new WaitForSeconds (1.5f);
		recoveringFromTouch = false;
	}

	public Vector3 SoccerPlayerVelocity()
	{
		return playerVel;
	}

	/// <summary>
	/// Returns true if any listed teammate is in possession, and false for an empty list.
	/// </summary>
	public bool isTeamPlayersHaveBall()
	{
		bool hasBall = false;
		foreach(GameObject o in teamPlayers)
		{
			if(o.GetComponent<SoccerPlayerBehaviour>().ballPossession)
				hasBall = true;
		}
		return hasBall;
	}

	/// <summary>
	/// Needs at least four teammates and compares only the first four. The comparison is strict, so
	/// a tie means this player is not the closest.
	/// </summary>
	public bool isClosestToBall()
	{
		bool isClose = false;
		if (teamPlayers [0].GetComponent<SoccerPlayerBehaviour> ().ballDistance > ballDistance &&
						teamPlayers [1].GetComponent<SoccerPlayerBehaviour> ().ballDistance > ballDistance &&
						teamPlayers [2].GetComponent<SoccerPlayerBehaviour> ().ballDistance > ballDistance &&
						teamPlayers [3].GetComponent<SoccerPlayerBehaviour> ().ballDistance > ballDistance) {
			isClose = true;
		}
		return isClose;
	}

	public GameObject GetTeamPlayerClosestToBall()
	{
		GameObject closestTeamPlayerToBall;
		float closestTeamPlayerToBallDistance = teamPlayers [0].GetComponent<SoccerPlayerBehaviour> ().ballDistance;
		int closestTeamPlayerToBallIndex = 0;

		// Scans the first four teammates. On a tie the earlier index is kept.
		for (int i = 0; i < 4; i++) {
			if (teamPlayers [i].GetComponent<SoccerPlayerBehaviour> ().ballDistance < closestTeamPlayerToBallDistance) {
				closestTeamPlayerToBallIndex = i;
				closestTeamPlayerToBallDistance = teamPlayers [i].GetComponent<SoccerPlayerBehaviour> ().ballDistance;
			}
		}
		closestTeamPlayerToBall = teamPlayers [closestTeamPlayerToBallIndex];
		return closestTeamPlayerToBall;
	}
	
	public GameObject GetTeamOtherClosestToBall()
	{
		GameObject closestOtherPlayerToBall;
		float closestOtherPlayerToBallDistance = otherPlayers [0].GetComponent<SoccerPlayerBehaviour> ().ballDistance;
		int closestOtherPlayerToBallIndex = 0;
		
		// Index 0 seeds the search, so only indexes 1 to 3 are compared, which needs at least four
		// opponents.
		for (int i = 1; i < 4; i++) {
			if (otherPlayers [i].GetComponent<SoccerPlayerBehaviour> ().ballDistance < closestOtherPlayerToBallDistance) {
				closestOtherPlayerToBallIndex = i;
				closestOtherPlayerToBallDistance = otherPlayers [i].GetComponent<SoccerPlayerBehaviour> ().ballDistance;
			}
		}
	
		closestOtherPlayerToBall = otherPlayers [closestOtherPlayerToBallIndex];
		return closestOtherPlayerToBall;
	}
	
	/// <summary>
	/// Returns true if any listed teammate is chasing the ball.
	/// </summary>
	public bool isTeamPlayersRunToBall()
	{
		bool runBall = false;
		foreach(GameObject o in teamPlayers)
		{
			if(o.GetComponent<SoccerPlayerBehaviour>().runningToBall)
				runBall = true;
		}
		return runBall;
	}

	public void SetStartPosition()
	{

		// Flags and the refresh loop are reset before the teleport.
		RestartPlayer ();
		if (startPosition) {
			transform.position = startPosition.transform.position;
		}
		// The kick-off taker is put beside the ball's start point, 0.1 units toward its own half
		// along z, and gets initialTouch so its first kick is a pass.
		if (isStartPlayer) {
			if (matchManager.teamKickOff == "Home" && !isAway) {
				transform.localPosition = GameManager.instance.ballInitialPosition + new Vector3 (0f, 0f, 0.1f);
				initialTouch = true;
			} else if (matchManager.teamKickOff == "Away" && isAway) {
				transform.localPosition = GameManager.instance.ballInitialPosition + new Vector3 (0f, 0f, -0.1f);
				initialTouch = true;
			}
		}
	}
	
	public void StopedBallPosition()
	{
		RestartPlayer ();
		if (startPosition) {
			// After a stoppage the player is placed at its current formation anchor, but only if a
			// startPosition is assigned.
			transform.position = initialPosition;
		}
	}

	public void RestartPlayer()
	{
		ballPossession = false;
		runningToBall = false;
		// Clearing lastPos here keeps the velocity estimate based on the current position.
		lastPos = transform.position;
		StopCoroutine("PlayerTargetPosition");
		StartCoroutine("PlayerTargetPosition");
		if (isCharacter) {
			UpdateAttributesBySkillLevel (true);
		} else {
			UpdateAttributesBySkillLevel (false);
		}
	}

	/// <summary>
	/// The parameter hides the field of the same name. Only the user's player is updated; computer
	/// players keep their inspector values.
	/// </summary>
	public void UpdateAttributesBySkillLevel(bool isCharacter)
	{
		if (isCharacter) {
			// Speed is 3 plus the stored skill over 1000. For example, 2000 gives 5, and the same
			// value sets the stick sensitivity.
			SoccerPlayerSpeed = 3f + dataManager.PlayerSpeed() / 1000f;
			SoccerPlayerShoot = dataManager.PlayerShoot() / 1000f;
			SoccerPlayerDefense = dataManager.PlayerDefense() / 1000f;
			SoccerPlayerStamina = dataManager.PlayerStamina() / 1000f;
			SoccerPlayerControl = dataManager.PlayerControl() / 1000f;
			SoccerPlayerPass = dataManager.PlayerPass() / 1000f;
			
			ETCInput.SetAxisSensitivity ("Horizontal", SoccerPlayerSpeed);
			ETCInput.SetAxisSensitivity ("Vertical", SoccerPlayerSpeed);
		}
	}

	public IEnumerator JustHitBallReset()
	{
		// Callers stop and restart this by name, so each kick gets a fresh second. Update also
		// clears the flag once the ball is more than 6 units away.
		justHitBall = true;
		yield return new WaitForSeconds (1.0f);
		justHitBall = false;
	}

	public void GoalKeeperTrigger(int triggerID)
	{
		// Triggers are ignored while a dive is in progress. IDs 0 and 2 dive right and left with
		// lift, 1 jumps straight up, and 3 and 4 dive right and left along the ground. Any other
		// ID sets no forces but still locks the keeper.
		if (!isGoalkeeperJumping) {
			if (triggerID == 0) {
				soccerPlayerAnimator.SetTrigger ("pulodireita");
				jumpForce = 4f;
				rightForce = 6f;
				leftForce = 0f;
			} else if (triggerID == 1) {
				soccerPlayerAnimator.SetTrigger ("pulo");
				jumpForce = 4f;
				rightForce = 0f;
				leftForce = 0f;
			} else if (triggerID == 2) {
				soccerPlayerAnimator.SetTrigger ("puloesquerda");
				jumpForce = 4f;
				rightForce = 0f;
				leftForce = 6f;
			} else if (triggerID == 3) {
				soccerPlayerAnimator.SetTrigger ("pulodireita");
				jumpForce = 0f;
				rightForce = 6f;
				leftForce = 0f;
			} else if (triggerID == 4) {
				soccerPlayerAnimator.SetTrigger ("puloesquerda");
				jumpForce = 0f;
				rightForce = 0f;
				leftForce = 6f;
			}
			isGoalkeeperJumping = true;
			StartCoroutine (resetGoalKeeperJumping ());
		}
	}

	public IEnumerator resetGoalKeeperJumping()
	{
		// Lift lasts 0.1 s, sideways push 0.2 s, and the dive lock 1.2 s in total.
		yield return new WaitForSeconds (0.1f);
		jumpForce = 0f;
		yield return new WaitForSeconds (0.1f);
		rightForce = 0f;
		leftForce = 0f;
		yield return new WaitForSeconds (1.0f);
		isGoalkeeperJumping = false;
	}
}
