/*
 * Drives the game's screens as a state machine keyed by GameState and fills those screens with
 * data read from the DataManager, NewsManager, MatchManager, FootzapManager and the Soomla store.
 * ShowGUI hides the tweens of the current gameState, plays the new state's tweens forward and
 * records the change. Three overlay states (NotificationWindow, MarketStore, GoalCelebration) open
 * on top without hiding or replacing gameState. A career runs through NewGame or ContinueGame, and
 * after a match through EndGame to ShowNewsPaper, with coroutines spacing the timed screens so one
 * follows another. Other scripts reach the public methods through the static instance, and the
 * cached manager references are only valid once Start has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GUIManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the most recent GUIManager to wake, so other scripts can call this one
	/// without holding a reference; it stays null until then.
	/// </summary>
	public static GUIManager instance;

	/// <summary>
	/// Each panels array holds the tweens for one GameState: ShowGUI plays every entry forward with
	/// Play(true) and HideGUI plays it back with Play(false). An empty array makes the state change
	/// without moving any panel.
	/// </summary>
	public UIPlayTween[] panelsInitialMenu;				//1
	public UIPlayTween[] panelsCupOpening;				//2
	public UIPlayTween[] panelsLeagueOpening;			//3
	public UIPlayTween[] panelsWorldOpening;			//4
	public UIPlayTween[] panelsAwardOpening;			//5
	public UIPlayTween[] panelsDayOffOpening;			//6
	public UIPlayTween[] panelsChampionships;			//7
	public UIPlayTween[] panelsTrainingMenu;			//8
	public UIPlayTween[] panelsInTraining;				//9
	public UIPlayTween[] panelsInTrainingPause;			//10
	public UIPlayTween[] panelsTrainingFeedback;		//11
	public UIPlayTween[] panelsUniformSelection;		//12
	public UIPlayTween[] panelsMatchOpening;			//13
	public UIPlayTween[] panelsMatchPlay;				//14
	public UIPlayTween[] panelsMatchHalfTime;			//15
	public UIPlayTween[] panelsMatchPause;				//16
	public UIPlayTween[] panelsMatchEnd;				//17
	public UIPlayTween[] panelsInterview;				//18
	public UIPlayTween[] panelsNewspapper;				//19
	public UIPlayTween[] panelsRelations;				//20
	public UIPlayTween[] panelsDayOffMenu;				//21
	public UIPlayTween[] panelsDayOff;					//22
	public UIPlayTween[] panelsFootagram;				//23
	public UIPlayTween[] panelsFootzap;					//24
	public UIPlayTween[] panelsFootinder;				//25
	public UIPlayTween[] panelsPayments;				//26
	public UIPlayTween[] panelsTeamContract;			//27
	public UIPlayTween[] panelsSponsorContract;         //28
	public UIPlayTween[] panelsNotificationWindow;      //29
	public UIPlayTween[] panelsCustomCharacter;         //30
	public UIPlayTween[] panelsTeamSelection;           //31
	public UIPlayTween[] panelsLanguageSelection;       //32
	public UIPlayTween[] panelsPlayerStats;             //33
	public UIPlayTween[] panelsGameStats;				//34
	public UIPlayTween[] panelsNewGameConfirmation;		//35
	public UIPlayTween[] panelsMarketStore;				//36
	public UIPlayTween[] panelsWatchGame;				//37 Assist
	public UIPlayTween[] panelsGoalCelebration;			//38 Assist

	/// <summary>
	/// Single tweens, not tied to a GameState, that the enable methods at the end play forward and
	/// a coroutine plays back one second later.
	/// </summary>
	public UIPlayTween panelsBackgroundForAds;
	public UIPlayTween panelsWaitNewspaper;

	public UILabel NewsALabel;
	public UILabel NewsBLabel;
	public UILabel NewsCLabel;
	public UILabel NewsHeader;
	public GameObject photoAPosition;
	public GameObject photoBPosition;
	public GameObject photoCPosition;

	public UILabel LeagueHeaderLabel;
	public UILabel LeagueHeaderStandingLabel;
	public UILabel LeagueHeaderCupLabel;
	public UILabel LeagueHeaderCalendarLabel;
	public UILabel LeagueNewsALabel;
	public UILabel LeagueNewsBLabel;
	public UISprite LeagueNewsASprite;
	public UISprite LeagueNewsBSprite;
	/// <summary>
	/// LeagueStandingTeams and LeagueStandingStats need at least ten labels and LeagueCalendar at
	/// least ninety, because UpdateChampionshipTables writes those indices without checking
	/// lengths.
	/// </summary>
	public UILabel[] LeagueStandingTeams;
	public UILabel[] LeagueStandingStats;
	public UILabel[] LeagueCalendar;
	public UISprite[] LeagueSpritesColorA;
	public UISprite[] LeagueSpritesColorB;
	public UISprite[] LeagueSpritesColorC;
	public UILabel[] LeagueLabelColorD;
	/// <summary>
	/// CupTeamsLabel needs fifteen labels (bracket slots 0 to 14) and CupResultsLabels
	/// twenty-eight, two per cup match for fourteen matches.
	/// </summary>
	public UILabel[] CupTeamsLabel;
	public UILabel[] CupResultsLabels;
	public GameObject CupTablesObject;
	public GameObject LeagueCalendarObject;


	/// <summary>
	/// Parallel arrays: index i of RelationLabels, RelationSliders and
	/// dataManager.GetAllRelations() belong together, and UpdateRelationship handles the first six.
	/// </summary>
	public UILabel[] RelationLabels;
	public UISlider[] RelationSliders;

	/// <summary>
	/// gameState is the screen now open, and overlays never replace it. gameStatePreviously is the
	/// screen that was open before the last non-overlay ShowGUI. gameStateNext is a target that
	/// ContinueGame sets and NextGUI opens.
	/// </summary>
	public GameState gameState;
	public GameState gameStatePreviously;
	public GameState gameStateNext;

	/// <summary>
	/// Cached from the singletons in Start, so every method that uses them is only valid after
	/// Start has run.
	/// </summary>
	private NewsManager newsManager;
	private DataManager dataManager;
	private GameManager gameManager;
	private MatchManager matchManager;
	private AudioManager audioManager;

	public GameObject JoysticObject;
	public GameObject JoysticObjectHome;
	public GameObject JoysticObjectAway;
	public GameObject JoysticObjectTraining;
	
	public UILabel MatchTimeLabel;
	public UILabel MatchHomeTeamLabel;
	public UILabel MatchAwayTeamLabel;
	public UILabel MatchScoreboardLabel;
	public UILabel TrainingTimeLabel;
	public UILabel NotificationWindowLabel;
	
	public UILabel FootagramUserNameLabel;
	public UILabel FootagramLikesLabel;
	public UITexture FootagramPicture;
	public UILabel FootagramMessageLabel;
	public Texture[] FootagramPhotos;
	public UILabel FootzapContatoLabel;
	public UISprite FootzapContatoPicture;
	public GameObject FootzapMessageA;
	public UILabel FootzapMessageALabel;
	public GameObject FootzapMessageB;
	public UILabel FootzapMessageBLabel;
	public GameObject FootzapAnswerA;
	public UILabel FootzapAnswerALabel;
	public GameObject FootzapAnswerB;
	public UILabel FootzapAnswerBLabel;
	public UILabel FootzapAnswerAOption;
	public UILabel FootzapAnswerBOption;
	public UILabel FootzapAnswerCOption;
	/// <summary>
	/// Round counter for the Footzap chat: 0 while the first set of answers is offered, 1 after the
	/// first reply has been chosen. FootzapInit sets it back to 0.
	/// </summary>
	public int FootzapAnswerID;
	public UILabel FootinderNameLabel;
	public UITexture FootinderPicture;
	
	public UILabel CurrencyLabel;
	public UISlider EnergySlider;
	public UISlider FadigaSlider;
	public string[] DayoffProductsIDs;
	
	public UILabel InterviewQuestionLabel;
	public UILabel InterviewAnswerALabel;
	public UILabel InterviewAnswerBLabel;
	public UILabel InterviewAnswerCLabel;
	
	public UILabel FootbankTeamSalaryLabel;
	public UILabel FootbankShirtSalesLabel;
	public UILabel FootbankBonusLabel;
	public UILabel FootbankTotalLabel;
	
	public UILabel[] MatchStatsHomeLabel;
	public UILabel[] MatchStatsAwayLabel;
	
	public UILabel PlayerStatsNameLabel;
	public UILabel PlayerStatsClassLabel;
	public UILabel PlayerStatsTeamLabel;
	public UISlider PlayerStatsShootSlider;
	public UISlider PlayerStatsStaminaSlider;
	public UISlider PlayerStatsSpeedSlider;
	public UISlider PlayerStatsDefenseSlider;
	public UISlider PlayerStatsControlSlider;
	public UISlider PlayerStatsPassSlider;
	public UISprite[] PlayerStatsTrophySprites;
	public UILabel PlayerStatsShootLevelLabel;
	public UILabel PlayerStatsStaminaLevelLabel;
	public UILabel PlayerStatsSpeedLevelLabel;
	public UILabel PlayerStatsDefenseLevelLabel;
	public UILabel PlayerStatsControlLevelLabel;
	public UILabel PlayerStatsPassLevelLabel;
	public string [] PlayerClassTitles;
	
	public UISlider TrainingResultShootSlider;
	public UISlider TrainingResultStaminaSlider;
	public UISlider TrainingResultSpeedSlider;
	public UISlider TrainingResultDefenseSlider;
	public UISlider TrainingResultControlSlider;
	public UISlider TrainingResultPassSlider;
	public UILabel TrainingResultShootLevelLabel;
	public UILabel TrainingResultStaminaLevelLabel;
	public UILabel TrainingResultSpeedLevelLabel;
	public UILabel TrainingResultDefenseLevelLabel;
	public UILabel TrainingResultControlLevelLabel;
	public UILabel TrainingResultPassLevelLabel;
	public UILabel TrainingResultShootTitleLabel;
	public UILabel TrainingResultStaminaTitleLabel;
	public UILabel TrainingResultSpeedTitleLabel;
	public UILabel TrainingResultDefenseTitleLabel;
	public UILabel TrainingResultControlTitleLabel;
	public UILabel TrainingResultPassTitleLabel;
	
	public UILabel TeamContractLabel;
	public UILabel TeamContractTeamNameLabel;
	public UILabel TeamContractLeagueNameLabel;

	public UILabel PlayerCustomizationName;
	public UILabel NotificationWindowMessageLabel;

	public UILabel MatchOpeningHomeTeamLabel;
	public UILabel MatchOpeningAwayTeamLabel;
	public UILabel MatchOpeningMatchInfoLabel;

	public UILabel UniformSelectionHomeTeamNameLabel;
	public UILabel UniformSelectionAwayTeamNameLabel;
	public UILabel UniformSelectionMatchInfoLabel;

	public Collider ContinueButtonObject;

	public UILabel StoreProductLabel;
	public UILabel StoreProductLPrice;
	public UISprite StoreProductSprite;
	/// <summary>
	/// Product picked by ProductShowDetail; StoreProductBuyItem buys whatever ID is held here.
	/// </summary>
	private string currentProductID;

	/// <summary>
	/// Assigns the singleton early so that other scripts' Start methods can find this instance,
	/// since Unity runs every Awake before any Start.
	/// </summary>
	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Caches the managers, opens the initial menu and fills the relation bars. It disables the
	/// continue button's collider when no saved game is flagged and preselects product_a, so the
	/// store labels and currentProductID are filled before the first purchase.
	/// </summary>
	void Start () {
		newsManager = NewsManager.instance;
		dataManager = DataManager.instance;
		gameManager = GameManager.instance;
		matchManager = MatchManager.instance;
		audioManager = AudioManager.instance;
		ShowGUI(GameState.InitialMenu);

		UpdateRelationship();

		// A value of 0 here is the same value NewGame writes through SetSavedGame(0).
		if(dataManager.SavedGame() == 0) {
			ContinueButtonObject.enabled = false;
		}

		ProductShowDetail("product_a");
	}

	/// <summary>
	/// Switches screens: it hides the current gameState, plays the requested state's tweens
	/// forward, runs that state's side effects, then records the change. For example, going from
	/// TrainingMenu to InTraining hides the training menu, shows the training panels and stops the
	/// theme song. It leaves gameStatePreviously = TrainingMenu and gameState = InTraining.
	/// </summary>
	public void ShowGUI(GameState state){
		// NotificationWindow, MarketStore and GoalCelebration are overlays: the screen underneath
		// stays visible, and the same three are skipped again below so gameState keeps pointing at
		// that screen. Asking for the state already open still hides it first and then replays it.
		if(state != GameState.NotificationWindow && 
		   state != GameState.MarketStore	 && 
		   state != GameState.GoalCelebration) HideGUI(gameState);
		
		switch(state){
		case GameState.InitialMenu:
			foreach(UIPlayTween item in panelsInitialMenu){
				item.Play(true);
			}
			break;
		case GameState.CupOpening:
			foreach(UIPlayTween item in panelsCupOpening){
				item.Play(true);
			}
			break;
		case GameState.LeagueOpening:
			foreach(UIPlayTween item in panelsLeagueOpening){
				item.Play(true);
			}
			break;
		case GameState.WorldOpening:
			foreach(UIPlayTween item in panelsWorldOpening){
				item.Play(true);
			}
			break;
		case GameState.AwardOpening:
			foreach(UIPlayTween item in panelsAwardOpening){
				item.Play(true);
			}
			break;
		case GameState.DayOffOpening:
			foreach(UIPlayTween item in panelsDayOffOpening){
				item.Play(true);
			}
			break;
		case GameState.Championships:
			foreach(UIPlayTween item in panelsChampionships){
				item.Play(true);
			}
			break;
		case GameState.TrainingMenu:
			foreach(UIPlayTween item in panelsTrainingMenu){
				item.Play(true);
			}
			break;
		case GameState.TrainingFeedback:
			foreach(UIPlayTween item in panelsTrainingFeedback){
				item.Play(true);
			}
			break;
		case GameState.InTraining:
			foreach(UIPlayTween item in panelsInTraining){
				item.Play(true);
			}
			// Entering training turns off the theme song; HideGUI turns it back on only when
			// TrainingFeedback or one of the four opening screens closes.
			audioManager.ThemeSongActive(false);
			break;
		case GameState.InTrainingPause:
			foreach(UIPlayTween item in panelsInTrainingPause){
				item.Play(true);
			}
			// Pause screens pause the game when shown, and their HideGUI cases unpause it, so
			// leaving them through any ShowGUI call resumes play.
			gameManager.PauseGame();
			break;
		case GameState.UniformSelection:
			foreach(UIPlayTween item in panelsUniformSelection){
				item.Play(true);
			}
			break;
		case GameState.MatchOpening:
			foreach(UIPlayTween item in panelsMatchOpening){
				item.Play(true);
			}
			// The match opening starts the GameManager's opening sequence, turns off the theme
			// song and switches on the TorcidaLoop audio source, which only the Newspapper case
			// switches off again.
			gameManager.StartMatchOpening();
			audioManager.ThemeSongActive(false);
			audioManager.TorcidaLoopAudioSourceActive(true);
			break;
		case GameState.MatchPlay:
			foreach(UIPlayTween item in panelsMatchPlay){
				item.Play(true);
			}
			// Shows only the joystick for the side the player's team is on; HideGUI(MatchPlay)
			// hides both.
			JoysticObjectActive(true);
			break;
		case GameState.MatchHalfTime:
			foreach(UIPlayTween item in panelsMatchHalfTime){
				item.Play(true);
			}
			gameManager.StartMatchHalfTime();
			break;
		case GameState.MatchPause:
			foreach(UIPlayTween item in panelsMatchPause){
				item.Play(true);
			}
			gameManager.PauseGame();
			break;
		case GameState.MatchEnd:
			foreach(UIPlayTween item in panelsMatchEnd){
				item.Play(true);
			}
			gameManager.StartMatchHalfTime();
			break;
		case GameState.Interview:
			foreach(UIPlayTween item in panelsInterview){
				item.Play(true);
			}
			break;
		case GameState.Newspapper:
			foreach(UIPlayTween item in panelsNewspapper){
				item.Play(true);
			}
			audioManager.TorcidaLoopAudioSourceActive(false);
			break;
		case GameState.Relations:
			foreach(UIPlayTween item in panelsRelations){
				item.Play(true);
			}
			break;
		case GameState.DayOffMenu:
			foreach(UIPlayTween item in panelsDayOffMenu){
				item.Play(true);
			}
			break;
		case GameState.DayOff:
			foreach(UIPlayTween item in panelsDayOff){
				item.Play(true);
			}
			break;
		case GameState.Footzap:
			foreach(UIPlayTween item in panelsFootzap){
				item.Play(true);
			}
			break;
		case GameState.Footagram:
			foreach(UIPlayTween item in panelsFootagram){
				item.Play(true);
			}
			break;
		case GameState.Footinder:
			foreach(UIPlayTween item in panelsFootinder){
				item.Play(true);
			}
			break;
		case GameState.Payments:
			foreach(UIPlayTween item in panelsPayments){
				item.Play(true);
			}
			break;
		case GameState.TeamContract:
			foreach(UIPlayTween item in panelsTeamContract){
				item.Play(true);
			}
			break;
		case GameState.SponsorContract:
			foreach(UIPlayTween item in panelsSponsorContract){
				item.Play(true);
			}
			break;
		case GameState.NotificationWindow:
			foreach(UIPlayTween item in panelsNotificationWindow){
				item.Play(true);
			}
			// The notification pauses the game even though it is an overlay.
			// HideGUI(NotificationWindow) unpauses and, if the screen beneath is WatchGame, puts
			// the four-times speed back.
			gameManager.PauseGame();
			break;
		case GameState.CustomCharacter:
			foreach(UIPlayTween item in panelsCustomCharacter){
				item.Play(true);
			}
			break;
		case GameState.TeamSelection:
			foreach(UIPlayTween item in panelsTeamSelection){
				item.Play(true);
			}
			break;
		case GameState.LanguageSelection:
			foreach(UIPlayTween item in panelsLanguageSelection){
				item.Play(true);
			}
			break;
		case GameState.PlayerStats:
			foreach(UIPlayTween item in panelsPlayerStats){
				item.Play(true);
			}
			break;
		case GameState.GameStats:
			foreach(UIPlayTween item in panelsGameStats){
				item.Play(true);
			}
			break;
		case GameState.NewGameConfirmation:
			foreach(UIPlayTween item in panelsNewGameConfirmation){
				item.Play(true);
			}
			break;
		case GameState.MarketStore:
			foreach(UIPlayTween item in panelsMarketStore){
				item.Play(true);
			}
			break;
		case GameState.WatchGame:
			foreach(UIPlayTween item in panelsWatchGame){
				item.Play(true);
			}
			// WatchGame moves the joystick far below the view instead of deactivating it and runs
			// the game at four times speed; HideGUI(WatchGame) returns it to y = 0 and time scale
			// 1. Because WaitForSeconds uses scaled time, every coroutine delay in this class
			// passes four times faster in real time while this state is open.
			JoysticObject.transform.position = new Vector3(JoysticObject.transform.position.x, -1000.0f, JoysticObject.transform.position.z);
			Time.timeScale = 4.0f;
			break;
		case GameState.GoalCelebration:
			foreach(UIPlayTween item in panelsGoalCelebration){
				item.Play(true);
			}
			// GoalCelebration closes itself two scaled seconds later through
			// GoalCelebrationdisable. Because it is an overlay, gameState does not change and the
			// screen underneath stays up.
			StartCoroutine(GoalCelebrationdisable());
			break;
		default:
			break;
		}
		// Only non-overlay states are recorded, so PreviouslyGUI can step back across an overlay.
		// The previous value is whatever was current, even when it equals the new state.
		if(state != GameState.NotificationWindow && 
		   state != GameState.MarketStore	  && 
		   state != GameState.GoalCelebration ) { 
				   gameStatePreviously = gameState;
				   gameState = state; 
		   }
	}

	/// <summary>
	/// Plays the given state's tweens backward and undoes that state's side effects: song switches,
	/// unpausing, ending uniform selection, hiding joysticks and resetting time scale. It does not
	/// touch gameState, so a caller that closes an overlay directly leaves the recorded screen as
	/// it was.
	/// </summary>
	public void HideGUI(GameState state){
		switch(state){
		case GameState.InitialMenu:
			foreach(UIPlayTween item in panelsInitialMenu){
				item.Play(false);
			}
			break;
		case GameState.CupOpening:
			foreach(UIPlayTween item in panelsCupOpening){
				item.Play(false);
			}
			// Closing any of the Cup, League, World or Award opening screens switches the theme
			// song back on.
			audioManager.ThemeSongActive(true);
			break;
		case GameState.LeagueOpening:
			foreach(UIPlayTween item in panelsLeagueOpening){
				item.Play(false);
			}
			audioManager.ThemeSongActive(true);
			break;
		case GameState.WorldOpening:
			foreach(UIPlayTween item in panelsWorldOpening){
				item.Play(false);
			}
			audioManager.ThemeSongActive(true);
			break;
		case GameState.AwardOpening:
			foreach(UIPlayTween item in panelsAwardOpening){
				item.Play(false);
			}
			audioManager.ThemeSongActive(true);
			break;
		case GameState.DayOffOpening:
			foreach(UIPlayTween item in panelsDayOffOpening){
				item.Play(false);
			}
			// The DayoffSong starts when the day-off opening closes and stops only when Payments
			// closes, so it keeps playing through whatever screens are shown between those two.
			audioManager.DayoffSongActive(true);
			break;
		case GameState.Championships:
			foreach(UIPlayTween item in panelsChampionships){
				item.Play(false);
			}
			break;
		case GameState.TrainingMenu:
			foreach(UIPlayTween item in panelsTrainingMenu){
				item.Play(false);
			}
			break;
		case GameState.TrainingFeedback:
			foreach(UIPlayTween item in panelsTrainingFeedback){
				item.Play(false);
			}
			audioManager.ThemeSongActive(true);
			break;
		case GameState.InTraining:
			foreach(UIPlayTween item in panelsInTraining){
				item.Play(false);
			}
			break;
		case GameState.InTrainingPause:
			foreach(UIPlayTween item in panelsInTrainingPause){
				item.Play(false);
			}
			gameManager.UnpauseGame();
			break;
		case GameState.UniformSelection:
			foreach(UIPlayTween item in panelsUniformSelection){
				item.Play(false);
			}
			// Any switch away from UniformSelection ends uniform selection on the GameManager,
			// whatever screen comes next.
			gameManager.EndSelectUniform();
			break;
		case GameState.MatchOpening:
			foreach(UIPlayTween item in panelsMatchOpening){
				item.Play(false);
			}
			break;
		case GameState.MatchPlay:
			foreach(UIPlayTween item in panelsMatchPlay){
				item.Play(false);
			}
			JoysticObjectActive(false);
			break;
		case GameState.MatchHalfTime:
			foreach(UIPlayTween item in panelsMatchHalfTime){
				item.Play(false);
			}
			break;
		case GameState.MatchPause:
			foreach(UIPlayTween item in panelsMatchPause){
				item.Play(false);
			}
			gameManager.UnpauseGame();
			break;
		case GameState.MatchEnd:
			foreach(UIPlayTween item in panelsMatchEnd){
				item.Play(false);
			}
			break;
		case GameState.Interview:
			foreach(UIPlayTween item in panelsInterview){
				item.Play(false);
			}
			break;
		case GameState.Newspapper:
			foreach(UIPlayTween item in panelsNewspapper){
				item.Play(false);
			}
			break;
		case GameState.Relations:
			foreach(UIPlayTween item in panelsRelations){
				item.Play(false);
			}
			break;
		case GameState.DayOffMenu:
			foreach(UIPlayTween item in panelsDayOffMenu){
				item.Play(false);
			}
			break;
		case GameState.DayOff:
			foreach(UIPlayTween item in panelsDayOff){
				item.Play(false);
			}
			break;
		case GameState.Footzap:
			foreach(UIPlayTween item in panelsFootzap){
				item.Play(false);
			}
			break;
		case GameState.Footagram:
			foreach(UIPlayTween item in panelsFootagram){
				item.Play(false);
			}
			break;
		case GameState.Footinder:
			foreach(UIPlayTween item in panelsFootinder){
				item.Play(false);
			}
			break;
		case GameState.Payments:
			foreach(UIPlayTween item in panelsPayments){
				item.Play(false);
			}
			audioManager.DayoffSongActive(false);
			break;
		case GameState.TeamContract:
			foreach(UIPlayTween item in panelsTeamContract){
				item.Play(false);
			}
			break;
		case GameState.SponsorContract:
			foreach(UIPlayTween item in panelsSponsorContract){
				item.Play(false);
			}
			break;
		case GameState.NotificationWindow:
			foreach(UIPlayTween item in panelsNotificationWindow){
				item.Play(false);
			}
			gameManager.UnpauseGame();
			// After UnpauseGame, a game still in WatchGame is set back to four times speed here;
			// other states keep whatever time scale UnpauseGame leaves.
			if(gameState == GameState.WatchGame) Time.timeScale = 4.0f;
			break;
		case GameState.CustomCharacter:
			foreach(UIPlayTween item in panelsCustomCharacter){
				item.Play(false);
			}
			break;
		case GameState.TeamSelection:
			foreach(UIPlayTween item in panelsTeamSelection){
				item.Play(false);
			}
			break;
		case GameState.LanguageSelection:
			foreach(UIPlayTween item in panelsLanguageSelection){
				item.Play(false);
			}
			break;
		case GameState.PlayerStats:
			foreach(UIPlayTween item in panelsPlayerStats){
				item.Play(false);
			}
			break;
		case GameState.GameStats:
			foreach(UIPlayTween item in panelsGameStats){
				item.Play(false);
			}
			break;
		case GameState.NewGameConfirmation:
			foreach(UIPlayTween item in panelsNewGameConfirmation){
				item.Play(false);
			}
			break;
		case GameState.MarketStore:
			foreach(UIPlayTween item in panelsMarketStore){
				item.Play(false);
			}
			break;
		case GameState.WatchGame:
			foreach(UIPlayTween item in panelsWatchGame){
				item.Play(false);
			}
			// Puts the joystick at y = 0 rather than at whatever height it had before WatchGame
			// moved it.
			JoysticObject.transform.position = new Vector3(JoysticObject.transform.position.x, 0.0f, JoysticObject.transform.position.z);
			Time.timeScale = 1.0f;
			break;
		case GameState.GoalCelebration:
			foreach(UIPlayTween item in panelsGoalCelebration){
				item.Play(false);
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Waits two seconds of scaled time and then hides the celebration overlay; only
	/// ShowGUI(GoalCelebration) starts it.
	/// </summary>
	public IEnumerator GoalCelebrationdisable(){
		yield return new WaitForSeconds(2.0f);
		HideGUI(GameState.GoalCelebration);
	}

	/// <summary>
	/// Shows newGameState after waitTime seconds. Showing it also hides whatever gameState is at
	/// that moment.
	/// </summary>
	public IEnumerator ShowGUITimer(GameState newGameState, float waitTime){
		yield return new WaitForSeconds(waitTime);
		ShowGUI(newGameState);
	}

	/// <summary>
	/// Reopens the screen recorded before the last switch. Because ShowGUI then records the screen
	/// being left, repeated calls bounce between two screens: from Relations after Footagram, one
	/// call goes to Footagram and the next back to Relations.
	/// </summary>
	public void PreviouslyGUI(){
		ShowGUI(gameStatePreviously);
	}

	/// <summary>
	/// Opens gameStateNext, which only ContinueGame assigns in this class; before that it holds the
	/// enum's default value.
	/// </summary>
	public void NextGUI(){
		ShowGUI(gameStateNext);
	}

	/// <summary>
	/// Each tag array must hold at least five entries, which are passed in order to
	/// NewsManager.GetNewsID. The returned index selects an entry of NewsList() whose key is
	/// localized and then run through CustomFieldsReplace for gameManager.currentLeagueID.
	/// </summary>
	public void PrintNewspapper(string[] NewsATags, string[] NewsBTags, string[] NewsCTags){
		//News array
		int newsA = newsManager.GetNewsID(NewsATags[0], NewsATags[1], NewsATags[2], NewsATags[3], NewsATags[4]);
		int newsB = newsManager.GetNewsID(NewsBTags[0], NewsBTags[1], NewsBTags[2], NewsBTags[3], NewsBTags[4]);
		int newsC = newsManager.GetNewsID(NewsCTags[0], NewsCTags[1], NewsCTags[2], NewsCTags[3], NewsCTags[4]);

		List<NewsManager.News> newsList = newsManager.NewsList();

		// GetNewsID's result is used directly as a list index, so it must fall inside NewsList().
		NewsALabel.text = newsManager.CustomFieldsReplace(Localization.Get(newsList[newsA].NewsKey), gameManager.currentLeagueID);
		NewsBLabel.text = newsManager.CustomFieldsReplace(Localization.Get(newsList[newsB].NewsKey), gameManager.currentLeagueID);
		NewsCLabel.text = newsManager.CustomFieldsReplace(Localization.Get(newsList[newsC].NewsKey), gameManager.currentLeagueID);

		NewsHeader.text = newsManager.CustomFieldsReplace("WEEK weeknumber - SEASON seasonnumber", gameManager.currentLeagueID);

		// Every object in newsManager.newsPhotos is switched off after the labels are written,
		// whichever stories were picked.
		foreach(GameObject item in newsManager.newsPhotos){
			item.SetActive(false);
		}
	}

	/// <summary>
	/// Fills the league screen for one leagueID: four headers, two weekly news items, ten standings
	/// rows, ninety calendar lines, the league colors and, for leagueID below 10, cup results and
	/// bracket. leagueID 10 takes team names from WorldTeams(). Any other ID uses the ten-team
	/// block of Teams(99) starting at 10 * leagueID, for example indices 30 to 39 for leagueID 3.
	/// </summary>
	public void UpdateChampionshipTables(int leagueID){
		List<DataManager.League> leaguesArray = dataManager.Leagues();
		// Teams(99) is read as one list holding every league's teams in blocks of ten; the
		// standings, calendar and cup labels all index into it.
		List<DataManager.Team> teamsArray = dataManager.Teams(99);
		List<DataManager.Team> worldTeamsArray = dataManager.WorldTeams();
		List<DataManager.Rank> rankList = dataManager.Ranks(leagueID);
		List<DataManager.Match> matchList = dataManager.Matches(leagueID);
		List<DataManager.CupMatch> cupMatchList = dataManager.CupMatches(leagueID);
		List<DataManager.LastStanding> lastStandingList = dataManager.LastStandings(leagueID);
		List<NewsManager.WeekSubject> subjectArray = newsManager.WeekSubjects();
		List<DataManager.Team> leagueTeamsArray = dataManager.Teams(leagueID);
		

		//Header
		LeagueHeaderLabel.text = leaguesArray[leagueID].LeagueName;
		LeagueHeaderStandingLabel.text = leaguesArray[leagueID].LeagueName;
		LeagueHeaderCupLabel.text = leaguesArray[leagueID].LeagueName;
		LeagueHeaderCalendarLabel.text = leaguesArray[leagueID].LeagueName;

		//NewsWeek
		string[] NewsA = new string[] {"none","none","none","none","none"};
		string[] NewsB = new string[] {"none","none","none","none","none"};
		// For leagueID 10 the tags depend on Week(): below 3 both items use the preseason tags,
		// from 3 to 41 the leader and stats tags, and from 42 on the final tags for two slots.
		// Other leagues take the tags of WeekSubjects()[Week()].
		if(dataManager.Week() < 3 && leagueID == 10) {
			NewsA = new string[] {"world","preseason",string.Empty,string.Empty,string.Empty};
			NewsB = new string[] {"world","preseason",string.Empty,string.Empty,string.Empty};
		} else if(dataManager.Week() < 42 && leagueID == 10){
			NewsA = new string[] {"world","leader",string.Empty,string.Empty,string.Empty};
			NewsB = new string[] {"world","stats",string.Empty,string.Empty,string.Empty};
		} else if(leagueID == 10){
			NewsA = new string[] {"world","final","slota",string.Empty,string.Empty};
			NewsB = new string[] {"world","final","slotb",string.Empty,string.Empty};
		} else {

			// subjectArray is indexed by Week() directly and must have an entry for that week; a
			// subject with more than five tags would overrun the five-slot arrays.
			for(int i = 0; i < subjectArray[dataManager.Week()].NewsATag.Length; i++){
				NewsA[i] = subjectArray[dataManager.Week()].NewsATag[i];
			}

			for(int i = 0; i < subjectArray[dataManager.Week()].NewsBTag.Length; i++){
				NewsB[i] = subjectArray[dataManager.Week()].NewsBTag[i];
			}
		}
		int newsA = newsManager.GetNewsID(NewsA[0], NewsA[1], NewsA[2], NewsA[3], NewsA[4]);
		int newsB = newsManager.GetNewsID(NewsB[0], NewsB[1], NewsB[2], NewsB[3], NewsB[4]);

		List<NewsManager.News> newsList = NewsManager.instance.NewsList();

		LeagueNewsALabel.text = newsManager.CustomFieldsReplace(Localization.Get(newsList[newsA].NewsKey), leagueID);
		LeagueNewsBLabel.text = newsManager.CustomFieldsReplace(Localization.Get(newsList[newsB].NewsKey), leagueID);

		//Standings & League Calendar
		if(leagueID == 10){
			// Ranks(leagueID) is taken as already sorted: row i shows position i + 1, and the team
			// name comes from a linear search of the ten teams for a matching TeamID. If no team
			// matches, that row keeps its old name text.
			for(int i = 0; i < 10; i++){
				for(int u = 0; u < 10; u++){
					if(worldTeamsArray[u].TeamID == rankList[i].TeamID) LeagueStandingTeams[i].text = (i+1).ToString() + " - " + worldTeamsArray[u].TeamName;
				}
				// Each of the seven numbers is padded to two digits with a leading zero and
				// separated by three spaces. For example 7 played, 5 wins, 1 draw, 1 loss, 12 for,
				// 4 against and 16 points gives "07   05   01   01   12   04   16".
				LeagueStandingStats[i].text = (rankList[i].MatchesPlayed > 9 ? string.Empty : "0") + rankList[i].MatchesPlayed.ToString() + "   " + 
												(rankList[i].Win > 9 ? string.Empty : "0") + rankList[i].Win.ToString() + "   " +
												(rankList[i].Draw > 9 ? string.Empty : "0") + rankList[i].Draw.ToString() + "   " +
												(rankList[i].Loss > 9 ? string.Empty : "0") + rankList[i].Loss.ToString() + "   " +
												(rankList[i].GoalPro > 9 ? string.Empty : "0") + rankList[i].GoalPro.ToString() + "   " +
												(rankList[i].GoalCon > 9 ? string.Empty : "0") + rankList[i].GoalCon.ToString() + "   " +
												(rankList[i].Points > 9 ? string.Empty : "0") + rankList[i].Points.ToString();
			}

			// Lists the first ninety matches of Matches(leagueID). An unplayed match (Played == 0)
			// shows empty score brackets, as in "(4) Home ( ) X ( ) Away", and a played one shows
			// the score, as in "(4) Home 2 X 1 Away". A team ID not found among the ten teams
			// leaves that name empty.
			for(int i = 0; i < 90; i++){
				string teamNameHome = string.Empty;
				string teamNameAway = string.Empty;
				for(int u = 0; u < 10; u++){
					if(worldTeamsArray[u].TeamID == matchList[i].HomeTeamID) teamNameHome = worldTeamsArray[u].TeamName;
					if(worldTeamsArray[u].TeamID == matchList[i].AwayTeamID) teamNameAway = worldTeamsArray[u].TeamName;
				}
				if(matchList[i].Played == 0) LeagueCalendar[i].text = "(" + matchList[i].Round.ToString() + ") " + teamNameHome + " ( ) X ( ) " + teamNameAway;
				else LeagueCalendar[i].text = "(" + matchList[i].Round.ToString() + ") " + teamNameHome + " " + matchList[i].ScoreHome.ToString() + 
						" X " + matchList[i].ScoreAway.ToString() + " " + teamNameAway;			
			}
		} else {

			for(int i = 0; i < 10; i++){
				for(int u = 0; u < 10; u++){
					// Same search as the world branch, but over the block of Teams(99) that
					// belongs to this league.
					if(teamsArray[u + 10 * leagueID].TeamID == rankList[i].TeamID) LeagueStandingTeams[i].text = (i+1).ToString() + " - " + teamsArray[u + 10 * leagueID].TeamName;
				}
				LeagueStandingStats[i].text = (rankList[i].MatchesPlayed > 9 ? string.Empty : "0") + rankList[i].MatchesPlayed.ToString() + "   " + 
												(rankList[i].Win > 9 ? string.Empty : "0") + rankList[i].Win.ToString() + "   " +
												(rankList[i].Draw > 9 ? string.Empty : "0") + rankList[i].Draw.ToString() + "   " +
												(rankList[i].Loss > 9 ? string.Empty : "0") + rankList[i].Loss.ToString() + "   " +
												(rankList[i].GoalPro > 9 ? string.Empty : "0") + rankList[i].GoalPro.ToString() + "   " +
												(rankList[i].GoalCon > 9 ? string.Empty : "0") + rankList[i].GoalCon.ToString() + "   " +
												(rankList[i].Points > 9 ? string.Empty : "0") + rankList[i].Points.ToString();
			}

			for(int i = 0; i < 90; i++){
				string teamNameHome = string.Empty;
				string teamNameAway = string.Empty;
				for(int u = 0; u < 10; u++){
					if(teamsArray[u + 10 * leagueID].TeamID == matchList[i].HomeTeamID) teamNameHome = teamsArray[u + 10 * leagueID].TeamName;
					if(teamsArray[u + 10 * leagueID].TeamID == matchList[i].AwayTeamID) teamNameAway = teamsArray[u + 10 * leagueID].TeamName;
				}
				if(matchList[i].Played == 0) LeagueCalendar[i].text = "(" + matchList[i].Round.ToString() + ") " + teamNameHome + " ( ) X ( ) " + teamNameAway;
				else LeagueCalendar[i].text = "(" + matchList[i].Round.ToString() + ") " + teamNameHome + " " + matchList[i].ScoreHome.ToString() + 
						" X " + matchList[i].ScoreAway.ToString() + " " + teamNameAway;			
			}
		}		

		//Colors
		for(int i = 0; i < LeagueSpritesColorA.Length; i++){
			LeagueSpritesColorA[i].color = leaguesArray[leagueID].LeagueColor1;
		}
		for(int i = 0; i < LeagueSpritesColorB.Length; i++){
			LeagueSpritesColorB[i].color = leaguesArray[leagueID].LeagueColor2;
		}
		for(int i = 0; i < LeagueSpritesColorC.Length; i++){
			LeagueSpritesColorC[i].color = leaguesArray[leagueID].LeagueColor3;
		}
		for(int i = 0; i < LeagueLabelColorD.Length; i++){
			LeagueLabelColorD[i].color = leaguesArray[leagueID].LeagueColor4;
		}

		// Cup results and the bracket are only written for leagueID 0 to 9; leagueID 10 leaves
		// those labels untouched and hides their container further down.
		if(leagueID < 10) {
			//Cup results
			for(int i = 0; i < 14; i++){
				// Cup scores come from PlayerPrefs keys built by concatenation, for example "Cup"
				// + "3" + "12" + "Played" gives "Cup312Played" for league 3, match 12. A missing
				// key reads as 0, so it counts as unplayed. Match i fills labels 2i (home) and 2i
				// + 1 (away), and an unplayed match shows "-" in both.
				if(PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "Played") == 1){
					CupResultsLabels[2*i].text = PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "ScoreHome").ToString();
					CupResultsLabels[2*i+1].text = PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "ScoreAway").ToString();
				} else {
					CupResultsLabels[2*i].text = "-"; 
					CupResultsLabels[2*i+1].text = "-";
				}
			}

			//Cup groups
			CupTeamsLabel[0].text = teamsArray[lastStandingList[leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[1].text = teamsArray[lastStandingList[1 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[2].text = teamsArray[lastStandingList[2 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[3].text = teamsArray[lastStandingList[3 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[4].text = teamsArray[lastStandingList[4 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[5].text = teamsArray[lastStandingList[5 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[6].text = teamsArray[lastStandingList[6 + leagueID*10].TeamID].TeamName.Substring(0,5);
			CupTeamsLabel[7].text = teamsArray[lastStandingList[7 + leagueID*10].TeamID].TeamName.Substring(0,5);
			// Later slots show "-" until the cup match at the given cupMatchList index has Played
			// == 1, then the name of the team returned by GetWinnerTeamID for the pair passed.
			// Slots 8 to 11 follow matches 4, 7, 5 and 6, slots 12 and 13 follow matches 10 and
			// 11, and slot 14 follows match 13 and keeps the full name.
			CupTeamsLabel[8].text = cupMatchList[4].Played != 1  ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 0, 4)].TeamName.Substring(0,5);
			CupTeamsLabel[9].text = cupMatchList[7].Played != 1  ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 3, 7)].TeamName.Substring(0,5);
			CupTeamsLabel[10].text = cupMatchList[5].Played != 1 ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 1, 5)].TeamName.Substring(0,5);
			CupTeamsLabel[11].text = cupMatchList[6].Played != 1 ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 2, 6)].TeamName.Substring(0,5);
			CupTeamsLabel[12].text = cupMatchList[10].Played != 1 ? "-": teamsArray[dataManager.GetWinnerTeamID(leagueID, 8, 10)].TeamName.Substring(0,5);
			CupTeamsLabel[13].text = cupMatchList[11].Played != 1 ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 9, 11)].TeamName.Substring(0,5);
			CupTeamsLabel[14].text = cupMatchList[13].Played != 1 ? "-" : teamsArray[dataManager.GetWinnerTeamID(leagueID, 12, 13)].TeamName;			
		}

		// The world view hides the cup tables and moves the calendar up to y = -564; other leagues
		// show the cup tables and place the calendar at y = -889.
		if(leagueID == 10) {
			CupTablesObject.SetActive(false);
			LeagueCalendarObject.transform.localPosition = new Vector3(0.0f, -564.0f, 0.0f);
		} else {
			CupTablesObject.SetActive(true);
			LeagueCalendarObject.transform.localPosition = new Vector3(0.0f, -889.0f, 0.0f);
		}

	}

	/// <summary>
	/// Colors each of the first six relation labels by the direction its slider is about to move,
	/// then starts one stepping coroutine per slider. A label is red if the stored value is below
	/// the slider or is 0, green if above or is 1, and white if equal and strictly between. Slider
	/// 0.40 with stored 0.55 gives green; a stored 0 is red even when the slider already shows 0.
	/// </summary>
	public void UpdateRelationship(){
		for(int i = 0; i < 6; i++){
			if(dataManager.GetAllRelations()[i] - RelationSliders[i].value < 0.0f || dataManager.GetAllRelations()[i] == 0.0f) {
				RelationLabels[i].color = Color.red;
			} else if(dataManager.GetAllRelations()[i] - RelationSliders[i].value > 0.0f || dataManager.GetAllRelations()[i] == 1.0f) {
				RelationLabels[i].color = Color.green;
			} else {
				RelationLabels[i].color = Color.white;
			}

			StartCoroutine(UpdateRelationSlider(i));
		}
	}

	/// <summary>
	/// Moves one slider 0.01 toward its stored relation, waits 0.05 seconds and starts a fresh copy
	/// of itself until the gap is 0.01 or less, then snaps to the exact value. Moving from 0.40 to
	/// 0.55 takes about fifteen steps, roughly 0.75 seconds at time scale 1. Every step re-reads
	/// GetAllRelations(), so a change made meanwhile redirects the movement.
	/// </summary>
	public IEnumerator UpdateRelationSlider(int arrayKey){
		if(dataManager.GetAllRelations()[arrayKey] - RelationSliders[arrayKey].value > 0.0f) {
			RelationSliders[arrayKey].value = RelationSliders[arrayKey].value + 0.01f;
		} else {
			RelationSliders[arrayKey].value = RelationSliders[arrayKey].value - 0.01f;
		}

		yield return new WaitForSeconds(0.05f);

		if(Mathf.Abs(RelationSliders[arrayKey].value - dataManager.GetAllRelations()[arrayKey]) > 0.01f) {
			StartCoroutine(UpdateRelationSlider(arrayKey));
		} else {
			RelationSliders[arrayKey].value = dataManager.GetAllRelations()[arrayKey];
		}
	}

	/// <summary>
	/// Resets the saved career and opens character creation. LastStandings are seeded first with
	/// AddLastStanding(i, 10i + u, u) for leagues 0 to 9 and u = 0 to 7, so league 2 gets (2, 20,
	/// 0) through (2, 27, 7), the entries the cup bracket reads. Every counter and player stat is
	/// then reset, the saved flag is set to 0 and one unit of energy is added.
	/// </summary>
	public void NewGame(){
		// DataManager reset
		for(int i = 0; i < 10; i++){
			for(int u = 0; u < 8; u++){
				dataManager.AddLastStanding(i, (10*i) + u, u);
			}
		}

		dataManager.ResetChampion();
		dataManager.ResetCupChampion();
		dataManager.ResetDay();
		dataManager.ResetMatches();
		dataManager.ResetCupMatches();
		dataManager.ResetPlayerDefense();
		dataManager.ResetPlayerExperience();
		dataManager.ResetPlayerShoot();
		dataManager.ResetPlayerSpeed();
		dataManager.ResetPlayerStamina();
		dataManager.ResetPlayerControl();
		dataManager.ResetPlayerPass();
		dataManager.ResetSeason();
		dataManager.ResetWeek();
		dataManager.ResetWinner();
		dataManager.ResetAllRelations();
		dataManager.ResetPlayerFadiga();
		dataManager.ResetPlayerSalary();
		dataManager.ResetPlayerGoals();
		dataManager.SetSavedGame(0);
		dataManager.AddPlayerEnergy(1.0f);

		ShowGUI(GameState.CustomCharacter);
		gameManager.CustomCharacterObject.SetActive(true);
		// The main camera needs an Animator with a "SelectUniform" trigger. Salary is added after
		// the screen switch, and the currency label picks up the balance 0.1 seconds later.
		Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SelectUniform");
	
		dataManager.AddPlayerSalary(250);
		StartCoroutine("CurrencyBalanceUpdate");
	}

	/// <summary>
	/// Resumes a saved career by refreshing the currency, Fadiga and energy displays and the
	/// relation bars, then choosing the opening screen. On day 0 the week's competition decides
	/// which opening plays; tables fill after one second, match data loads after two and
	/// Championships opens after three. On any other day the day-off opening plays, and two seconds
	/// later Footzap, Footinder or the day-off menu opens.
	/// </summary>
	public void ContinueGame(){
		List<DataManager.CompetitionCalendar> CompetitionList = dataManager.CompetitionsCalendar();

		StartCoroutine("CurrencyBalanceUpdate");
		StartCoroutine("FadigaSliderUpdate");
		StartCoroutine("EnergySliderUpdate");

		// A pending "energy-to-add" flag grants half a unit of energy once and is then cleared.
		// The energy animation is started again because the first one may already have ended if
		// the slider matched the old energy.
		if(PlayerPrefs.GetInt("energy-to-add") == 1){
			dataManager.AddPlayerEnergy(0.5f);
			PlayerPrefs.SetInt("energy-to-add", 0);
			StartCoroutine("EnergySliderUpdate");
		}

		UpdateRelationship();

		Debug.Log("Career: Day: " + dataManager.Day().ToString());
		// The calendar is indexed by Week() - 1, so Week() must be at least 1 here. A competition
		// string other than the four checked opens no opening screen, but match data still loads.
		if(dataManager.Day() == 0){
			if(CompetitionList[dataManager.Week() - 1].Competition == "cup"){
				ShowGUI(GameState.CupOpening);
				StartCoroutine(ShowGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			} else if(CompetitionList[dataManager.Week() - 1].Competition == "league"){
				ShowGUI(GameState.LeagueOpening);
				StartCoroutine(ShowGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			} else if(CompetitionList[dataManager.Week() - 1].Competition == "world"){
				ShowGUI(GameState.WorldOpening);
				StartCoroutine(ShowGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(10));
			} else if(CompetitionList[dataManager.Week() - 1].Competition == "end"){
				ShowGUI(GameState.AwardOpening);
				StartCoroutine(ShowGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			} 
			StartCoroutine(CheckForMatches());
		} else {
			ShowGUI(GameState.DayOffOpening);
			// A week listed in both footzapWeeks and footinderWeeks opens Footzap only. When
			// either applies, gameStateNext is set so that NextGUI can lead on to the day-off menu
			// afterwards.
			bool footzap = System.Array.IndexOf(dataManager.footzapWeeks, dataManager.Week()) >= 0;
			bool footinder = System.Array.IndexOf(dataManager.footinderWeeks, dataManager.Week()) >= 0;
			if(footzap) FootzapInit();
			if(footzap || footinder) gameStateNext = GameState.DayOffMenu;
			StartCoroutine(ShowGUITimer(footzap ? GameState.Footzap : footinder ? GameState.Footinder : GameState.DayOffMenu, 2.0f));
		}

		Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
		gameManager.SetStadiumColor(true);
	}

	/// <summary>
	/// Waits one scaled second before filling the tables, so they are written while the opening
	/// screen is still up, two seconds before the three-second timer opens Championships.
	/// </summary>
	public IEnumerator UpdateTableLagCorrection(int leagueID){

		yield return new WaitForSeconds(1.0f);
		UpdateChampionshipTables(leagueID);
		
	}

	/// <summary>
	/// After two seconds, loads the next match into the GameManager. When currentAwayTeam comes
	/// back as 999 and Week() is below 43, a notification overlay shows the not-participating
	/// message.
	/// </summary>
	public IEnumerator CheckForMatches(){

		yield return new WaitForSeconds(2.0f);
		gameManager.LoadNextMatchData();
		if(gameManager.currentAwayTeam == 999 && dataManager.Week() < 43) ShowNotificationMessage("Your team is not participating in this competition.\n\nTake the opportunity to train hard!");
	}
	
	/// <summary>
	/// Splits whole seconds with integer division: 125 gives 125 / 60 = 2 minutes and 125 - 120 = 5
	/// seconds, shown as "02:05". Minutes are not capped, so 6000 shows "100:00".
	/// </summary>
	public void SetMatchTimeLabel(int intSeconds){
		string firstPart = string.Empty;
		string secondPart = string.Empty;

		firstPart = (intSeconds / 60 < 10 ? "0" : string.Empty) + (intSeconds / 60).ToString();
		secondPart = (intSeconds - intSeconds / 60 * 60 < 10 ? "0" : string.Empty) + (intSeconds - intSeconds / 60 * 60).ToString();
		MatchTimeLabel.text = firstPart + ":" + secondPart;

		if(intSeconds == 0) MatchTimeLabel.text = "00:00";
	}

	public void SetTrainingTimeLabel(int intSeconds){
		string firstPart = string.Empty;
		string secondPart = string.Empty;

		// The training clock subtracts 120 or 60 to get the seconds part. For example, 125 shows
		// "02:05" and 75 shows "01:15".
		if(intSeconds > 119) {
			firstPart = "02";
			secondPart = (intSeconds - 120 < 10 ? "0" : string.Empty) + (intSeconds - 120).ToString();
		} else if(intSeconds > 59) {
			firstPart = "01";
			secondPart = (intSeconds - 60 < 10 ? "0" : string.Empty) + (intSeconds - 60).ToString();
		} else if(intSeconds > 0) {
			firstPart = "00";
			secondPart = (intSeconds < 10 ? "0" : string.Empty) + intSeconds.ToString();
		}

		TrainingTimeLabel.text = firstPart + ":" + secondPart;

		// Zero skips every branch above and would leave ":", so it is written here as "00:00".
		if(intSeconds == 0) TrainingTimeLabel.text = "00:00";
	}

	/// <summary>
	/// Handles the end of a match period. It shows the wait panel for one second in every case;
	/// during extra time it only starts the next period. Otherwise it stops the match, resets the
	/// camera parent, applies relation changes from the player's team result and opens the
	/// newspaper half a second later, while the wait panel still covers the screen.
	/// </summary>
	public void EndGame(){
		enablePanelsWaitNewspaper();

		if(matchManager.isExtraTime) {
			matchManager.StartPeriod();
		} else {
			gameManager.isMatchPlaying = false;
			gameManager.ResetCameraParentPosition();

			//Relations
			float[] arrayImpact = new float[8];
			if (matchManager.characterGoalsPro > matchManager.characterGoalsCon) {
				arrayImpact = new float[] { 0.0f, 0.1f, 0.1f, -1.0f, 0.1f, 0.1f, 0.0f, 0.0f};
				dataManager.AddAllRelations(arrayImpact);
			} else if(matchManager.characterGoalsPro < matchManager.characterGoalsCon) {
				arrayImpact = new float[] { 0.0f, -0.05f, -0.05f, -1.0f, -0.05f, -0.05f, 0.0f, 0.0f};
				dataManager.AddAllRelations(arrayImpact);
			} else {
				arrayImpact = new float[] { 0.0f, 0.0f, 0.0f, -1.0f, 0.0f, 0.0f, 0.0f, 0.0f};
				dataManager.AddAllRelations(arrayImpact);
			}
	
			StartCoroutine(DelayShowNewspaper());
		}
	}

	/// <summary>
	/// Half a scaled second separates EndGame from building the newspaper.
	/// </summary>
	public IEnumerator DelayShowNewspaper(){
		
		yield return new WaitForSeconds(0.5f);

		ShowNewsPaper();
	}

	/// <summary>
	/// Builds the three tag sets for the post-match newspaper and prints it. News A follows the
	/// scoreboard and the week's competition, News B the player's team result and side, and News C
	/// the player's own goals. In weeks listed in interviewWeeks the GameManager's interview starts
	/// instead of the newspaper screen, but the labels are filled either way.
	/// </summary>
	public void ShowNewsPaper(){
		List<DataManager.CompetitionCalendar> CompetitionList = dataManager.CompetitionsCalendar();

		// NEWS A //////////////////
		string matchResult = string.Empty;
		// Week() - 1 indexes the calendar, as in ContinueGame, so Week() must be at least 1.
		string competition = CompetitionList[dataManager.Week() - 1].Competition;

		if(matchManager.homeScore > matchManager.awayScore){
			matchResult = "home";
		} else if(matchManager.homeScore < matchManager.awayScore){
			matchResult = "away";
		} else {
			matchResult = "draw";
		}

		string[] NewsA = new string[] {"matchA","result",matchResult,competition,"x"};

		// NEWS B //////////////////
		string playerTeamResult = string.Empty;			// [win,loss,draw]

		string homeOrAway = string.Empty;				// [home,away]
	
		if(matchManager.characterGoalsPro > matchManager.characterGoalsCon) {
			playerTeamResult = "win";
		} else if(matchManager.characterGoalsPro < matchManager.characterGoalsCon) {
			playerTeamResult = "loss";
		} else {
			playerTeamResult = "draw";
		}
			
		// The player's side is "home" only when currentHomeTeam equals PlayerTeamID(); anything
		// else counts as "away".
		if(gameManager.currentHomeTeam == dataManager.PlayerTeamID()) {
			homeOrAway = "home";
		} else {
			homeOrAway = "away";
		}
		
		string[] NewsB = new string[] {"team",playerTeamResult,homeOrAway,"x","x"};

		// NEWS C //////////////////
		string playerResult = string.Empty;		//				[hat trick, goleador, gol, ajudou, apagada]

		// Exactly three goals gives "hat trick" and more than three "goleador"; the > 0 test comes
		// after both, so one or two goals give "gol". With no goals, a team that did not lose
		// gives "ajudou" and a loss gives "apagada"; for example, zero goals in a 1-1 draw gives
		// "ajudou".
		if(matchManager.characterGoals == 3) {
			playerResult = "hat trick";
		} else if(matchManager.characterGoals > 3) {
			playerResult = "goleador";
		} else if(matchManager.characterGoals > 0) {
			playerResult = "gol";
		} else if(matchManager.characterGoalsPro >= matchManager.characterGoalsCon) {
			playerResult = "ajudou";
		} else {
			playerResult = "apagada";
		}

		string[] NewsC = new string[] {"match","player",playerResult,"x","x"};

		PrintNewspapper(NewsA, NewsB, NewsC);
		if(System.Array.IndexOf(dataManager.interviewWeeks, dataManager.Week()) >= 0) gameManager.InterviewDay();
		else ShowGUI(GameState.Newspapper);
	}

	/// <summary>
	/// On Day() 1 an interstitial ad is shown unless the "no_ads" store item is owned, and
	/// GameManager.AdvanceFromAds runs either way. On any other day the Payments screen opens and
	/// the currency label is refreshed.
	/// </summary>
	public void RelationsAdvance(){
		if(dataManager.Day() == 1){
			if(Soomla.Store.StoreInventory.GetItemBalance("no_ads") == 0) AdManager.instance.ShowInterstitialAd();						//AD
			StartCoroutine(gameManager.AdvanceFromAds());
		} else {
			ShowGUI(GameState.Payments);																//PAYMENTS
			StartCoroutine(CurrencyBalanceUpdate());
		}
	}

	/// <summary>
	/// Leaving Footagram goes to Relations and restarts the relation bar animation so it runs while
	/// that screen is visible.
	/// </summary>
	public void FootagramAdvance(){
		ShowGUI(GameState.Relations);
		UpdateRelationship();
	}

	/// <summary>
	/// With false both joysticks are hidden. With true only the one for the player's side is shown:
	/// away when currentAwayTeam is PlayerTeamID(), home otherwise, so the two are never active
	/// together.
	/// </summary>
	public void JoysticObjectActive(bool active){
		if(!active) {
			JoysticObjectAway.SetActive(active);
			JoysticObjectHome.SetActive(active);
			return;
		}
		if(gameManager.currentAwayTeam == dataManager.PlayerTeamID()) {
			JoysticObjectAway.SetActive(active);
			JoysticObjectHome.SetActive(!active);
		} else {
			JoysticObjectHome.SetActive(active);
			JoysticObjectAway.SetActive(!active);
		}
	}

	public void SetNotificationWindowLabel(string value){
		NotificationWindowLabel.text = value;
	}

	/// <summary>
	/// Prepares the first entry of FootzapManager.Dialogs() for a two-round chat. It sets the
	/// contact name and picture, shows the first message, hides the second message and both answer
	/// bubbles, loads the three options with the first round's answers and enables their colliders.
	/// FootzapAnswerID goes back to 0 so FootzapReply starts at round one.
	/// </summary>
	public void FootzapInit(){
		List<FootzapManager.Dialog> Dialogs = FootzapManager.instance.Dialogs();
		FootzapContatoLabel.text = FootzapManager.instance.ContactName[Dialogs[0].ContactID];
		FootzapContatoPicture.spriteName = FootzapManager.instance.ContactPictures[Dialogs[0].ContactID].spriteName;

		FootzapMessageA.SetActive(true);
		FootzapMessageALabel.text = Dialogs[0].MessageAKey;
		FootzapMessageB.SetActive(false);

		FootzapAnswerA.SetActive(false);
		FootzapAnswerB.SetActive(false);


		// Message B's text is filled now while it is hidden, so FootzapReply only has to activate
		// it.
		FootzapMessageBLabel.text = Dialogs[0].MessageBKey;
		FootzapAnswerAOption.text = Dialogs[0].AnswerA1Key;
		FootzapAnswerBOption.text = Dialogs[0].AnswerA2Key;
		FootzapAnswerCOption.text = Dialogs[0].AnswerA3Key;

		FootzapAnswerID = 0;

		// Each option's click collider sits on the option label's parent object.
		FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
		FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
		FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
	}

	/// <summary>
	/// Handles a tap on option 0, 1 or 2. In round 0 it shows the chosen first answer, applies its
	/// relation impact, locks the options, waits two seconds, reveals message B, loads the second
	/// round's answers and unlocks them. In any later round it shows the chosen second answer,
	/// applies its impact and locks the options again. Another option number changes no relation
	/// but still locks the options.
	/// </summary>
	public IEnumerator FootzapReply(int answerOption){
		List<FootzapManager.Dialog> Dialogs = FootzapManager.instance.Dialogs();

		if(FootzapAnswerID == 0){
			if(answerOption == 0){
				FootzapAnswerALabel.text = Dialogs[0].AnswerA1Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsA1Impact);
			} else if(answerOption == 1){
				FootzapAnswerALabel.text = Dialogs[0].AnswerA2Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsA2Impact);
			} else if(answerOption == 2){
				FootzapAnswerALabel.text = Dialogs[0].AnswerA3Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsA3Impact);
			}

			// Colliders go off before the two-second wait, so a second tap cannot start another
			// reply while the first is still pending.
			FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
			FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
			FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
			FootzapAnswerA.SetActive(true);

			yield return new WaitForSeconds(2.0f);

			FootzapMessageB.SetActive(true);
			FootzapAnswerAOption.text = Dialogs[0].AnswerB1Key;
			FootzapAnswerBOption.text = Dialogs[0].AnswerB2Key;
			FootzapAnswerCOption.text = Dialogs[0].AnswerB3Key;

			FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
			FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
			FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;

			// Incremented only after the wait, so the round is still 0 during it; the locked
			// colliders keep the first round from being entered twice.
			FootzapAnswerID ++;
		} else {
			if(answerOption == 0){
				FootzapAnswerBLabel.text = Dialogs[0].AnswerB1Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsB1Impact);
			} else if(answerOption == 1){
				FootzapAnswerBLabel.text = Dialogs[0].AnswerB2Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsB2Impact);
			} else if(answerOption == 2){
				FootzapAnswerBLabel.text = Dialogs[0].AnswerB3Key;
				dataManager.AddAllRelations(Dialogs[0].RelationsB3Impact);
			}

			FootzapAnswerB.SetActive(true);

			FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
			FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
			FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
		}
	}

	/// <summary>
	/// Eases the energy slider toward PlayerEnergy(): each pass moves it 10% of the remaining gap,
	/// waits 0.1 seconds and starts itself again by name, stopping without a snap once the gap is
	/// 0.01 or less. From 0 to 1 the gap shrinks by a factor of 0.9 per step, so it takes 44 steps
	/// (0.9^44 is about 0.0097), roughly 4.4 seconds at time scale 1.
	/// </summary>
	public IEnumerator EnergySliderUpdate(){
		if(Mathf.Abs(dataManager.PlayerEnergy() - EnergySlider.value) > 0.01f) {
			EnergySlider.value = Mathf.Lerp(EnergySlider.value, dataManager.PlayerEnergy(), 0.1f);
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("EnergySliderUpdate");
		}
	}

	/// <summary>
	/// Same easing as EnergySliderUpdate, toward PlayerFadiga().
	/// </summary>
	public IEnumerator FadigaSliderUpdate(){
		if(Mathf.Abs(dataManager.PlayerFadiga() - FadigaSlider.value) > 0.01f) {
			FadigaSlider.value = Mathf.Lerp(FadigaSlider.value, dataManager.PlayerFadiga(), 0.1f);
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("FadigaSliderUpdate");
		}
	}

	/// <summary>
	/// Waits 0.1 scaled seconds before reading the "currency_main" balance from the Soomla store
	/// inventory.
	/// </summary>
	public IEnumerator CurrencyBalanceUpdate(){
		yield return new WaitForSeconds(0.1f);
		CurrencyLabel.text = "$ " + Soomla.Store.StoreInventory.GetItemBalance("currency_main").ToString();
	}

	/// <summary>
	/// Formats each amount as a whole number with a fixed ",00" suffix, for example 250 becomes "$
	/// 250,00".
	/// </summary>
	public void FootbankLabelUpdate(int teamSalary, int shirtSales, int bonus, int total){
		FootbankTeamSalaryLabel.text = "$ " + teamSalary.ToString() + ",00";
		FootbankShirtSalesLabel.text = "$ " + shirtSales.ToString() + ",00";
		FootbankBonusLabel.text = "$ " + bonus.ToString() + ",00";
		FootbankTotalLabel.text = "$ " + total.ToString() + ",00";
	}

	/// <summary>
	/// Possession comes from passes, with 8 added to each side and 16 to the total so the split
	/// starts even: no passes gives 8 / 16 = 50% each. With 10 home and 30 away passes, 18 / 56
	/// rounds to 32% and 38 / 56 to 68%. Each side is rounded separately, so the two can add to 99
	/// or 101. Team names index Teams(99) by the current team IDs.
	/// </summary>
	public void MatchStatsUpdate(){
		float passes = matchManager.homePasses + matchManager.awayPasses + 16;
		float passesHomePercentual = Mathf.RoundToInt((matchManager.homePasses + 8) / passes * 100);
		float passesAwayPercentual = Mathf.RoundToInt((matchManager.awayPasses + 8) / passes * 100);
		MatchStatsHomeLabel[0].text = matchManager.homeScore.ToString();
		MatchStatsHomeLabel[1].text = matchManager.homeShoots.ToString();
		MatchStatsHomeLabel[2].text = matchManager.homePasses.ToString();
		MatchStatsHomeLabel[3].text = matchManager.homeCorner.ToString();
		MatchStatsHomeLabel[4].text = passesHomePercentual.ToString() + "%";
		MatchStatsHomeLabel[5].text = dataManager.Teams(99)[gameManager.currentHomeTeam].TeamName;

		MatchStatsAwayLabel[0].text = matchManager.awayScore.ToString();
		MatchStatsAwayLabel[1].text = matchManager.awayShoots.ToString();
		MatchStatsAwayLabel[2].text = matchManager.awayPasses.ToString();
		MatchStatsAwayLabel[3].text = matchManager.awayCorner.ToString();
		MatchStatsAwayLabel[4].text = passesAwayPercentual.ToString() + "%";
		MatchStatsAwayLabel[5].text = dataManager.Teams(99)[gameManager.currentAwayTeam].TeamName;
	}

	/// <summary>
	/// Fills the stats screen and opens it. Each attribute divided by 100 is split into a whole
	/// part for the level label and a fraction for the slider, so shoot 250 shows level 2 with the
	/// slider at 0.5. Trophy sprite i is enabled only when PlayerPrefs holds 1 for "player-trophy-"
	/// + i.
	/// </summary>
	public void PlayerStatsUpdate(){
		PlayerStatsNameLabel.text = dataManager.GetPlayerName();
		PlayerStatsClassLabel.text = "Level " + dataManager.PlayerExperience().ToString() + " - Goals: " + dataManager.PlayerGoals().ToString();
		PlayerStatsTeamLabel.text = dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName + " (" + dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName + ")";
		PlayerStatsShootSlider.value = dataManager.PlayerShoot()/100.0f - Mathf.FloorToInt(dataManager.PlayerShoot()/100.0f);
		PlayerStatsStaminaSlider.value = dataManager.PlayerStamina()/100.0f - Mathf.FloorToInt(dataManager.PlayerStamina()/100.0f);
		PlayerStatsSpeedSlider.value = dataManager.PlayerSpeed()/100.0f - Mathf.FloorToInt(dataManager.PlayerSpeed()/100.0f);
		PlayerStatsDefenseSlider.value = dataManager.PlayerDefense()/100.0f - Mathf.FloorToInt(dataManager.PlayerDefense()/100.0f);
		PlayerStatsControlSlider.value = dataManager.PlayerControl()/100.0f - Mathf.FloorToInt(dataManager.PlayerControl()/100.0f);
		PlayerStatsPassSlider.value = dataManager.PlayerPass()/100.0f - Mathf.FloorToInt(dataManager.PlayerPass()/100.0f);
		PlayerStatsShootLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerShoot()/100.0f).ToString();
		PlayerStatsStaminaLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerStamina()/100.0f).ToString();
		PlayerStatsSpeedLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerSpeed()/100.0f).ToString();
		PlayerStatsDefenseLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerDefense()/100.0f).ToString();
		PlayerStatsControlLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerControl()/100.0f).ToString();
		PlayerStatsPassLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerPass()/100.0f).ToString();
		for(int i = 0; i < PlayerStatsTrophySprites.Length; i++){
			if(PlayerPrefs.GetInt("player-trophy-" + i.ToString()) == 1){
				PlayerStatsTrophySprites[i].enabled = true;
			} else {
				PlayerStatsTrophySprites[i].enabled = false;
			}
		}

		ShowGUI(GameState.PlayerStats);
	}

	/// <summary>
	/// Opens the training menu with the same stadium color call and "CameraFlyA" camera trigger
	/// that ContinueGame uses.
	/// </summary>
	public void TrainingMenuUpdate(){
		ShowGUI(GameState.TrainingMenu);
		gameManager.SetStadiumColor(true);
		Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
	}

	/// <summary>
	/// Shows the new attribute values the same way as PlayerStatsUpdate and puts the gains in the
	/// titles. valuesAdded needs six entries in the order shoot, stamina, speed, defense, control,
	/// pass; for example 5 in entry 0 gives "Shoot (+5%)". It does not open a screen itself.
	/// </summary>
	public void TrainingResultUpdate(int[] valuesAdded){
		TrainingResultShootSlider.value = dataManager.PlayerShoot()/100.0f - Mathf.FloorToInt(dataManager.PlayerShoot()/100.0f);
		TrainingResultStaminaSlider.value = dataManager.PlayerStamina()/100.0f - Mathf.FloorToInt(dataManager.PlayerStamina()/100.0f);
		TrainingResultSpeedSlider.value = dataManager.PlayerSpeed()/100.0f - Mathf.FloorToInt(dataManager.PlayerSpeed()/100.0f);
		TrainingResultDefenseSlider.value= dataManager.PlayerDefense()/100.0f - Mathf.FloorToInt(dataManager.PlayerDefense()/100.0f);
		TrainingResultControlSlider.value = dataManager.PlayerControl()/100.0f - Mathf.FloorToInt(dataManager.PlayerControl()/100.0f);
		TrainingResultPassSlider.value = dataManager.PlayerPass()/100.0f - Mathf.FloorToInt(dataManager.PlayerPass()/100.0f);
		TrainingResultShootLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerShoot()/100.0f).ToString();
		TrainingResultStaminaLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerStamina()/100.0f).ToString();
		TrainingResultSpeedLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerSpeed()/100.0f).ToString();
		TrainingResultDefenseLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerDefense()/100.0f).ToString();
		TrainingResultControlLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerControl()/100.0f).ToString();
		TrainingResultPassLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerPass()/100.0f).ToString();
		TrainingResultShootTitleLabel.text = "Shoot (+" + valuesAdded[0].ToString() + "%)";
		TrainingResultStaminaTitleLabel.text = "Stamina (+" + valuesAdded[1].ToString() + "%)";
		TrainingResultSpeedTitleLabel.text = "Speed (+" + valuesAdded[2].ToString() + "%)";
		TrainingResultDefenseTitleLabel.text = "Defense (+" + valuesAdded[3].ToString() + "%)";
		TrainingResultControlTitleLabel.text = "Control (+" + valuesAdded[4].ToString() + "%)";
		TrainingResultPassTitleLabel.text = "Pass (+" + valuesAdded[5].ToString() + "%)";
	}

	/// <summary>
	/// Writes the contract terms as one multi-line label, one amount per line, with a fixed
	/// contract-length line at the end, and fills the team and league name labels.
	/// </summary>
	public void ContractCustomization(string teamName, string leagueName, int salary, int goalBonus, int winBonus, int defenseBonus, int leagueBonus, int cupBonus, int worldBonus){
		TeamContractLabel.text = "Salário: " + salary + "/semana" + 
			"\nBônus por Gol: " + goalBonus + "/gol" +
			"\nBônus por Vitória: " + winBonus + "/vitória" + 
			"\nTítulo Liga: " + leagueBonus + 
			"\nTítulo Copa: " + cupBonus + 
			"\nTítulo Mundial: " + worldBonus + 
			"\nTempo de Contrato: 1 Temporada";

		TeamContractTeamNameLabel.text = teamName;
		TeamContractLeagueNameLabel.text = leagueName;
	}

	/// <summary>
	/// Sets the text and then opens the notification overlay, which pauses the game and leaves
	/// gameState unchanged.
	/// </summary>
	public void ShowNotificationMessage(string newMessage){
		NotificationWindowMessageLabel.text = newMessage;
		ShowGUI(GameState.NotificationWindow);
	}

	//Match opening
	public void MatchOpeningSetLabels(string homeTeamName, string awayTeamName, string matchInfo){
		MatchOpeningHomeTeamLabel.text = homeTeamName;
		MatchOpeningAwayTeamLabel.text = awayTeamName;
		MatchOpeningMatchInfoLabel.text = matchInfo;
		MatchHomeTeamLabel.text = homeTeamName.Substring(0,3);
		MatchAwayTeamLabel.text = awayTeamName.Substring(0,3);
	}

	/// <summary>
	/// Shows the score as home, a dash, then away, for example "2-1".
	/// </summary>
	public void UpdateMatchScoreboard(){
		MatchScoreboardLabel.text = matchManager.homeScore + "-" + matchManager.awayScore;
	}

	/// <summary>
	/// Selects a store product: it remembers the ID for StoreProductBuyItem, shows the Soomla
	/// item's description and price, and uses the product ID as the sprite name, so each product
	/// needs a sprite of that name. The casts require the item to be a VirtualGood bought with a
	/// PurchaseWithVirtualItem; any other item type makes the cast throw.
	/// </summary>
	public void ProductShowDetail(string productID){
		currentProductID = productID;
		StoreProductLabel.text = Soomla.Store.StoreInfo.GetItemByItemId(productID).Description;
		Soomla.Store.VirtualGood items = (Soomla.Store.VirtualGood)Soomla.Store.StoreInfo.GetItemByItemId(productID);
		Soomla.Store.PurchaseWithVirtualItem product = (Soomla.Store.PurchaseWithVirtualItem)items.PurchaseType;
		StoreProductLPrice.text = "$ " + product.Amount;

		StoreProductSprite.spriteName = productID;
	}

	/// <summary>
	/// Buys the selected product with in-game currency. On success it applies the effect for that
	/// ID, takes one unit of the item back so only the effect remains, refreshes the displays and
	/// shows a thank-you notification. IDs outside product_a to product_h are still bought and
	/// taken back but change nothing. If the player cannot afford it, the store opens and then a
	/// notification; both are overlays, so gameState is unchanged.
	/// </summary>
	public void StoreProductBuyItem(){
		if(Soomla.Store.StoreInventory.CanAfford(currentProductID)){
			Soomla.Store.StoreInventory.BuyItem(currentProductID);

			if(currentProductID == "product_a"){
				// product_b lowers Fadiga by a full unit, and each attribute product adds 100, one
				// whole level as PlayerStatsUpdate displays it.
				dataManager.AddPlayerEnergy(1.0f);
			} else if(currentProductID == "product_b"){
				dataManager.AddPlayerFadiga(-1.0f);
			} else if(currentProductID == "product_c"){
				dataManager.AddPlayerSpeed(100);
			} else if(currentProductID == "product_d"){
				dataManager.AddPlayerStamina(100);
			} else if(currentProductID == "product_e"){
				dataManager.AddPlayerShoot(100);
			} else if(currentProductID == "product_f"){
				dataManager.AddPlayerDefense(100);
			} else if(currentProductID == "product_g"){
				dataManager.AddPlayerControl(100); 
			} else if(currentProductID == "product_h"){
				dataManager.AddPlayerPass(100);
			}

			Soomla.Store.StoreInventory.TakeItem(currentProductID, 1);
			StartCoroutine("CurrencyBalanceUpdate");
			StartCoroutine("FadigaSliderUpdate");
			StartCoroutine("EnergySliderUpdate");
			ShowNotificationMessage("Thank you! Your purchase was successful.");

		} else {
			ShowGUI(GameState.MarketStore);
			ShowNotificationMessage("You don't have enough $ to buy this item.");
		}
	}
	/// <summary>
	/// Plays the ad backdrop tween forward and schedules its reverse one scaled second later.
	/// </summary>
	public void enablePanelsBackgroundForAds(){
		panelsBackgroundForAds.Play(true);
		StartCoroutine(disablePanelsBackgroundForAds());
	}

	public IEnumerator disablePanelsBackgroundForAds(){
		yield return new WaitForSeconds(1.0f);
		panelsBackgroundForAds.Play(false);
	}

	/// <summary>
	/// Same pattern for the panel EndGame shows while the newspaper is prepared: forward now, back
	/// after one second.
	/// </summary>
	public void enablePanelsWaitNewspaper(){
		panelsWaitNewspaper.Play(true);
		StartCoroutine(disablePanelsWaitNewspaper());
	}
	
	public IEnumerator disablePanelsWaitNewspaper(){
		yield return new WaitForSeconds(1.0f);
		panelsWaitNewspaper.Play(false);
	}
}
