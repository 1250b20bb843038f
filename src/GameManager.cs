/*
 * Runs the game flow of a soccer career: scene start-up, matches, trainings, the weekly calendar,
 * contract offers, player customization, interviews, weekly pay and store purchases. One component
 * publishes itself in Awake and caches the other manager singletons in Start. Later calls read
 * saved state through the data manager and push results to the GUI manager. The calendar entry at
 * index Week() - 1 tells LoadNextMatchData, NextRound and UniformSelectionAdvance whether the week
 * is league, cup, world or season end. Fields such as currentHomeTeam, currentAwayTeam, MatchTime,
 * MatchPeriod and the training counters carry state between these calls and the coroutines that
 * time them.
 */
using System.Collections.Generic;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Game manager.
/// </summary>
public class GameManager : MonoBehaviour {
    #region  Fields and Properties

    /// <summary>
    /// Set in Awake so other scripts can reach this component through the static field; a second
    /// instance would overwrite it.
    /// </summary>
    public static GameManager instance;
    /// <summary>
    /// These references are filled in Start from each manager's own static instance, so they are
    /// null until Start has run.
    /// </summary>
    private GUIManager guiManager;
    private EffectsManager effectsManager;
    private MissionManager missionManager;
    private DataManager dataManager;
    private AdManager adManager;
    private SoomlaManager soomlaManager;
    private DayoffManager dayoffManager;
    private MatchManager matchManager;
    private AudioManager audioManager;

    /// <summary>
    /// Scene variants; DisableCenarios turns all of them off and OpenMatch then enables only the
    /// first.
    /// </summary>
    public GameObject[] Cenarios;
    public GameObject SoccerMatch;
    public GameObject[] HomeTeam;
    public GameObject[] AwayTeam;

    public GameObject AwayLeft;
    public GameObject AwayRight;
    public GameObject HomeLeft;
    public GameObject HomeRight;

    /// <summary>
    /// Points at whichever of the away or home behaviour the user controls; OpenMatch assigns it by
    /// checking which side is the player's team.
    /// </summary>
    public SoccerPlayerBehaviour characterBehaviour;
    public SoccerPlayerBehaviour characterBehaviourAway;
    public SoccerPlayerBehaviour characterBehaviourHome;
    public GameObject characterBehaviourTraining;
    public GameObject ballObject;
    /// <summary>
    /// Captured from the ball's local position in Start.
    /// </summary>
    public Vector3 ballInitialPosition;
    public Vector3 ballExitPosition;

    public Material HomeMaterialCorA;
    public Material HomeMaterialCorB;
    public Material HomeMaterialCorC;
    public Material AwayMaterialCorA;
    public Material AwayMaterialCorB;
    public Material AwayMaterialCorC;

    /// <summary>
    /// Kit and stadium colour tables indexed by team ID, the same index used with Teams(99),
    /// currentHomeTeam, currentAwayTeam and PlayerTeamID(), so each array needs an entry for every
    /// team ID in use.
    /// </summary>
    public Color[] TeamMaterialCorA;
    public Color[] TeamMaterialCorB;
    public Color[] TeamMaterialCorC;
    /// <summary>
    /// Stadium names, indexed by the home team ID when match labels are built.
    /// </summary>
    public string[] TeamStadiumName;

    // uniform selection
    public GameObject SelectUniformsObject;

    // interview
    public InterviewManager.Interview currentInterview;
    public List<ContractInfo> ContractInfos = new List<ContractInfo>();

    /// <summary>
    /// Ball position minus camera-parent position, taken in Start; Update subtracts its x and z so
    /// the training camera keeps that framing relative to what it follows.
    /// </summary>
    public Vector3 cameraParentOffset;
    /// <summary>
    /// Index of the offer currently shown from ContractInfos; GenerateContractOffers resets it to
    /// 0, ChangeContract moves it with wrap-around and AcceptContract reads it.
    /// </summary>
    private int ContractCount;

    /// <summary>
    /// Team IDs of the next fixture; LoadNextMatchData sets both to 999 when the player's team has
    /// no unplayed match this week, and UniformSelectionAdvance and SetStadiumColor test for 999
    /// before using them as indices.
    /// </summary>
    public int currentHomeTeam;
    public int currentAwayTeam;
    /// <summary>
    /// Match ID and league of the fixture picked by LoadNextMatchData; league 10 is used for the
    /// world competition.
    /// </summary>
    public int currentMatchID;
    public int currentLeagueID;
    public bool isCurrentCupMatch;

    /// <summary>
    /// Random team indices, one list per offer slot; each is filled by ten draws from 0 to 9 with
    /// duplicates dropped, so it holds one to ten distinct values in draw order.
    /// </summary>
    public List<int> TeamContractAID = new List<int>();
    public List<int> TeamContractBID = new List<int>();
    public List<int> TeamContractCID = new List<int>();
    public List<int> TeamContractDID = new List<int>();
    public List<int> TeamContractEID = new List<int>();
    /// <summary>
    /// Five distinct league IDs drawn from 0 to 9, one per transfer offer after the renewal.
    /// </summary>
    public List<int> LeagueContractID = new List<int>();

    // customization
    public GameObject CustomCharacterObject;
    /// <summary>
    /// Currently shown indices into PlayerHairs, PlayerBodies and PlayerShoes; the Change methods
    /// step them with wrap-around and LeagueSelection saves them.
    /// </summary>
    private int hairCount;
    private int bodyCount;
    private int bootsCount;

    public Material StadiumMaterialA;
    public Material StadiumMaterialB;
    public Material StadiumMaterialC;

    public GameObject FansObject;
    public GameObject StadiumFireworksObject;
    // match stats
    public bool isMatchPlaying;
    /// <summary>
    /// Ticks left in the current period; RunTimer lowers it by one every twelfth of a second unless
    /// play is stopped.
    /// </summary>
    public int MatchTime;
    /// <summary>
    /// 0 during the first half and 1 during the second; RunTimer moves it to 1 at half time and
    /// back to 0 at full time.
    /// </summary>
    public int MatchPeriod;
    /// <summary>
    /// Compared with MatchTime, plus 600 during the first half, to pick the tick at which the
    /// energy-based substitution check runs.
    /// </summary>
    public int PlayerTimeToPlay; // play time to reduce energy spend
    /// <summary>
    /// Set once a substitution happens so RunTimer does not substitute again.
    /// </summary>
    public bool Substituited;

    // trainings
    public int TrainingTime;
    public bool isTrainingStarted;
    /// <summary>
    /// Training type chosen in StartTraining; 0, 1 and 2 select level arrays and stat rewards.
    /// </summary>
    public int currentTraining;
    /// <summary>
    /// Successful rounds in the current session, from 0 to 3, counted by TrainingRoundOutput.
    /// </summary>
    public int currentTrainingPoints;
    /// <summary>
    /// Zero-based round index; the session finishes after round 2, so it has three rounds.
    /// </summary>
    public int currentTrainingRound;
    /// <summary>
    /// Ten levels per training type, indexed by the player's experience capped at 9;
    /// DisableTrainingLevels touches indices 0 to 9 of each array.
    /// </summary>
    public GameObject[] trainingALevels;
    public GameObject[] trainingBLevels;
    public GameObject[] trainingCLevels;
    public GameObject TrainingParentObject;
    public GameObject ballTrainingObject;

