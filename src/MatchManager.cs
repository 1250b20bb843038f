using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one match: the camera follow, the score and stats, the period flow, the set pieces and the
/// saved results. It is reached through the static instance that Awake sets.
/// </summary>
public class MatchManager : MonoBehaviour {

	public static MatchManager instance;

	public Transform[] CornersPosition;
	public Transform[] GoalKickPosition;

	//Match Stats
	public int homeScore;
	public int awayScore;
	public int homeShoots;
	public int awayShoots;
	public int homePasses;
	public int awayPasses;
	public int homeCorner;
	public int awayCorner;
	public int homePosesion;
	public int awayPosesion;
	public int characterGoals;
	public int characterGoalsCon;
	public int characterGoalsPro;

	public int currentPeriod;
	public int currentPeriodTime;
	public bool isExtraTime;

	public bool stopedGame;
	public bool isLastTouchHome;
	public bool isLastTouchCharacter;
	public string lastTouchObjective;

	//Cor/Laterais - Selected Player
	public GameObject selectedPlayer;
	public string teamKickOff;

	GameManager gameManager;
	GUIManager guiManager;
	DataManager dataManager;
	AudioManager audioManager;

	void Awake(){
		instance = this;
	}

	void Start () {
		teamKickOff = "Home";
		gameManager = GameManager.instance;
		guiManager = GUIManager.instance;
		dataManager = DataManager.instance ;
		audioManager = AudioManager.instance;

		// Each period is 600 timer units long. StartPeriod passes this to MatchTime and uses it to
		// derive PlayerTimeToPlay.
		currentPeriodTime = 600;
	}

	void Update(){

		// When the user controls the away team, the camera follows the away character, and
		// otherwise the home one. Only the branches' Y term differs, dividing the distance by 2
		// here and by 4 below.
		if(gameManager.currentAwayTeam == dataManager.PlayerTeamID())
		{
			// Lerps the camera parent toward a point between the ball and the character, at a rate
			// of 2 * deltaTime per frame. Example with ball x = 2, character x = 6, equal z and
			// zero X offset: 4.5 + 2 + 2 - 0 + 2 = 10.5.
			if(gameManager.isMatchPlaying)
				Camera.main.transform.parent.transform.position = Vector3.Lerp(Camera.main.transform.parent.transform.position, 
				                                                                                        new Vector3(
					//Em relação ao eixo X posiciona-se a partir da posição do menor valor, posição da bola ou posição do jogador em X
					4.5f + (GameManager.instance.ballObject.transform.position.x < 
				        gameManager.characterBehaviourAway.transform.position.x ? 
				        GameManager.instance.ballObject.transform.position.x : 
				        gameManager.characterBehaviourAway.transform.position.x) + 
					//Soma metade da distancia absoluta entre a posição do jogador e a posição da bola em X
					Mathf.Abs(gameManager.characterBehaviourAway.transform.position.x - 
					           GameManager.instance.ballObject.transform.position.x) / 2.0f - 
					//Subtrai pelo offset de câmera configurado em X
					GameManager.instance.cameraParentOffset.x +
					//Soma metade da distancia entre a posição do jogador e a posição da bola
					((gameManager.characterBehaviourAway.transform.position - GameManager.instance.ballObject.transform.position).magnitude /2.0f),
					//Em relação ao eixo Y soma 14.5 de altura da camera com a metade da distancia entre o jogador e a bola
					14.5f + (gameManager.characterBehaviourAway.transform.position - GameManager.instance.ballObject.transform.position).magnitude /2.0f,
					//Em relação ao eixo Z posiciona-se a partir da posição do menor valor, posição da bola ou posição do jogador em Z
				    (GameManager.instance.ballObject.transform.position.z < 
				 	gameManager.characterBehaviourAway.transform.position.z ? 
				 	GameManager.instance.ballObject.transform.position.z : 
				 	gameManager.characterBehaviourAway.transform.position.z) + 
					//Soma metade da distancia absoluta entre a posição do jogador e a posição da bola em Z
					Mathf.Abs(gameManager.characterBehaviourAway.transform.position.z - 
					           GameManager.instance.ballObject.transform.position.z) / 2.0f - 
					//Subtrai pelo offset de câmera configurado em Z
					GameManager.instance.cameraParentOffset.z), 
					2.0f * Time.deltaTime);
		}
		else
		{
			if(gameManager.isMatchPlaying)
				Camera.main.transform.parent.transform.position = Vector3.Lerp(Camera.main.transform.parent.transform.position, 
				                                                                                        new Vector3(
					//Em relação ao eixo X posiciona-se a partir da posição do menor valor, posição da bola ou posição do jogador em X
					4.5f + (GameManager.instance.ballObject.transform.position.x < 
					        gameManager.characterBehaviourHome.transform.position.x ? 
					        GameManager.instance.ballObject.transform.position.x : 
					        gameManager.characterBehaviourHome.transform.position.x) + 
					//Soma metade da distancia absoluta entre a posição do jogador e a posição da bola em X
					Mathf.Abs(gameManager.characterBehaviourHome.transform.position.x - 
					           GameManager.instance.ballObject.transform.position.x) / 2.0f - 
					//Subtrai pelo offset de câmera configurado em X
					GameManager.instance.cameraParentOffset.x +
					//Soma metade da distancia entre a posição do jogador e a posição da bola
					((gameManager.characterBehaviourHome.transform.position - GameManager.instance.ballObject.transform.position).magnitude /2.0f),
					//Em relação ao eixo Y soma 14.5 de altura da camera com um quarto da distancia entre o jogador e a bola
					14.5f + (gameManager.characterBehaviourHome.transform.position - GameManager.instance.ballObject.transform.position).magnitude /4.0f,
					//Em relação ao eixo Z posiciona-se a partir da posição do menor valor, posição da bola ou posição do jogador em Z
				    (GameManager.instance.ballObject.transform.position.z < 
				 gameManager.characterBehaviourHome.transform.position.z ? 
				 GameManager.instance.ballObject.transform.position.z : 
				 gameManager.characterBehaviourHome.transform.position.z) + 
					//Soma metade da distancia absoluta entre a posição do jogador e a posição da bola em Z
					Mathf.Abs(gameManager.characterBehaviourHome.transform.position.z - 
					           GameManager.instance.ballObject.transform.position.z) / 2.0f - 
					//Subtrai pelo offset de câmera configurado em Z
					GameManager.instance.cameraParentOffset.z), 
					2.0f * Time.deltaTime);
		}
	}

