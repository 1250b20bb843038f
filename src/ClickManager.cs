/*
 * Sends UI button clicks to GUIManager, GameManager and a few other components, based on the
 * ClickType set on each button instance. ClickAction maps each enum value to one call, often
 * passing an index or identifier taken from the value's name. It then locks the same instance for
 * two seconds, unless disableJustClick is set, so repeated taps are dropped. Start caches the
 * GUIManager and GameManager singletons, and OnEnable clears the lock so a button that is shown
 * again responds at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClickManager : MonoBehaviour
{
	/// <summary>
	/// Set per button; it decides the single action that ClickAction performs.
	/// </summary>
	public ClickType clickType;
	/// <summary>
	/// When true, no lock is set after a click.
	/// </summary>
	public bool disableJustClick;

	private GUIManager guiManager;
	private GameManager gameManager;
	/// <summary>
	/// Debounce flag for this instance only. It stays true from a click until restartButton clears
	/// it, and other buttons keep working meanwhile.
	/// </summary>
	private bool justClick;

	/// <summary>
	/// Both singletons must already be assigned when this Start runs, or every later click that
	/// uses them fails.
	/// </summary>
	void Start()
	{
		guiManager = GUIManager.instance;
		gameManager = GameManager.instance;
	}

	public void ClickAction()
	{
		// Dropped clicks don't restart the timer, so the lock lasts two seconds from the accepted
		// click. Example: clicks at 0 s, 1 s and 2.5 s run the action only at 0 s and 2.5 s.
		if (justClick == true) {
			return;
		}

		switch (clickType) 
		{
		// Championship_0 to Championship_10 pass their numeric suffix to UpdateChampionshipTables.
		case ClickType.Championship_0:                                  
			guiManager.UpdateChampionshipTables (0); 
			break;
		case ClickType.Championship_1:
			guiManager.UpdateChampionshipTables (1); 
			break;
		case ClickType.Championship_2:
			guiManager.UpdateChampionshipTables (2); 
			break;
		case ClickType.Championship_3:
			guiManager.UpdateChampionshipTables (3); 
			break;
		case ClickType.Championship_4:
			guiManager.UpdateChampionshipTables (4); 
			break;
		case ClickType.Championship_5:
			guiManager.UpdateChampionshipTables (5); 
			break;
		case ClickType.Championship_6:
			guiManager.UpdateChampionshipTables (6); 
			break;
		case ClickType.Championship_7:
			guiManager.UpdateChampionshipTables (7); 
			break;
		case ClickType.Championship_8:
			guiManager.UpdateChampionshipTables (8); 
			break;
		case ClickType.Championship_9:
			guiManager.UpdateChampionshipTables (9); 
			break;
		case ClickType.Championship_10:
			guiManager.UpdateChampionshipTables (10); 
			break;
		// NextRound and WeekClosure do nothing here, but they still start the lock below.
		case ClickType.NextRound:
			break;
		case ClickType.NewGame:
			gameManager.NewGameConfirmationClick();
			break;
		case ClickType.ContinueGame:
			guiManager.ContinueGame();
			break;
		case ClickType.LanguageSelection:
			guiManager.ShowGUI(GameState.LanguageSelection);
			break;
		case ClickType.CloseLanguageSelection:
			guiManager.ShowGUI(GameState.InitialMenu);
			break;
		case ClickType.TrainingMenu:
			guiManager.TrainingMenuUpdate();
			break;
		case ClickType.Championships:
			guiManager.ShowGUI(GameState.Championships);
			break;
		case ClickType.UniformSelection:
			gameManager.UniformSelectionAdvance();
			break;
		// GameManager opens the match before the opening screen is shown.
		case ClickType.OpenMatch:
			gameManager.OpenMatch();
			guiManager.ShowGUI (GameState.MatchOpening);
			break;
		case ClickType.StartMatch:
			// Read from MatchManager's singleton at click time instead of being cached in Start.
			MatchManager.instance.PlayMatch ();
			break;
		case ClickType.MatchPause:
			guiManager.ShowGUI (GameState.MatchPause);
			break;
		case ClickType.EndGame:
			guiManager.EndGame();
			break;
		case ClickType.Relations:
			gameManager.RelationsButton ();
			break;
		case ClickType.RelationsAdvance:
			guiManager.RelationsAdvance ();
			break;
		case ClickType.DayOff0:
			gameManager.StartDayOff(0);
			break;
		case ClickType.DayOff1:
			gameManager.StartDayOff(1);
			break;
		case ClickType.DayOff2:
			gameManager.StartDayOff(2);
			break;
		case ClickType.DayOff3:
			gameManager.StartDayOff(3);
			break;
		case ClickType.FootagramAdvance:
			guiManager.FootagramAdvance ();
			break;
		case ClickType.PaymentAdvance:
			gameManager.PaymentAdvance();
			break;
		case ClickType.WeekClosure:
			break;
		case ClickType.TeamSelection:
			gameManager.LeagueSelection ();
			break;
		case ClickType.InterviewAnswerA:
			gameManager.InterviewAnswerSelection(0);
			break;
		case ClickType.InterviewAnswerB:
			gameManager.InterviewAnswerSelection(1);
			break;
		case ClickType.InterviewAnswerC:
			gameManager.InterviewAnswerSelection(2);
			break;
		case ClickType.HomeKitA:
			// The first flag picks the home (true) or away (false) kit. The second flag picks
			// variant A (true) or B (false).
			gameManager.SelectKit(true, true);
			break;
		case ClickType.HomeKitB:
			gameManager.SelectKit(true, false);
			break;
		case ClickType.AwayKitA:
			gameManager.SelectKit(false, true);
			break;
		case ClickType.AwayKitB:
			gameManager.SelectKit(false, false);
			break;
		case ClickType.StartTraining0:
			gameManager.StartTraining (0);
			break;
		case ClickType.StartTraining1:
			gameManager.StartTraining (1);
			break;
		case ClickType.StartTraining2:
			gameManager.StartTraining (2);
			break;
		case ClickType.StartTraining3:
			gameManager.StartTraining (3);
			break;
		case ClickType.PauseTraining:
			guiManager.ShowGUI (GameState.InTrainingPause);
			break;
		case ClickType.PreviousGUI:
			guiManager.PreviouslyGUI ();
			break;
		case ClickType.NextGUI:
			guiManager.NextGUI ();
			break;
		case ClickType.PlayerStats:
			guiManager.PlayerStatsUpdate ();
			break;
		case ClickType.GameStats:
			guiManager.ShowGUI (GameState.GameStats);
			break;
		case ClickType.CharacterPass:
			// Pass and shot use whatever characterBehaviour GameManager holds at the moment of the
			// click.
			gameManager.characterBehaviour.Pass ();
			break;
		case ClickType.CharacterShot:
			gameManager.characterBehaviour.Shoot ();
			break;
		case ClickType.FootzapAnswerA:
			// FootzapReply runs as a coroutine on this ClickManager, so deactivating this button's
			// GameObject stops the reply partway through.
			StartCoroutine (guiManager.FootzapReply (0));
			break;
		case ClickType.FootzapAnswerB:
			StartCoroutine (guiManager.FootzapReply (1));
			break;
		case ClickType.FootzapAnswerC:
			StartCoroutine (guiManager.FootzapReply (2));
			break;
		// Day-off indexes 4 to 10 sit apart from the 0 to 3 cases. All of them pass their suffix
		// number to StartDayOff.
		case ClickType.DayOff4:
			gameManager.StartDayOff(4);
			break;
		case ClickType.DayOff5:
			gameManager.StartDayOff(5);
			break;
		case ClickType.DayOff6:
			gameManager.StartDayOff(6);
			break;
		case ClickType.DayOff7:
			gameManager.StartDayOff(7);
			break;
		case ClickType.DayOff8:
			gameManager.StartDayOff(8);
			break;
		case ClickType.DayOff9:
			gameManager.StartDayOff(9);
			break;
		case ClickType.NextContract:
			// True moves to the next contract offer and false to the previous one. Hair, skin and
			// boots below follow the same convention.
			gameManager.ChangeContract (true);
			break;
		case ClickType.PreviousContract:
			gameManager.ChangeContract (false);
			break;
		case ClickType.AcceptContract:
			gameManager.AcceptContract ();
			break;
		case ClickType.ContractOffers:
			guiManager.ShowGUI(GameState.TeamContract);
			break;

		case ClickType.SelectLeague0:
			gameManager.SelectLeague (0);
			break;
		case ClickType.SelectLeague1:
			gameManager.SelectLeague (1);
			break;
		case ClickType.SelectLeague2:
			gameManager.SelectLeague (2);
			break;
		case ClickType.SelectLeague3:
			gameManager.SelectLeague (3);
			break;
		case ClickType.SelectLeague4:
			gameManager.SelectLeague (4);
			break;
		case ClickType.SelectLeague5:
			gameManager.SelectLeague (5);
			break;
		case ClickType.SelectLeague6:
			gameManager.SelectLeague (6);
			break;
		case ClickType.SelectLeague7:
			gameManager.SelectLeague (7);
			break;
		case ClickType.SelectLeague8:
			gameManager.SelectLeague (8);
			break;
		case ClickType.SelectLeague9:
			gameManager.SelectLeague (9);
			break;
		case ClickType.NextHair:
			gameManager.ChangeHair (true);
			break;
		case ClickType.PrevHair:
			gameManager.ChangeHair (false);
			break;
		case ClickType.NextSkin:
			gameManager.ChangeSkin (true);
			break;
		case ClickType.PrevSkin:
			gameManager.ChangeSkin (false);
			break;
		case ClickType.NextBoots:
			gameManager.ChangeBoots (true);
			break;
		case ClickType.PrevBoots:
			gameManager.ChangeBoots (false);
			break;
		case ClickType.DayOff10:
			gameManager.StartDayOff(10);
			break;

		case ClickType.Physio:
			gameManager.StartPhysio ();
			break;

		case ClickType.CloseNotification:
			guiManager.HideGUI (GameState.NotificationWindow);
			break;
		case ClickType.ConfirmNewGame:
			guiManager.NewGame ();
			break;
		case ClickType.CancelNewGame:
			guiManager.ShowGUI(GameState.InitialMenu);
			break;

		case ClickType.ProductA:
			// Each product button passes its own fixed identifier string to ProductShowDetail.
			guiManager.ProductShowDetail ("product_a");
			break;
		case ClickType.ProductB:
			guiManager.ProductShowDetail ("product_b");
			break;
		case ClickType.ProductC:
			guiManager.ProductShowDetail ("product_c");
			break;
		case ClickType.ProductD:
			guiManager.ProductShowDetail ("product_d");
			break;
		case ClickType.ProductE:
			guiManager.ProductShowDetail ("product_e");
			break;
		case ClickType.ProductF:
			guiManager.ProductShowDetail ("product_f");
			break;
		case ClickType.ProductG:
			guiManager.ProductShowDetail ("product_g");
			break;
		case ClickType.ProductH:
			guiManager.ProductShowDetail ("product_h");
			break;

		case ClickType.StoreBuyProduct:
			guiManager.StoreProductBuyItem ();
			break;

		case ClickType.MarketPurchaseA:
			// Each purchase button passes its own fixed identifier string to
			// PurchaseItemWithMarket.
			gameManager.PurchaseItemWithMarket ("pack_a");
			break;
		case ClickType.MarketPurchaseB:
			gameManager.PurchaseItemWithMarket ("pack_b");
			break;
		case ClickType.MarketPurchaseC:
			gameManager.PurchaseItemWithMarket ("pack_c");
			break;
		case ClickType.MarketPurchaseD:
			gameManager.PurchaseItemWithMarket ("no_ads");
			break;
		case ClickType.CloseMarketPurchase:
			guiManager.HideGUI(GameState.MarketStore);
			break;
		case ClickType.ShowMarketPurchase:
			guiManager.ShowGUI (GameState.MarketStore);
			break;

		case ClickType.TrainingPass:
			// TrainingObject is looked up on the training character on every click.
			gameManager.characterBehaviourTraining.GetComponent<TrainingObject>().Pass();
			break;
		case ClickType.TrainingShot:
			gameManager.characterBehaviourTraining.GetComponent<TrainingObject>().Shot();
			break;
		}

		// Every value reaches this point, including cases with no action and values with no case.
		if (!disableJustClick) {
			justClick = true;
			// Started by name on this component; it clears the flag after two seconds.
			StartCoroutine ("restartButton");
		}
	}

	public IEnumerator restartButton()
	{
		yield return new WaitForSeconds (2);
		justClick = false;
	}

	/// <summary>
	/// Unity stops a GameObject's coroutines when the object is deactivated. A button hidden during
	/// its lock would otherwise come back with justClick stuck at true.
	/// </summary>
	void OnEnable()
	{
		justClick = false;
	}
}