    //customization button variables
    public GameObject[] PlayerBodies;
    /// <summary>
    /// The Change methods step through indices 0 to 20, 0 to 4 and 0 to 9, so hairs, bodies and
    /// shoes need at least 21, 5 and 10 entries.
    /// </summary>
    public GameObject[] PlayerHairs;
    public GameObject[] PlayerShoes;

    /// <summary>
    /// One offer shown on the contract screen; once accepted, its team, league, salary and bonuses
    /// are copied into the player's saved data.
    /// </summary>
    public class ContractInfo {
        public string TeamName { get; set; }
        public int TeamID { get; set; }
        public string LeagueName { get; set; }
        public int LeagueID { get; set; }
        public int Salary { get; set; }
        public int GoalBonus { get; set; }
        public int WinBonus { get; set; }
        public int DefenseBonus { get; set; }
        public int LeagueBonus { get; set; }
        public int CupBonus { get; set; }
        public int WorldBonus { get; set; }
    }

    #endregion

    #region Main Methods

    /// <summary>
    /// Awake runs before Start, so other scripts' Start methods can already use the static
    /// instance.
    /// </summary>
    private void Awake() {
        instance = this;
    }

    /// <summary>
    /// Caches the ball's start position and the camera-parent offset, resolves the managers, plays
    /// the opening camera flight and then hides the match and training objects.
    /// </summary>
    private void Start() {
        ballInitialPosition = ballObject.transform.localPosition;
        dataManager = DataManager.instance;

        guiManager = GUIManager.instance;
        effectsManager = EffectsManager.instance;
        missionManager = MissionManager.instance;
        adManager = AdManager.instance;
        soomlaManager = SoomlaManager.instance;
        dayoffManager = DayoffManager.instance;
        matchManager = MatchManager.instance;
        audioManager = AudioManager.instance;


        // Measured before any camera movement; the training camera in Update depends on this
        // offset.
        cameraParentOffset = ballObject.transform.position -
                             Camera.main.transform.parent.transform.position;
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
        // Hiding is deferred by 0.1 s rather than done here, so these objects stay active for
        // their first frames.
        StartCoroutine(DisableInitialObjects());

    }

    /// <summary>
    /// Hides the match root, all training levels and the training parent after a 0.1 second wait.
    /// </summary>
    public System.Collections.IEnumerator DisableInitialObjects() {

        yield return new WaitForSeconds(0.1f);
        SoccerMatch.SetActive(false);
        DisableTrainingLevels();
        TrainingParentObject.SetActive(false);
    }

    // camera following functions
    private void Update() {

        // Follows both the training ball and the training character only while a training round
        // runs; during matches this method moves nothing.
        if (isTrainingStarted) {

            float bias = 5.5f;
            float finalposX = 0;
            // The smaller x plus half the absolute difference is the midpoint of the two x
            // positions; the bias and half the distance push the camera further along x as they
            // separate. Example: ball x 0, character x 4, same y and z gives midpoint 2 and
            // distance 4, so X = 5.5 + 2 + 2 - offset.x = 9.5 - offset.x.
            finalposX = bias + (ballTrainingObject.transform.position.x < characterBehaviourTraining.transform.position.x ? ballTrainingObject.transform.position.x : characterBehaviourTraining.transform.position.x) + Mathf.Abs(characterBehaviourTraining.transform.position.x - ballTrainingObject.transform.position.x) / 2 - cameraParentOffset.x + (characterBehaviourTraining.transform.position - ballTrainingObject.transform.position).magnitude / 2;
            // Height rises with separation: a distance of 4 gives 15.5 + 1 = 16.5.
            float finalposY = 15.5f + (characterBehaviourTraining.transform.position - ballTrainingObject.transform.position).magnitude / 4;
            float finalposZ = (ballTrainingObject.transform.position.z < characterBehaviourTraining.transform.position.z ? ballTrainingObject.transform.position.z : characterBehaviourTraining.transform.position.z) + Mathf.Abs(characterBehaviourTraining.transform.position.z - ballTrainingObject.transform.position.z) / 2 - cameraParentOffset.z;
            // Lerp with factor 2 * deltaTime eases the camera toward the target instead of
            // snapping; at 60 fps it closes about 3.3 percent of the gap per frame.
            Camera.main.transform.parent.transform.position = Vector3.Lerp(Camera.main.transform.parent.transform.position, new Vector3(finalposX, finalposY, finalposZ), 2 * Time.deltaTime);
        }


    }

    // reset camera
    public void ResetCameraParentPosition() {
        // Fixed rest position used after training, at half time, at full time and before kit
        // selection.
        Camera.main.transform.parent.transform.position = new Vector3(-0.83f, 10, 1.67f);
    }

    /// <summary>
    /// Moves the calendar on by one week: it simulates the week's fixtures for the competition the
    /// entry names, or starts a new season when the entry is end. Week() is one-based, so week 1
    /// reads calendar entry 0.
    /// </summary>
    public void NextRound() {

        List<DataManager.CompetitionCalendar> comp = dataManager.CompetitionsCalendar();
        // The energy-to-add flag is set on each call, whichever branch follows.
        PlayerPrefs.SetInt("energy-to-add", 1);
        // Season end resets schedules, week and day and returns the GUI to the game; NewWeek is
        // not called on this path.
        if (comp[(dataManager.Week() - 1)].Competition == "end") {
            dataManager.NewSeason();
            dataManager.ResetMatches();
            dataManager.ResetCupMatches();
            dataManager.ResetWeek();
            dataManager.ResetDay();
            guiManager.ContinueGame();
        }
        else {

            if (comp[(dataManager.Week() - 1)].Competition == "league") {
                // League weeks simulate one round in each of leagues 0 to 9, while the world
                // competition uses league ID 10 alone.
                for (int i = 0; i < 10; i++) {
                    dataManager.SimulateMatches(i, comp[(dataManager.Week() - 1)].Round);
                }
            }
            else if (comp[(dataManager.Week() - 1)].Competition == "world") {
                dataManager.SimulateMatches(10, comp[(dataManager.Week() - 1)].Round);
            }
            else if (comp[(dataManager.Week() - 1)].Competition == "cup") {
                for (int i = 0; i < 10; i++) {
                    // Cup rounds are passed as Round - 1, while league and world rounds are passed
                    // unchanged.
                    dataManager.SimulateCupMatches(i, comp[(dataManager.Week() - 1)].Round - 1);
                }
            }

            // The calendar lookups above read the current week, so NewWeek has to come after them.
            dataManager.NewWeek();
        }
    }