	public void PlayMatch()
	{
		isExtraTime = false;
		//Starts first period
		StartPeriod ();
		teamKickOff = "Home";

		//Player joystick activation - The opponent team is the user controlled
		if (gameManager.currentAwayTeam == dataManager.PlayerTeamID ())
		{
			ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad>());
			ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
			ETCInput.instance.RegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad> ());
		}
		else 
		{
			ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad>());
			ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
			ETCInput.instance.RegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad> ());
		}
	}

	public void StartPeriod()
	{
		//Update current match duration
		gameManager.MatchTime = currentPeriodTime;
		// This is the time the player is left out, based on energy. Example with currentPeriodTime
		// = 600 and energy 0.75: 1200 - 900 - 1 = 299. Energy above 1 would make it negative.
		gameManager.PlayerTimeToPlay = (currentPeriodTime*2) - (Mathf.RoundToInt(dataManager.PlayerEnergy() * (currentPeriodTime * 2))) - 1;

		//Start timmer
		if (!isExtraTime)
			StartCoroutine (gameManager.RunTimer ());

		audioManager.ApitoLongoAudioSourceActive (true);

		//Update scoreboard
		guiManager.UpdateMatchScoreboard();

		if (gameManager.Substituited) {
			guiManager.ShowGUI (GameState.WatchGame);
		} else
			guiManager.ShowGUI(GameState.MatchPlay);

		//Help match to start properly
		gameManager.StartMatch();

		//Ball in the right place
		gameManager.BallPosition(gameManager.ballInitialPosition);

		Debug.Log (gameManager.PlayerTimeToPlay);
		//Stop game for 2 seconds - Fix cameras issue when match starts
		gameManager.isMatchPlaying = true;
        stopedGame = true;
        StartCoroutine (StopedGameEnable ());

		gameManager.PlayersStartPosition ();
	}

	//Pause match only if allowed or errors
	public void EndPeriod()
	{
		// The period count goes up before the checks below. So 1 means the first half is over, 2
		// means normal time is over, and 3 means extra time is over.
		currentPeriod++;
		gameManager.isMatchPlaying = false;
		stopedGame = true;
		gameManager.ResetCameraParentPosition ();

		audioManager.ApitoDuploAudioSourceActive (true);

		if (currentPeriod == 1) 
		{
			teamKickOff = "Away";
		}

		if (currentPeriod == 2) 
		{
			teamKickOff = "Home";

			// League and cup results use separate PlayerPrefs keys. The cup keys also store both
			// team IDs.
			if(!gameManager.isCurrentCupMatch)
			{
				PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
				PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
				PlayerPrefs.SetInt(gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
			}else
			{
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "HomeTeamID", gameManager.currentHomeTeam);
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "AwayTeamID", gameManager.currentAwayTeam);

				int leagueId = dataManager.PlayerLeagueID();
				int currentmatchid = 0;
				int matchid = 0;

				// Maps the current cup match to the pair of match IDs whose winner is looked up.
				// Example: 2 pairs with 6, 9 pairs with 11 (as 9 and 11), and anything from 12 up
				// becomes 12 and 13.
				if(gameManager.currentMatchID < 4)
				{
					currentmatchid = gameManager.currentMatchID;
					matchid = gameManager.currentMatchID + 4;
				}
				else if(gameManager.currentMatchID < 8)
				{
					currentmatchid = gameManager.currentMatchID - 4;
					matchid = gameManager.currentMatchID;
				}
				else if(gameManager.currentMatchID < 10)
				{
					currentmatchid = gameManager.currentMatchID;
					matchid = gameManager.currentMatchID + 2;
				}
				else if(gameManager.currentMatchID < 12)
				{
					currentmatchid = gameManager.currentMatchID - 2;
					matchid = gameManager.currentMatchID;
				}
				else
				{
					currentmatchid = 12;
					matchid = 13;
				}


				// A result of 999 from GetWinnerTeamID means no winner yet. Returning here skips
				// the bonus and NewDay, and the cup match goes into extra time.
				if(dataManager.GetWinnerTeamID(leagueId, currentmatchid, matchid) == 999)
				{
					isExtraTime = true;
					return;
				}
				PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
			}

			CalculateBonusToPay ();
			DataManager.instance.NewDay();

			PlayerPrefs.SetInt ("energy-to-add", 1);
		}

		if (currentPeriod == 3) 
		{
			// Extra time always saves under the cup keys, because only a cup match can reach
			// period 3.
			PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreHome", homeScore);
			PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "ScoreAway", awayScore);
			PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "Played", 1);
			PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "HomeTeamID", gameManager.currentHomeTeam);
			PlayerPrefs.SetInt("Cup" + gameManager.currentLeagueID.ToString() + gameManager.currentMatchID + "AwayTeamID", gameManager.currentAwayTeam);

			guiManager.ShowGUI (GameState.MatchEnd);

			// This recursive call raises currentPeriod to 4 and stops play again. None of the
			// period branches match 4, so the recursion ends there.
			EndPeriod ();
			isExtraTime = false;
			guiManager.MatchStatsUpdate ();
			gameManager.SoccerMatch.SetActive (false);
			gameManager.MatchPeriod = 0;

			CalculateBonusToPay ();
			DataManager.instance.NewDay ();

			PlayerPrefs.SetInt ("energy-to-add", 1);
		}
	}

	/// <summary>
	/// Handles a goal. It updates the score, the character's goal counts and kick-off. After 3
	/// seconds it resets the positions and either resumes play or, in extra time, ends the period.
	/// </summary>
	public IEnumerator Goal(bool isHome) {

		audioManager.ApitoLongoAudioSourceActive (true);
		guiManager.ShowGUI(GameState.GoalCelebration);

		// The character's goal is counted only when the character touched the ball last and it went
		// into the other side's goal. This counter also feeds the goal bonus.
		if (isLastTouchCharacter && isHome != (gameManager.currentAwayTeam == dataManager.PlayerTeamID ())) {
			characterGoals += 1;
			dataManager.AddPlayerGoals(1);
		}

		if (isHome) {
			homeScore += 1;
			teamKickOff = "Away";

			audioManager.TorcidaGolAudioSourceActive (true);
		} else {
			awayScore += 1;
			teamKickOff = "Home";

			StartCoroutine (audioManager.TorcidaLoopAudioSourceVolumeDown ());
		}

		//Conceded Home
		if (gameManager.currentAwayTeam == dataManager.PlayerTeamID ()) {
			if (isHome) {
				characterGoalsCon += 1;
			} else {
				characterGoalsPro += 1;
			}
		} else { //Conceded Away
			if (!(gameManager.currentAwayTeam == dataManager.PlayerTeamID ())) {
				if (isHome) {
					characterGoalsPro += 1;
				} else {
					characterGoalsCon += 1;
				}
			} 
		}

		guiManager.UpdateMatchScoreboard ();

		yield return new WaitForSeconds (3);
		gameManager.BallPosition (gameManager.ballInitialPosition);
		gameManager.PlayersStartPosition ();

		// In extra time, the next goal ends the match straight away.
		if (isExtraTime) {
			EndPeriod ();
		} else {
			yield return new WaitForSeconds (3);

			stopedGame = false;

			audioManager.ApitoLongoAudioSourceActive (true);
		}

		//Update scoreboard
		guiManager.UpdateMatchScoreboard();
	}

	/// <summary>
	/// The canto value must match one of the four corner names. Any other string leaves
	/// selectedPlayer as it was, or null, and TakeCorner then fails.
	/// </summary>
	public IEnumerator CornerKick(string canto)
	{
		//Grito de bola parada
		audioManager.ApitoLongoAudioSourceActive (true);
		yield return new WaitForSeconds (2);

		//Posiciona the ball and set the corner kick taker
		if (canto == "FundoSulOeste")
		{
			gameManager.BallPosition (CornersPosition [0].localPosition);
			gameManager.PlayersStopedBallPosition ();
			// The taker is placed at the corner with a small offset outward and 0.66 upward.
			// Indices 5 and 4 pick the side players.
			gameManager.AwayTeam [5].transform.position = CornersPosition [0].position + new Vector3 (-0.2f, 0.66f, -0.2f);
			selectedPlayer = gameManager.AwayTeam [5] ;
			awayCorner += 1;
		}
		else if (canto == "FundoSulLeste")
		{
			gameManager.BallPosition (CornersPosition [1].localPosition);
			gameManager.PlayersStopedBallPosition ();

			gameManager.AwayTeam [4].transform.position = CornersPosition [1].position + new Vector3 (0.2f, 0.66f, -0.2f);
			selectedPlayer = gameManager.AwayTeam [4] ;
			awayCorner += 1;
		}
		else if (canto == "FundoNorteLeste")
		{
			gameManager.BallPosition (CornersPosition [2].localPosition);
			gameManager.PlayersStopedBallPosition ();

			gameManager.HomeTeam [5].transform.position = CornersPosition [2].position + new Vector3 (-0.2f, 0.66f, 0.2f);
			selectedPlayer = gameManager.HomeTeam [5] ;
			homeCorner += 1;
		}
		else if (canto == "FundoNorteOeste")
		{
			gameManager.BallPosition (CornersPosition [3].localPosition);
			gameManager.PlayersStopedBallPosition ();

			gameManager.HomeTeam [4].transform.position = CornersPosition [3].position + new Vector3 (0.2f, 0.66f, 0.2f);
			selectedPlayer = gameManager.HomeTeam [4] ;
			homeCorner += 1;
		}

		yield return new WaitForSeconds (3);

		selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeCorner();

		stopedGame = false;
	}

	/// <summary>
	/// The goalkeeper, index 0, takes the kick. The south corners go to the home keeper and the
	/// north corners to the away keeper.
	/// </summary>
	public IEnumerator GoalKick(string canto)
	{
		//Grito de bola parada
		audioManager.ApitoLongoAudioSourceActive (true);
		yield return new WaitForSeconds (2);

		//Posiciona the ball and set the goal kick taker
		if (canto == "FundoSulOeste")
		{
			gameManager.BallPosition (GoalKickPosition [0].localPosition);
			gameManager.HomeTeam [0].transform.position = GoalKickPosition [0].position + new Vector3 (0f, 0.66f, -0.2f);
			selectedPlayer = gameManager.HomeTeam [0] ;
		}
		else if (canto == "FundoSulLeste")
		{
			gameManager.BallPosition (GoalKickPosition [1].localPosition);
			gameManager.HomeTeam [0].transform.position = GoalKickPosition [1].position + new Vector3 (0f, 0.66f, -0.2f);
			selectedPlayer = gameManager.HomeTeam [0] ;
		}
		else if (canto == "FundoNorteLeste")
		{
			gameManager.BallPosition (GoalKickPosition [2].localPosition);
			gameManager.AwayTeam [0].transform.position = GoalKickPosition [2].position + new Vector3 (0f, 0.66f, 0.2f);
			selectedPlayer = gameManager.AwayTeam [0] ;
		}
		else if (canto == "FundoNorteOeste")
		{
			gameManager.BallPosition (GoalKickPosition [3].localPosition);
			gameManager.AwayTeam [0].transform.position = GoalKickPosition [3].position + new Vector3 (0f, 0.66f, 0.2f);
			selectedPlayer = gameManager.AwayTeam [0] ;
		}

		yield return new WaitForSeconds (3);

		selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeGoalKick();

		stopedGame = false;
	}

	public IEnumerator ThrowIn(string lado)
	{
		//Grito de bola parada
		audioManager.ApitoLongoAudioSourceActive (true);

		yield return new WaitForSeconds (2);

		// The ball returns at its exit point on the touchline, at the height of its starting
		// position.
		gameManager.BallPosition (new Vector3(gameManager.ballExitPosition.x,gameManager.ballInitialPosition.y,gameManager.ballExitPosition.z));
		gameManager.PlayersStopedBallPosition ();

		if (lado == "LateralOeste")
		{
			// The team that did not touch the ball last takes the throw.
			if (isLastTouchHome)
			{
				gameManager.AwayTeam [5].transform.localPosition = (new Vector3 (
					gameManager.ballExitPosition.x, 
					gameManager.ballInitialPosition.y + 0.12f,
					gameManager.ballExitPosition.z)) + new Vector3 (-0.1f, 0.66f, 0);
				selectedPlayer = gameManager.AwayTeam [5];
			}
			else
			{
				gameManager.HomeTeam [4].transform.localPosition = (new Vector3 (
					gameManager.ballExitPosition.x, 
					gameManager.ballInitialPosition.y + 0.12f,
					gameManager.ballExitPosition.z)) + new Vector3 (-0.1f, 0.66f, 0);
				selectedPlayer = gameManager.HomeTeam [4];
			}
		}
		else
		{
			if (isLastTouchHome)
			{
				gameManager.AwayTeam [4].transform.localPosition = (new Vector3 (
					gameManager.ballExitPosition.x, 
					gameManager.ballInitialPosition.y + 0.12f,
					gameManager.ballExitPosition.z)) + new Vector3 (0.1f, 0.66f, 0);
				selectedPlayer = gameManager.AwayTeam [4] ;
			}
			else
			{
				gameManager.HomeTeam [5].transform.localPosition = (new Vector3 (
					gameManager.ballExitPosition.x, 
					gameManager.ballInitialPosition.y + 0.12f,
					gameManager.ballExitPosition.z)) + new Vector3 (0.1f, 0.66f, 0);
				selectedPlayer = gameManager.HomeTeam [5] ;
			}
		}

		yield return new WaitForSeconds (3);

		selectedPlayer.GetComponent<SoccerPlayerBehaviour>().TakeThrowIn();

		stopedGame = false;
	}

	//Reset to initial stats to the next match
	public void ResetMatch()
	{
		homeScore = 0;
		awayScore = 0;
		homeShoots = 0;
		awayShoots = 0;
		homePasses = 0;
		awayPasses = 0;
		homeCorner = 0;
		awayCorner = 0;
		homePosesion = 0;
		awayPosesion = 0;
		currentPeriod = 0;
		characterGoalsCon = 0;
		characterGoalsPro = 0;
		characterGoals = 0;
		gameManager.Substituited = false;
	}

	//Calculate money won based in perimance in match
	public void CalculateBonusToPay ()
	{
		// Adds up the goal bonus, a bonus when no goals were conceded, and a win bonus when the
		// user's team scored more. Example: 2 goals at 100 each, a clean sheet at 50 and a win at
		// 200 gives 450.
		dataManager.SetBonusToPay(
			(characterGoals * dataManager.PlayerGoalBonus()) + 
			(characterGoalsCon == 0? dataManager.PlayerDefenseBonus() : 0) +
			(characterGoalsPro > characterGoalsCon? dataManager.PlayerWinBonus() : 0));
	}

	/// <summary>
	/// Started from StartPeriod to clear the 2-second start freeze.
	/// </summary>
	public IEnumerator StopedGameEnable()
	{
		yield return new WaitForSeconds(2);
		stopedGame = false;
	}
}