    // run the game timer 
    public System.Collections.IEnumerator RunTimer() {
        // Each call is one tick: refresh the clock, maybe substitute, wait a twelfth of a second,
        // then start a fresh copy of itself or close the period. WaitForSeconds uses scaled time,
        // so PauseGame freezes this loop.
        guiManager.SetMatchTimeLabel(MatchTime);
        // Example: PlayerTimeToPlay 900 fires in the first half when MatchTime reaches 300, and
        // PlayerTimeToPlay 200 can only fire in the second half, at MatchTime 200. Energy below
        // 0.5 triggers the substitution only in the first half; energy of 0.5 or more triggers it
        // only in the second.
        if (((MatchTime + (MatchPeriod == 0 ? 600 : 0)) == PlayerTimeToPlay) && !Substituited) {

            if (dataManager.PlayerEnergy() < 0.5f && MatchPeriod == 0) {
                Substitution();
                Substituited = true;
            }
            else if (dataManager.PlayerEnergy() >= 0.5f && MatchPeriod == 1) {
                Substitution();
                Substituited = true;
            }
        }

        // 0.083333336 s is one twelfth of a second, so 12 ticks pass per scaled second.
        yield return new WaitForSeconds(0.083333336f);
        if (MatchTime != 0) {
            // While play is stopped the clock holds but the loop keeps ticking, so the
            // substitution check and label refresh still run.
            if (!matchManager.stopedGame)
            {
                MatchTime--;
            }
           
            guiManager.SetMatchTimeLabel(MatchTime);
            // A new coroutine is started for the next tick and this one ends, so one timer chain
            // stays live as long as RunTimer is started once per period.
            StartCoroutine(RunTimer());
        }
        else {

            // Period 0 reaching zero is half time: the period becomes 1 and the match root is
            // hidden. The clock is not refilled here, so MatchTime must be set again before
            // RunTimer restarts.
            if (MatchPeriod == 0) {
                guiManager.ShowGUI (GameState.MatchHalfTime);
                matchManager.EndPeriod();
                ResetCameraParentPosition();
                guiManager.MatchStatsUpdate();
                SoccerMatch.SetActive(false);
                MatchPeriod = MatchPeriod + 1;
            } else {
                guiManager.ShowGUI (GameState.MatchEnd);
                matchManager.EndPeriod();
                ResetCameraParentPosition();
                guiManager.MatchStatsUpdate();
                SoccerMatch.SetActive(false);
                // Returning the period to 0 prepares the next match.
                MatchPeriod = 0;
            }
        }
    }

    /// <summary>
    /// Takes the user off the pitch: the controlled player on the user's side becomes an AI player
    /// with a random look and its team-colour marker, and the GUI switches to watching the match.
    /// </summary>
    public void Substitution() {
        guiManager.ShowNotificationMessage("Substitution! \n Too tired! \n You don't have enough energy to remain in the field.");

        // The user's side is away when currentAwayTeam equals the player's team ID and home
        // otherwise; OpenMatch and characterVel use the same test.
        if (currentAwayTeam == dataManager.PlayerTeamID()) {
            characterBehaviourAway.isCharacter = false;
            characterBehaviourAway.soccerPlayerCustomization.RandomCustomization();
            // The marker takes kit colour A, replacing the yellow that OpenMatch gave the user's
            // player; alpha is passed as 255.
            characterBehaviourAway.GetComponentInChildren<ParticleSystem>().startColor = new Color(AwayMaterialCorA.color.r, AwayMaterialCorA.color.g, AwayMaterialCorA.color.b, 255);
        } else {
            characterBehaviourHome.isCharacter = false;
            characterBehaviourHome.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourHome.GetComponentInChildren<ParticleSystem>().startColor = new Color(HomeMaterialCorA.color.r, HomeMaterialCorA.color.g, HomeMaterialCorA.color.b, 255);
        }

        guiManager.ShowGUI(GameState.WatchGame);
    }
    /// <summary>
    /// Applies a fixed relations change after a match: entries 2 to 5 of the eight-entry array get
    /// 0.1 and the others get 0.
    /// </summary>
    public void EndMatchRelationsImpact() {
        float[] valuesToAdd = {
            0,
            0,
            0.1f,
            0.1f,
            0.1f,
            0.1f,
            0,
            0,
        };
        dataManager.AddAllRelations(valuesToAdd);
    }






    /// <summary>
    /// Starts a three-round training session of the given type. It needs at least 0.2 energy and
    /// spends it, shows the training GUI and instructions, colours the kits and loads the first
    /// level.
    /// </summary>
    public void StartTraining(int trainingID) {

        // Below 0.2 energy nothing changes except the notice.
        if (dataManager.PlayerEnergy() < 0.2f) {
            guiManager.ShowNotificationMessage("You don't have enough energy.");
            return;
        }
        TrainingParentObject.SetActive(true);
        guiManager.ShowGUI(GameState.InTraining);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SideView");

        if (trainingID == 0) {
            guiManager.ShowNotificationMessage("You will receive a launch, avoid obstacles and shoot into the goal.");
        } else if (trainingID == 1) {
            guiManager.ShowNotificationMessage("Avoid the obstacles and pass the ball to your teammate.");
        } else if (trainingID == 2) {
            guiManager.ShowNotificationMessage("Intercept the ball from the opponent.");
        }

        // Both kits come from the player's team: home keeps colours A, B, C, while away rotates
        // them to B, C, A so the two sides look different.
        HomeMaterialCorA.color = TeamMaterialCorA[dataManager.PlayerTeamID()];
        HomeMaterialCorB.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
        HomeMaterialCorC.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        AwayMaterialCorA.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
        AwayMaterialCorB.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        AwayMaterialCorC.color = TeamMaterialCorA[dataManager.PlayerTeamID()];

        // Energy is charged only after the check has passed and before the levels load.
        dataManager.AddPlayerEnergy(-0.2f);
        StartCoroutine(guiManager.EnergySliderUpdate());
        currentTraining = trainingID;
        currentTrainingPoints = 0;
        currentTrainingRound = 0;
        DisableTrainingLevels();
        LoadTrainingLevel();
    }

    /// <summary>
    /// Turns off every training level of all three types; each array needs at least ten entries.
    /// </summary>
    public void DisableTrainingLevels() {

        for (int i = 0; i < 10; i++) {
            trainingALevels[i].SetActive(false);
            trainingBLevels[i].SetActive(false);
            trainingCLevels[i].SetActive(false);
        }
    }

    public void LoadTrainingLevel() {
        // Experience selects the level, capped at 9, so experience 12 loads index 9.
        int level = dataManager.PlayerExperience();

        if (level > 9) {
            level = 9;
        }
        // Input moves from the two match joysticks to the training one before the level is
        // activated.
        ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectHome.GetComponentInChildren<ETCDPad>());
        ETCInput.instance.UnRegisterControl(guiManager.JoysticObjectAway.GetComponentInChildren<ETCDPad>());
        ETCInput.instance.RegisterControl(guiManager.JoysticObjectTraining.GetComponentInChildren<ETCDPad>());
        // Any training ID other than 0, 1 or 2 activates no level.
        if (currentTraining == 0) {
            trainingALevels[level].SetActive(true);
            trainingALevels[level].GetComponent<TrainingLevel>().ResetPositions();
        } else if (currentTraining == 1) {
            trainingBLevels[level].SetActive(true);
            trainingBLevels[level].GetComponent<TrainingLevel>().ResetPositions();
        } else if (currentTraining == 2) {
            trainingCLevels[level].SetActive(true);
            trainingCLevels[level].GetComponent<TrainingLevel>().ResetPositions();
        }
    }

    /// <summary>
    /// These names match the string-started coroutines in TrainingRoundOutput; StopCoroutine with a
    /// name only stops coroutines started by that name, so those two must stay started with
    /// strings.
    /// </summary>
    public void StopEndTrainingCoroutines() {
        StopCoroutine("EndTraining");
        StopCoroutine("ReloadLevel");
    }

    /// <summary>
    /// Ends a round: stops camera following, counts a success, then waits 3 s through ReloadLevel
    /// for the next round or, after round 2, through EndTraining to finish. Example: successes in
    /// rounds 0 and 2 leave currentTrainingPoints at 2.
    /// </summary>
    public void TrainingRoundOutput(bool success) {
        isTrainingStarted = false;
        if (success) {
            currentTrainingPoints = currentTrainingPoints + 1;
        }

        if (currentTrainingRound == 2) {
            StartCoroutine("EndTraining");
        } else {
            currentTrainingRound = currentTrainingRound + 1;
            StartCoroutine("ReloadLevel");
        }
    }

    /// <summary>
    /// After a 3 second pause, activates and resets the level for the player's current experience
    /// again.
    /// </summary>
    public System.Collections.IEnumerator ReloadLevel() {
        yield return new WaitForSeconds(3);
        LoadTrainingLevel();
    }

    /// <summary>
    /// Closes the session after 3 s: restores the camera, shows feedback, hides the training
    /// objects and turns successes into stat gains.
    /// </summary>
    public System.Collections.IEnumerator EndTraining() {
        yield return new WaitForSeconds(3);
        ResetCameraParentPosition();
        guiManager.ShowGUI(GameState.TrainingFeedback);
        TrainingParentObject.SetActive(false);

        int[] valuesAdded = new int[6];
        int baseValue = 5;
        // Points map 0 to 1, 1 to 2, 2 to 3 and 3 to 5; any other count keeps the initial 5.
        if (currentTrainingPoints == 0) {
            baseValue = 1;
        } else if (currentTrainingPoints == 1) {
            baseValue = 2;
        } else if (currentTrainingPoints == 2) {
            baseValue = 3;
        } else if (currentTrainingPoints == 3) {
            baseValue = 5;
        }

        // Each type weights six stats in the order shoot, stamina, speed, defense, control, pass.
        // Example: type 0 with 2 points gives base 3, so shoot 9, stamina 3, speed 3, defense 0,
        // control 3, pass 0.
        if (currentTraining == 0) {
            valuesAdded = new[] {
                (baseValue * 3), // shoot
                (baseValue), // stamina
                (baseValue), // speed
                (0), // defense
                (baseValue), // control
                (0) // pass
            };
        } else if (currentTraining == 1) {
            valuesAdded = new[] {
                (0), // shoot
                (baseValue), // stamina
                (baseValue), // speed
                (0), // defense
                (baseValue * 2), // control
                (baseValue * 2) // pass
            };
        } else if (currentTraining == 2) {
            valuesAdded = new[] {
                (0), // shoot
                (baseValue), // stamina
                (baseValue), // speed
                (baseValue * 3), // defense
                (0), // control
                (baseValue) // pass
            };
        } else if (currentTraining == 3) {
            // Types 3 to 5 award nothing, as does any other ID, which keeps the all-zero array
            // created above.
            valuesAdded = new[] {
                (0), // shoot
                (0), // stamina
                (0), // speed
                (0), // defense
                (0), // control
                (0) // pass
            };
        } else if (currentTraining == 4) {
            valuesAdded = new[] {
                (0), // shoot
                (0), // stamina
                (0), // speed
                (0), // defense
                (0), // control
                (0) // pass
            };
        } else if (currentTraining == 5) {
            valuesAdded = new[] {
                (0), // shoot
                (0), // stamina
                (0), // speed
                (0), // defense
                (0), // control
                (0) // pass
            };
        }

        TrainingAddXP(valuesAdded);
        yield break;
    }

    /// <summary>
    /// Applies six stat gains by position (shoot, stamina, speed, defense, control, pass) and then
    /// shows them; the array needs at least six entries.
    /// </summary>
    public void TrainingAddXP(int[] valuesAdded) {
        dataManager.AddPlayerShoot(valuesAdded[0]);
        dataManager.AddPlayerStamina(valuesAdded[1]);
        dataManager.AddPlayerSpeed(valuesAdded[2]);
        dataManager.AddPlayerDefense(valuesAdded[3]);
        dataManager.AddPlayerControl(valuesAdded[4]);
        dataManager.AddPlayerPass(valuesAdded[5]);

        guiManager.TrainingResultUpdate(valuesAdded);
    }


    /// <summary>
    /// Deactivates every scene variant so the caller can enable just one.
    /// </summary>
    public void DisableCenarios() {
        foreach (GameObject go in Cenarios) {
            go.SetActive(false);
        }
    }

    //Match
    public void OpenMatch() {
        // Labels show both team names from the all-teams list Teams(99), this week's competition
        // and round, and the home stadium name.
        List<DataManager.CompetitionCalendar> comp = dataManager.CompetitionsCalendar();
        guiManager.MatchOpeningSetLabels(dataManager.Teams(99)[currentHomeTeam].TeamName,
            dataManager.Teams(99)[currentAwayTeam].TeamName,
            comp[(dataManager.Week() - 1)].Competition + " - Round " + comp[(dataManager.Week() - 1)].Round.ToString() + "\n(" + TeamStadiumName[currentHomeTeam] + ")");
        DisableCenarios();
        Cenarios[0].SetActive(true);
        FansObject.SetActive(true);

        // The match state is reset before the players start, then each player gets its team's
        // colour-A marker.
        matchManager.ResetMatch();

        foreach (GameObject go in HomeTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().StartMatch();
            go.GetComponentInChildren<ParticleSystem>().startColor = new Color(HomeMaterialCorA.color.r, HomeMaterialCorA.color.g, HomeMaterialCorA.color.b, 255);
        }
        foreach (GameObject go in AwayTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().StartMatch();
            go.GetComponentInChildren<ParticleSystem>().startColor = new Color(AwayMaterialCorA.color.r, AwayMaterialCorA.color.g, AwayMaterialCorA.color.b, 255);
        }

        // Decides which side the user controls: that player becomes the character and gets the
        // saved look and a yellow marker, while the opposing counterpart gets a random look.
        if (currentAwayTeam == dataManager.PlayerTeamID()) {
            characterBehaviour = characterBehaviourAway;
            characterBehaviourAway.isCharacter = true;
            characterBehaviourHome.isCharacter = false;

            characterBehaviourAway.soccerPlayerCustomization.CharacterCustomization();
            characterBehaviourHome.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourAway.GetComponentInChildren<ParticleSystem>().startColor = Color.yellow;
        } else {
            characterBehaviour = characterBehaviourHome;
            characterBehaviourAway.isCharacter = false;
            characterBehaviourHome.isCharacter = true;

            characterBehaviourHome.soccerPlayerCustomization.CharacterCustomization();
            characterBehaviourAway.soccerPlayerCustomization.RandomCustomization();
            characterBehaviourHome.GetComponentInChildren<ParticleSystem>().startColor = Color.yellow;
        }
    }

    /// <summary>
    /// Returns the velocity of the user's player, chosen by the same away-or-home test as
    /// OpenMatch.
    /// </summary>
    public Vector3 characterVel() {
        if (currentAwayTeam == dataManager.PlayerTeamID()) {
            return characterBehaviourAway.playerVel;
        } else {
            return characterBehaviourHome.playerVel;
        }
    }
    
    /// <summary>
    /// Moves the ball to a local position after zeroing its linear and angular velocity, so it does
    /// not carry its previous motion.
    /// </summary>
    public void BallPosition(Vector3 position) {
        ballObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        ballObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        ballObject.transform.localPosition = position;
    }
    /// <summary>
    /// Puts every player on both teams at its start spot and clears the possession and
    /// running-to-ball flags, so no one keeps holding or chasing the ball after the reset.
    /// </summary>
    public void PlayersStartPosition() {
        foreach (GameObject go in HomeTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().SetStartPosition();
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
            go.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;
        }
        foreach (GameObject go in AwayTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().SetStartPosition();
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
            go.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;
        }
    }
    /// <summary>
    /// Same reset as PlayersStartPosition, but to each player's stopped-ball spot.
    /// </summary>
    public void PlayersStopedBallPosition() {
        foreach (GameObject go in HomeTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().StopedBallPosition();
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
            go.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;
        }
        foreach (GameObject go in AwayTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().StopedBallPosition();
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
            go.GetComponent<SoccerPlayerBehaviour>().runningToBall = false;
        }
    }

    /// <summary>
    /// Activates the match root, which DisableInitialObjects hid at start, and triggers the
    /// side-view camera.
    /// </summary>
    public void StartMatch() {
        SoccerMatch.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SideView");
    }

    /// <summary>
    /// Finds the user's next fixture for this week's competition: the first unplayed match in the
    /// relevant list with the player's team at home or away. Both team IDs start at 999, and that
    /// value stays when nothing matches or the week is end.
    /// </summary>
    public void LoadNextMatchData() {
        List<DataManager.Team> teams = dataManager.Teams(99);
        List<DataManager.CompetitionCalendar> comp = dataManager.CompetitionsCalendar();
        bool found = false;
        if (comp[(dataManager.Week() - 1)].Competition == "cup") {
            currentAwayTeam = 999;
            currentHomeTeam = 999;

            // The found flag keeps the first match; later unplayed fixtures of the player's team
            // are skipped.
            foreach (DataManager.CupMatch cm in dataManager.CupMatches(dataManager.PlayerLeagueID())) {

                if (!found) {
                    if (cm.Played == 0) {

                        if ((cm.AwayTeamID == dataManager.PlayerTeamID()) || (cm.HomeTeamID == dataManager.PlayerTeamID())) {
                            currentAwayTeam = cm.AwayTeamID;
                            currentHomeTeam = cm.HomeTeamID;
                            found = true;
                            currentLeagueID = dataManager.PlayerLeagueID();
                            isCurrentCupMatch = true;
                            currentMatchID = cm.MatchID;
                        }
                    }
                }
            }
        }
        else if (comp[(dataManager.Week() - 1)].Competition == "league") {
            currentAwayTeam = 999;
            currentHomeTeam = 999;

            foreach (DataManager.Match m in dataManager.Matches(dataManager.PlayerLeagueID())) {

                if (!found) {
                    if (m.Played == 0) {
                        if ((m.AwayTeamID == dataManager.PlayerTeamID()) || (m.HomeTeamID == dataManager.PlayerTeamID())) {
                            currentAwayTeam = m.AwayTeamID;
                            currentHomeTeam = m.HomeTeamID;
                            found = true;
                            currentLeagueID = dataManager.PlayerLeagueID();
                            isCurrentCupMatch = false;
                            currentMatchID = m.MatchID;
                        }
                    }
                }
            }
        }
        else if (comp[(dataManager.Week() - 1)].Competition == "world") {
            currentAwayTeam = 999;
            currentHomeTeam = 999;
            // World fixtures are stored under league ID 10, and currentLeagueID becomes 10 rather
            // than the player's league.
            foreach (DataManager.Match m in dataManager.Matches(10)) {
                if (!found) {
                    if (m.Played == 0) {
                        if ((m.AwayTeamID == dataManager.PlayerTeamID()) || (m.HomeTeamID == dataManager.PlayerTeamID())) {
                            currentAwayTeam = m.AwayTeamID;
                            currentHomeTeam = m.HomeTeamID;
                            found = true;
                            currentLeagueID = 10;
                            isCurrentCupMatch = false;
                            currentMatchID = m.MatchID;
                        }
                    }
                }
            }
        } else {
            currentAwayTeam = 999;
            currentHomeTeam = 999;
        }
    }

    /// <summary>
    /// Routes the player after a day. Season end opens contract offers. A week with no fixture for
    /// the player's team advances the day through an optional interstitial ad. A fixture opens kit
    /// selection with both teams' primary colours.
    /// </summary>
    public void UniformSelectionAdvance() {
        LoadNextMatchData();
        List<DataManager.CompetitionCalendar> comp = dataManager.CompetitionsCalendar();

        if (comp[(dataManager.Week() - 1)].Competition == "end") {
            GenerateContractOffers();
            ContractChangeGUI(0);
            guiManager.ShowGUI(GameState.TeamContract);
        } else if (currentAwayTeam == 999) {
            dataManager.NewDay();
            PlayerPrefs.SetInt("energy-to-add", 1);
            // The ad is shown only when the no_ads item balance is 0; either way the GUI continues
            // after 0.5 s.
            if (StoreInventory.GetItemBalance("no_ads") == 0) {
                adManager.ShowInterstitialAd();
            }
            StartCoroutine(AdvanceFromAds());
        } else {
            guiManager.UniformSelectionHomeTeamNameLabel.text = dataManager.Teams(99)[currentHomeTeam].TeamName;

            guiManager.UniformSelectionAwayTeamNameLabel.text = dataManager.Teams(99)[currentAwayTeam].TeamName;

            guiManager.UniformSelectionMatchInfoLabel.text =
                comp[(dataManager.Week() - 1)].Competition +
                " - Round " + comp[(dataManager.Week() - 1)].Round.ToString() +
                " (" + TeamStadiumName[currentHomeTeam] + ")";

            ResetCameraParentPosition();
            Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SelectUniform");
            SelectUniformsObject.SetActive(true);

            // Both sides start in their A, B, C colours; SelectKit can swap A and B afterwards.
            HomeMaterialCorA.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];

            AwayMaterialCorA.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];

            guiManager.ShowGUI(GameState.UniformSelection);
        }
        // Runs in every branch; with no fixture, currentHomeTeam is 999 and the stadium keeps its
        // colours.
        SetStadiumColor(false);
    }
    public void EndSelectUniform() {
        SelectUniformsObject.SetActive(false);
    }

    public void StartMatchOpening() {
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
    }

    /// <summary>
    /// Half time and full time bring back the fans and replay the opening camera flight.
    /// </summary>
    public void StartMatchHalfTime() {
        FansObject.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
    }

    public void StartMatchEnd() {
        FansObject.SetActive(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
    }

    /// <summary>
    /// Picks the primary or alternate kit for one side; the alternate swaps colours A and B and
    /// keeps C. Example: the home alternate sets home A to the team's B and home B to the team's A.
    /// </summary>
    public void SelectKit(bool isHome, bool isA) {
        if (isHome && isA) {
            HomeMaterialCorA.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];
        } else if (isHome && !isA) {
            HomeMaterialCorA.color = TeamMaterialCorB[currentHomeTeam];
            HomeMaterialCorB.color = TeamMaterialCorA[currentHomeTeam];
            HomeMaterialCorC.color = TeamMaterialCorC[currentHomeTeam];
        } else if (!isHome && isA) {
            AwayMaterialCorA.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];
        } else if (!isHome && !isA) {
            AwayMaterialCorA.color = TeamMaterialCorB[currentAwayTeam];
            AwayMaterialCorB.color = TeamMaterialCorA[currentAwayTeam];
            AwayMaterialCorC.color = TeamMaterialCorC[currentAwayTeam];
        }
    }

    /// <summary>
    /// Time scale 0 stops physics, animation and WaitForSeconds waits, so RunTimer and the training
    /// delays freeze too; Update still runs, but Time.deltaTime is 0, so the camera lerp stops
    /// moving.
    /// </summary>
    public void PauseGame() {
        Time.timeScale = 0;
    }
    public void UnpauseGame() {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Saves the customization indices and the typed name before moving to team selection.
    /// </summary>
    public void LeagueSelection() {
        CustomCharacterObject.SetActive(false);
        dataManager.SetPlayerBody(bodyCount);
        dataManager.SetPlayerHair(hairCount);
        dataManager.SetPlayerShoes(bootsCount);
        dataManager.SetPlayerName(guiManager.PlayerCustomizationName.text);
        guiManager.ShowGUI(GameState.TeamSelection);
    }

    /// <summary>
    /// Stores the chosen league, then builds offers from it and shows the first one.
    /// </summary>
    public void SelectLeague(int selectedLeagueID) {
        dataManager.SetPlayerLeagueID(selectedLeagueID);
        GenerateContractOffers();
        ContractChangeGUI(0);
        guiManager.ShowGUI(GameState.TeamContract);
    }

    /// <summary>
    /// Steps through offers with wrap-around. Example with 6 offers: next from index 5 goes to 0,
    /// and previous from 0 goes to 5.
    /// </summary>
    public void ChangeContract(bool nextContract) {
        if (nextContract) {
            if (ContractCount == ContractInfos.Count - 1) {
                ContractCount = 0;
                ContractChangeGUI(ContractCount);
            } else {
                ContractCount = ContractCount + 1;
                ContractChangeGUI(ContractCount);
            }
        } else {
            if (ContractCount == 0) {
                ContractCount = ContractInfos.Count - 1;
                ContractChangeGUI(ContractCount);
            } else {
                ContractCount = ContractCount - 1;
                ContractChangeGUI(ContractCount);

            }
        }
    }

    /// <summary>
    /// Shows the offer at the given index, which must be inside ContractInfos.
    /// </summary>
    public void ContractChangeGUI(int contractID) {

        guiManager.ContractCustomization(ContractInfos[contractID].TeamName,
            ContractInfos[contractID].LeagueName,
            ContractInfos[contractID].Salary,
            ContractInfos[contractID].GoalBonus,
            ContractInfos[contractID].WinBonus,
            ContractInfos[contractID].DefenseBonus,
            ContractInfos[contractID].LeagueBonus,
            ContractInfos[contractID].CupBonus,
            ContractInfos[contractID].WorldBonus);
    }

    /// <summary>
    /// Commits the shown offer: team, league, bonuses and salary are saved, the saved-game flag is
    /// set and the new-game count rises. The previous team and league are read first because the
    /// trophy checks below refer to the season just ended.
    /// </summary>
    public void AcceptContract() {
        int seasonTeamID = dataManager.PlayerTeamID();
        int seasonLeagueID = dataManager.PlayerLeagueID();
        dataManager.SetPlayerTeamID(ContractInfos[ContractCount].TeamID);
        dataManager.SetPlayerLeagueID(ContractInfos[ContractCount].LeagueID);
        Debug.Log("contrato:" + ContractInfos[ContractCount].LeagueID);
        dataManager.SetSavedGame(1);
        dataManager.NewGameCountAdd();
        dataManager.SetPlayerGoalBonus(ContractInfos[ContractCount].GoalBonus);
        dataManager.SetPlayerDefenseBonus(ContractInfos[ContractCount].DefenseBonus);
        dataManager.SetPlayerCupBonus(ContractInfos[ContractCount].CupBonus);
        dataManager.SetPlayerLeagueBonus(ContractInfos[ContractCount].LeagueBonus);
        dataManager.SetPlayerWorldBonus(ContractInfos[ContractCount].WorldBonus);
        dataManager.SetPlayerWinBonus(ContractInfos[ContractCount].WinBonus);
        // Salary is reset before the add, so the new value replaces the old one.
        dataManager.ResetPlayerSalary();
        dataManager.AddPlayerSalary(ContractInfos[ContractCount].Salary);

        List<DataManager.CompetitionCalendar> comp = dataManager.CompetitionsCalendar();
        // At season end, the final top-eight order of leagues 0 to 9 is recorded and trophies are
        // flagged; each league's ranks need at least eight entries.
        if (comp[(dataManager.Week() - 1)].Competition == "end") {
            for (int k = 0; k < 10; k++) {
                List<DataManager.Rank> leagueRanks = dataManager.Ranks(k);
                for (int i = 0; i < 8; i++) {

                    dataManager.AddLastStanding(k, leagueRanks[i].TeamID, i);
                }
            }
            //trophy per competition
            //mundial
            if (seasonTeamID == dataManager.Ranks(10)[0].TeamID) {
                // Key 0 marks the world title, set when the old team tops rank list 10.
                PlayerPrefs.SetInt("player-trophy-0", 1);
            }
            //liga
            if (seasonTeamID == dataManager.Ranks(seasonLeagueID)[0].TeamID) {
                // League L's title uses key 2L + 1 and its cup, below, uses 2L + 2, so league 3
                // uses keys 7 and 8.
                PlayerPrefs.SetInt("player-trophy-" + ((2 * seasonLeagueID) + 1).ToString(), 1);
            }
            //copa
            if (seasonTeamID == dataManager.GetWinnerTeamID(seasonLeagueID, 12, 13)) {
                PlayerPrefs.SetInt("player-trophy-" + ((2 * seasonLeagueID) + 2).ToString(), 1);
            }

            // The week is still on end, so NextRound takes its new-season branch.
            NextRound();
        } else {
            guiManager.ContinueGame();
        }

    }

    /// <summary>
    /// Rebuilds the offer list and resets the cursor. Week 1 makes three offers from random teams
    /// of the player's current league on base terms. Later weeks make six: a renewal with the
    /// current team, then one team from each of five distinct random leagues, all on terms scaled
    /// by season.
    /// </summary>
    public void GenerateContractOffers() {
        ContractInfos.Clear();
        ContractCount = 0;
        TeamContractAID.Clear();
        TeamContractBID.Clear();
        TeamContractCID.Clear();
        TeamContractDID.Clear();
        TeamContractEID.Clear();
        LeagueContractID.Clear();
        if (dataManager.Week() == 1) {

            // Ten random draws from 0 to 9, keeping only ids not already present.
            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractAID.Contains(j)) {
                    TeamContractAID.Add(j);
                }
            }

            for (int i = 0; i < 3; i++) {

                // The first three drawn indices pick the teams; Teams(league) is indexed by
                // position within that league, and TeamID is read from the entry.
                string TeamName = dataManager.Teams(dataManager.PlayerLeagueID())[TeamContractAID[i]].TeamName;
                int TeamID = dataManager.Teams(dataManager.PlayerLeagueID())[TeamContractAID[i]].TeamID;
                string LeagueName = dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName;
                // Week-1 offers carry fixed terms: salary 250, goal 25, win 50, defense 0, league
                // 1000, cup 500 and world 5000.
                int salary = 250;
                int GoalBonus = 25;
                int WinBonus = 50;
                int DefenseBonus = 0;
                int LeagueBonus = 1000;
                int CupBonus = 500;
                int WorldBonus = 5000;
                ContractInfos.Add(new ContractInfo {
                    TeamName = TeamName,
                    TeamID = TeamID,
                    LeagueID = dataManager.PlayerLeagueID(),
                    LeagueName = LeagueName,
                    Salary = salary,
                    GoalBonus = GoalBonus,
                    WinBonus = WinBonus,
                    DefenseBonus = DefenseBonus,
                    LeagueBonus = LeagueBonus,
                    CupBonus = CupBonus,
                    WorldBonus = WorldBonus
                });
            }
        } else {

            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractAID.Contains(j)) {
                    TeamContractAID.Add(j);
                }
            }
            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractBID.Contains(j)) {
                    TeamContractBID.Add(j);
                }
            }
            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractCID.Contains(j)) {
                    TeamContractCID.Add(j);
                }
            }
            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractDID.Contains(j)) {
                    TeamContractDID.Add(j);
                }
            }
            for (int i = 0; i < 10; i++) {
                int j = Random.Range(0, 10);
                if (!TeamContractEID.Contains(j)) {
                    TeamContractEID.Add(j);
                }
            }
            // Unlike the team lists, this loop runs until five distinct leagues are drawn, however
            // many draws that takes.
            for (int i = 0; LeagueContractID.Count < 5; i++) {
                int j = Random.Range(0, 10);
                if (!LeagueContractID.Contains(j)) {
                    LeagueContractID.Add(j);
                }
            }

            // Terms grow linearly with this value. Example: a value of 2 gives salary 350, goal
            // 35, win 70, defense 20, league 1400, cup 700 and world 7000.
            int division = dataManager.Season() - 2015;

            // The first offer renews the current team in the current league.
            string TeamName = dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName;
            int TeamID = dataManager.PlayerTeamID();
            int LeagueID = dataManager.PlayerLeagueID();
            string LeagueName = dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName;
            int salary = 250 + (division * 50);
            int GoalBonus = 25 + (division * 5);
            int WinBonus = 50 + (division * 10);
            int DefenseBonus = 0 + (division * 10);
            int LeagueBonus = 1000 + (division * 200);
            int CupBonus = 500 + (division * 100);
            int WorldBonus = 5000 + (division * 1000);
            ContractInfos.Add(new ContractInfo {
                TeamName = TeamName,
            TeamID = TeamID,
            LeagueID = LeagueID,
            LeagueName = LeagueName,
            Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
        // Offer two uses the second entry of list A, and offers three to six use the first entry
        // of lists B to E, each in its own drawn league; all share the renewal's terms.
        TeamName = dataManager.Teams(LeagueContractID[0])[TeamContractAID[1]].TeamName;
        TeamID = dataManager.Teams(LeagueContractID[0])[TeamContractAID[1]].TeamID;
        LeagueID = LeagueContractID[0];
        LeagueName = dataManager.Leagues()[LeagueContractID[0]].LeagueName;

    ContractInfos.Add(new ContractInfo {
        TeamName = TeamName,
        TeamID = TeamID,
        LeagueID = LeagueID,
        LeagueName = LeagueName,
        Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
        TeamName = dataManager.Teams(LeagueContractID[1])[TeamContractBID[0]].TeamName;
        TeamID = dataManager.Teams(LeagueContractID[1])[TeamContractBID[0]].TeamID;
        LeagueID = LeagueContractID[1];
        LeagueName = dataManager.Leagues()[LeagueContractID[1]].LeagueName;

    ContractInfos.Add(new ContractInfo {
        TeamName = TeamName,
        TeamID = TeamID,
        LeagueID = LeagueID,
        LeagueName = LeagueName,
        Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
        TeamName = dataManager.Teams(LeagueContractID[2])[TeamContractCID[0]].TeamName;
        TeamID = dataManager.Teams(LeagueContractID[2])[TeamContractCID[0]].TeamID;
        LeagueID = LeagueContractID[2];
        LeagueName = dataManager.Leagues()[LeagueContractID[2]].LeagueName; ContractInfos.Add(new ContractInfo {
        TeamName = TeamName,
        TeamID = TeamID,
        LeagueID = LeagueID,
        LeagueName = LeagueName,
        Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
        TeamName = dataManager.Teams(LeagueContractID[3])[TeamContractDID[0]].TeamName;
        TeamID = dataManager.Teams(LeagueContractID[3])[TeamContractDID[0]].TeamID;
        LeagueID = LeagueContractID[3];
        LeagueName = dataManager.Leagues()[LeagueContractID[3]].LeagueName; ContractInfos.Add(new ContractInfo {
        TeamName = TeamName,
        TeamID = TeamID,
        LeagueID = LeagueID,
        LeagueName = LeagueName,
        Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
        TeamName = dataManager.Teams(LeagueContractID[4])[TeamContractEID[0]].TeamName;
        TeamID = dataManager.Teams(LeagueContractID[4])[TeamContractEID[0]].TeamID;
        LeagueID = LeagueContractID[4];
        LeagueName = dataManager.Leagues()[LeagueContractID[4]].LeagueName; 

    ContractInfos.Add(new ContractInfo {
        TeamName = TeamName,
        TeamID = TeamID,
        LeagueID = LeagueID,
        LeagueName = LeagueName,
        Salary = salary,
            GoalBonus = GoalBonus,
            WinBonus = WinBonus,
            DefenseBonus = DefenseBonus,
            LeagueBonus = LeagueBonus,
            CupBonus = CupBonus,
            WorldBonus = WorldBonus
        });
    }           }

    /// <summary>
    /// Hides the current hair, steps the index with wrap-around between 0 and 20, then shows the
    /// new one. Example: next from 20 goes to 0, and previous from 0 goes to 20.
    /// </summary>
    public void ChangeHair(bool isNext) {
        PlayerHairs[hairCount].SetActive(false);
        if (isNext) {
            if (hairCount >= 20) {
                hairCount = 0;
            } else {
                hairCount = hairCount + 1;
            }
        } else {
            if (hairCount <= 0) {
                hairCount = 20;
            } else {
                hairCount = hairCount - 1;
            }
        }
        PlayerHairs[hairCount].SetActive(true);
    }

    /// <summary>
    /// Same stepping for bodies, over indices 0 to 4.
    /// </summary>
    public void ChangeSkin(bool isNext) {
        PlayerBodies[bodyCount].SetActive(false);
        if (isNext) {
            if (bodyCount >= 4) {
                bodyCount = 0;
            } else {
                bodyCount = bodyCount + 1;
            }
        } else {
            if (bodyCount <= 0) {
                bodyCount = 4;
            } else {
                bodyCount = bodyCount - 1;
            }
        }
        PlayerBodies[bodyCount].SetActive(true);
    }

    /// <summary>
    /// Same stepping for boots, over indices 0 to 9.
    /// </summary>
    public void ChangeBoots(bool isNext) {
        PlayerShoes[bootsCount].SetActive(false);
        if (isNext) {
            if (bootsCount >= 9) {
                bootsCount = 0;
            } else {
                bootsCount = bootsCount + 1;
            }
        } else {
            if (bootsCount <= 0) {
                bootsCount = 9;
            } else {
                bootsCount = bootsCount - 1;
            }
        }
        PlayerShoes[bootsCount].SetActive(true);
    }
    //interview
    public void InterviewDay() {
        // Picks a random interview and fills the question and three answers with localized text;
        // currentInterview keeps it for InterviewAnswerSelection.
        currentInterview = InterviewManager.instance.RandomInterview();
        guiManager.InterviewQuestionLabel.text = Localization.Get(currentInterview.QuestionKey);
        guiManager.InterviewAnswerALabel.text = Localization.Get(currentInterview.AnswerAKey);
        guiManager.InterviewAnswerBLabel.text = Localization.Get(currentInterview.AnswerBKey);
        guiManager.InterviewAnswerCLabel.text = Localization.Get(currentInterview.AnswerCKey);
        guiManager.ShowGUI(GameState.Interview);
    }

    /// <summary>
    /// Applies the chosen answer's relation changes and news headline; an ID other than 0 to 2
    /// changes neither but still closes the interview and schedules the newspaper.
    /// </summary>
    public void InterviewAnswerSelection(int answerID) {
        if (answerID == 0) {
            // Add Values
            dataManager.AddAllRelations(currentInterview.AnswerAvaluesAdded);

            // Update News Label
            guiManager.NewsCLabel.text = Localization.Get(currentInterview.AnswerANewsKey);
        } else if (answerID == 1) {
            // Add Values
            dataManager.AddAllRelations(currentInterview.AnswerBvaluesAdded);

            // Update News Label
            guiManager.NewsCLabel.text = Localization.Get(currentInterview.AnswerBNewsKey);
        } else if (answerID == 2) {
            // Add Values
            dataManager.AddAllRelations(currentInterview.AnswerCvaluesAdded);

            // Update News Label
            guiManager.NewsCLabel.text = Localization.Get(currentInterview.AnswerCNewsKey);
        }
        guiManager.HideGUI(GameState.Interview);
        StartCoroutine("ShowNewspaper");
    }

    /// <summary>
    /// Shows the newspaper 3 s after the interview closes.
    /// </summary>
    public System.Collections.IEnumerator ShowNewspaper() {
        yield return new WaitForSeconds(3);
        guiManager.ShowGUI(GameState.Newspapper);
    }

    /// <summary>
    /// Pays the week as salary plus the fans relation times 100 rounded, plus the pending match
    /// bonus. Example: salary 300, fans 0.456 and bonus 75 give 300 + 46 + 75 = 421 units of
    /// currency_main.
    /// </summary>
    public void WeekPayment() {
        int salary = dataManager.PlayerSalary();
        int fansSalary = Mathf.RoundToInt(dataManager.FansRelation() * 100);
        int bonusMatch = dataManager.BonusToPay();
        // The pending bonus is cleared before paying, so it is paid only once.
        dataManager.SetBonusToPay(0);
        int total = salary + fansSalary + bonusMatch;
        StoreInventory.GiveItem("currency_main", total);
        guiManager.FootbankLabelUpdate(salary, fansSalary, bonusMatch, total);
        StartCoroutine(guiManager.EnergySliderUpdate());
    }

    // Footagram Functions
    public void StartPhysio() {
        // Physio runs only when it is affordable: it buys the item, lowers fatigue by 0.5 and
        // refreshes the views; otherwise nothing happens.
        if (StoreInventory.CanAfford("physio")) {
            StoreInventory.BuyItem("physio");
            StartCoroutine(guiManager.CurrencyBalanceUpdate());
            dataManager.AddPlayerFadiga(-0.5f);
            guiManager.TrainingMenuUpdate();
            StartCoroutine(guiManager.FadigaSliderUpdate());
        }
    }
    public void StartDayOff(int dayoffID) {
        // ID 10 is free, while other IDs must afford their store product. Relations, day reset,
        // NextRound and WeekPayment run before the purchase, so the week advances and pay arrives
        // before the item is charged.
        if (dayoffID == 10) { // Go to training ground
            dataManager.AddAllRelations(dayoffManager.Dayoffdialogs()[dayoffID].RelationsImpact);
            dataManager.ResetDay();
            NextRound();
            WeekPayment();
            guiManager.FootagramAdvance();
        } else {
            if (StoreInventory.CanAfford(guiManager.DayoffProductsIDs[dayoffID])) {
                dataManager.AddAllRelations(dayoffManager.Dayoffdialogs()[dayoffID].RelationsImpact);
                dataManager.ResetDay();
                NextRound();
                WeekPayment();
                StoreInventory.BuyItem(guiManager.DayoffProductsIDs[dayoffID]);
                guiManager.FootagramPicture.mainTexture = guiManager.FootagramPhotos[dayoffID];
                guiManager.ShowGUI(GameState.Footagram);
            } else {
                // Without funds the player is sent to the store and nothing else changes.
                guiManager.ShowGUI(GameState.MarketStore);
                guiManager.ShowNotificationMessage("You don't have enough $ to buy this item.");
            }
        }
    }

    /// <summary>
    /// With isHome the stadium takes the player's team colours; otherwise it takes the next
    /// fixture's home team colours, and keeps its current colours when that team is 999.
    /// </summary>
    public void SetStadiumColor(bool isHome) {
        if (isHome) {
            StadiumMaterialA.color = TeamMaterialCorA[dataManager.PlayerTeamID()];
            StadiumMaterialB.color = TeamMaterialCorB[dataManager.PlayerTeamID()];
            StadiumMaterialC.color = TeamMaterialCorC[dataManager.PlayerTeamID()];
        } else {
            if (currentHomeTeam != 999) {
                StadiumMaterialA.color = TeamMaterialCorA[currentHomeTeam];
                StadiumMaterialB.color = TeamMaterialCorB[currentHomeTeam];
                StadiumMaterialC.color = TeamMaterialCorC[currentHomeTeam];
            }

        }
    }

    /// <summary>
    /// Shows the relations screen in the player's stadium colours with the fans hidden.
    /// </summary>
    public void RelationsButton() {
        SetStadiumColor(true);
        FansObject.SetActive(false);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyB");
        guiManager.ShowGUI(GameState.Relations);

        guiManager.UpdateRelationship();
    }

    /// <summary>
    /// A nonzero new-game count means a contract was accepted before, since AcceptContract raises
    /// it, so the player confirms before restarting; otherwise a new game starts directly.
    /// </summary>
    public void NewGameConfirmationClick() {
        if (dataManager.NewGameCount() != 0) {
            guiManager.ShowGUI(GameState.NewGameConfirmation);
        } else {
            guiManager.NewGame();
        }
    }

    /// <summary>
    /// Removing before adding keeps a single subscription however often this is called; removing a
    /// handler that is not attached does nothing.
    /// </summary>
    public void PurchaseItemWithMarket(string itemID) {
        Soomla.Store.StoreEvents.OnMarketPurchase -= onMarketPurchase;
        Soomla.Store.StoreEvents.OnMarketPurchase += onMarketPurchase;
        StoreInventory.BuyItem(itemID);
    }

    /// <summary>
    /// Purchase callback that refreshes the balance display and thanks the player.
    /// </summary>
    public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
        StartCoroutine(guiManager.CurrencyBalanceUpdate());
        guiManager.ShowNotificationMessage("Thank you! Your purchase was successful.");
    }

    public void PaymentAdvance() {
        guiManager.ContinueGame();
    }

    /// <summary>
    /// Continues the game 0.5 s after the optional ad request.
    /// </summary>
    public System.Collections.IEnumerator AdvanceFromAds() {
        yield return new WaitForSeconds(0.5f);
        guiManager.ContinueGame();
    }

    // match functions
    public void SetBallPossessionFalse() {
        // Clears possession for every player on both teams.
        foreach (GameObject go in HomeTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }
        foreach (GameObject go in AwayTeam) {
            go.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }
    }

    #endregion
}
