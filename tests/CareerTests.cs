// The career's menu jobs run through the scene as the example runs them (launch, new career,
// the player's look, first contract, continuing, tables, language, notices and navigation, the
// viewport camera), then the rules they rest on: the button lockout, overlays, contract browsing.
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts with Play.Start. NewCareer and ContinueCareer read Scene.Gui and Scene.Data
/// only after Scene.Build and Host.Run, so their later asserts look at the rebuilt scene's
/// managers.
/// </summary>
public class CareerTests
{
    // The index of the one look showing.
    static int Shown(GameObject[] looks)
    {
        // Assert.Single fails unless exactly one look is active, so FindIndex never returns -1
        // here. This lets MakePlayer read the hair, skin and boots indices side by side.
        Assert.Single(looks, l => l.activeSelf);
        return System.Array.FindIndex(looks, l => l.activeSelf);
    }

    // The camera's rect, and its size: the rect's height, as fullSize is 1.
    static void AssertRect(Camera cam, float x, float y, float w, float h)
    {
        // Both quadruples are rounded to four places, so float error from divisions like 400/1280
        // can't fail the sequence comparison.
        Assert.Equal(new[] { x, y, w, h }.Select(v => System.Math.Round(v, 4)), new[] { cam.rect.x, cam.rect.y, cam.rect.width, cam.rect.height }.Select(v => System.Math.Round(v, 4)));
        // The size has to match the height to four places; for 600/720 that is about 0.8333.
        Assert.Equal(h, cam.orthographicSize, 4);
    }

    [Fact]
    public void Launch()
    {
        Play.Start();
        GUIManager gui = Scene.Gui;
        Assert.Equal(GameState.InitialMenu, gui.gameState);
        Assert.True(Play.Showing(gui.panelsInitialMenu));
        // No saved game: Continue is off.
        Assert.False(Play.Press(ClickType.ContinueGame));
        Assert.Equal(GameState.InitialMenu, gui.gameState);
        // The store panel opens on product_a with its description, a price of 1250 and its sprite,
        // the same values Store expects for product_a.
        Assert.Contains("Buy the ENERGY DRINK", gui.StoreProductLabel.text);
        Assert.Equal("$ 1250", gui.StoreProductLPrice.text);
        Assert.Equal("product_a", gui.StoreProductSprite.spriteName);
    }

    [Fact]
    public void NewCareer()
    {
        Play.Start();
        Play.Press(ClickType.NewGame);
        // The first game needs no confirmation.
        Assert.Equal(GameState.CustomCharacter, Scene.Gui.gameState);
        // A later start: a career saved, money in the bank.
        Scene.Data.NewGameCountAdd();
        Scene.Data.SetSavedGame(1);
        PlayerPrefs.SetInt("week", 9);
        PlayerPrefs.SetInt("day", 1);
        PlayerPrefs.SetInt("salary", 900);
        PlayerPrefs.SetInt("goals-record", 4);
        PlayerPrefs.SetFloat("energy", 0.1f);
        // SetResult's first argument joins league and match index, so "30" is league 3's match 0;
        // the confirmed new career must leave it unplayed.
        Play.SetResult("30", 2, 1);
        StoreInventory.GiveItem("currency_main", 700);
        // Rebuilding and running one second lets the scene start up again over the prefs just
        // written.
        Scene.Build();
        Host.Run(1f);
        GUIManager gui = Scene.Gui;
        DataManager dm = Scene.Data;
        Play.Press(ClickType.NewGame);
        Assert.Equal(GameState.NewGameConfirmation, gui.gameState);
        Play.Press(ClickType.CancelNewGame);
        Assert.Equal(GameState.InitialMenu, gui.gameState);
        // Cancelling keeps the saved career: week 9, salary 900 and the saved flag are all
        // untouched.
        Assert.Equal(new[] { 9, 900, 1 }, new[] { dm.Week(), dm.PlayerSalary(), dm.SavedGame() });
        Play.Press(ClickType.NewGame);
        Play.Press(ClickType.ConfirmNewGame);
        Assert.Equal(GameState.CustomCharacter, gui.gameState);
        Assert.True(Scene.Game.CustomCharacterObject.activeSelf);
        // Confirming resets the career to week 1, day 0, season 2016, salary 250, no goals and not
        // yet saved, with league 3's first match unplayed again; energy returns from 0.1 to 1.
        Assert.Equal(new[] { 1, 0, 2016, 250, 0, 0, 0 }, new[] { dm.Week(), dm.Day(), dm.Season(), dm.PlayerSalary(), dm.PlayerGoals(), dm.SavedGame(), dm.Matches(3)[0].Played });
        Assert.Equal(1f, dm.PlayerEnergy());
        // The 700 coins survive, because the new career leaves the store balance alone.
        Assert.Equal("$ 700", gui.CurrencyLabel.text);
    }

    [Fact]
    public void MakePlayer()
    {
        Play.Start();
        Play.Press(ClickType.NewGame);
        GameManager gm = Scene.Game;
        GameObject[][] looks = { gm.PlayerHairs, gm.PlayerBodies, gm.PlayerShoes };
        ClickType[] back = { ClickType.PrevHair, ClickType.PrevSkin, ClickType.PrevBoots };
        ClickType[] on = { ClickType.NextHair, ClickType.NextSkin, ClickType.NextBoots };
        // Step presses each button once through Scene.Press, then compares the shown hair, skin
        // and boots indices, in that order.
        void Step(ClickType[] buttons, params int[] shown)
        {
            foreach (ClickType b in buttons)
                Scene.Press(b);
            Assert.Equal(shown, looks.Select(Shown));
        }
        // 21 hairs, 5 skins, 10 boots: back from the first wraps to the last, on from the last to the first.
        Step(back, 20, 4, 9);
        // Each button has its own lockout. Pressing back again needs this two-second wait, while
        // the on buttons answer straight after back without one.
        Host.Run(2f);
        Step(back, 19, 3, 8);
        Step(on, 20, 4, 9);
        Host.Run(2f);
        // From 20, 4, 9, pressing on wraps every look to index 0.
        Step(on, 0, 0, 0);
        Host.Run(2f);
        // This step mixes directions: hair goes back from 0 to 20, skin back from 0 to 4, and
        // boots on from 0 to 1.
        Step(new[] { ClickType.PrevHair, ClickType.PrevSkin, ClickType.NextBoots }, 20, 4, 1);
        // The name is written straight into the label; moving to team selection saves it together
        // with the look.
        Scene.Gui.PlayerCustomizationName.text = "Rui";
        Play.Press(ClickType.TeamSelection);
        Assert.Equal(GameState.TeamSelection, Scene.Gui.gameState);
        // Leaving for team selection hides the character view and stores the shown indices under
        // PlayerHair, PlayerBody and PlayerShoes.
        Assert.False(gm.CustomCharacterObject.activeSelf);
        Assert.Equal(new[] { 20, 4, 1 }, new[] { PlayerPrefs.GetInt("PlayerHair"), PlayerPrefs.GetInt("PlayerBody"), PlayerPrefs.GetInt("PlayerShoes") });
        Assert.Equal("Rui", PlayerPrefs.GetString("PlayerName"));
    }

    [Fact]
    public void FirstContract()
    {
        Play.Start();
        Play.Press(ClickType.NewGame);
        Play.Press(ClickType.TeamSelection);
        // Picking league 5 opens its contract screen on the first of three offers.
        Play.Press(ClickType.SelectLeague5);
        GUIManager gui = Scene.Gui;
        DataManager dm = Scene.Data;
        Assert.Equal(GameState.TeamContract, gui.gameState);
        Assert.Equal(dm.Leagues()[5].LeagueName, gui.TeamContractLeagueNameLabel.text);
        // The contract text gives a salary of 250 a week and 25 a goal; AcceptContract later
        // stores the same 25 as the goal bonus.
        Assert.StartsWith("Salário: 250/semana\nBônus por Gol: 25/gol", gui.TeamContractLabel.text);
        // Two NextContract presses collect three club names, which must be distinct and all belong
        // to league 5.
        List<string> offers = new List<string> { gui.TeamContractTeamNameLabel.text };
        Play.Press(ClickType.NextContract);
        offers.Add(gui.TeamContractTeamNameLabel.text);
        Play.Press(ClickType.NextContract);
        offers.Add(gui.TeamContractTeamNameLabel.text);
        List<DataManager.Team> clubs = dm.Teams(5);
        Assert.Equal(3, offers.Distinct().Count());
        Assert.All(offers, o => Assert.Contains(o, clubs.Select(t => t.TeamName)));
        // Back to the leagues and to the offers again: the third offer still on.
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.TeamSelection, gui.gameState);
        // ContractOffers returns to the screen without resetting the browsing index, so the third
        // offer is still shown; SelectLeague in ContractBrowsingWrapsAtBothEnds does reset it.
        Play.Press(ClickType.ContractOffers);
        Assert.Equal(GameState.TeamContract, gui.gameState);
        Assert.Equal(offers[2], gui.TeamContractTeamNameLabel.text);
        Play.Press(ClickType.AcceptContract);
        // Accepting joins the club on screen, not the first offer, along with league 5's bonuses:
        // goal 25, win 50, defense 0, league 1000, cup 500 and world 5000. The career is now saved
        // and counted as game 1.
        Assert.Equal(clubs.First(t => t.TeamName == offers[2]).TeamID, dm.PlayerTeamID());
        Assert.Equal(new[] { 5, 25, 50, 0, 1000, 500, 5000, 1, 1 }, new[] { dm.PlayerLeagueID(), dm.PlayerGoalBonus(), dm.PlayerWinBonus(), dm.PlayerDefenseBonus(), dm.PlayerLeagueBonus(), dm.PlayerCupBonus(), dm.PlayerWorldBonus(), dm.SavedGame(), dm.NewGameCount() });
        // The career goes on with week 1, a league week.
        Assert.Equal(GameState.LeagueOpening, gui.gameState);
    }

    [Fact]
    public void ContinueCareer()
    {
        Play.Start();
        // Career(3) puts the player in league 3, so the club id falls in 30-39, as PlayerStats
        // checks.
        Play.Career(3);
        PlayerPrefs.SetFloat("energy", 0.2f);
        // One unit of energy-to-add is left pending for the next start.
        PlayerPrefs.SetInt("energy-to-add", 1);
        // The game started again.
        Scene.Build();
        Host.Run(1f);
        GUIManager gui = Scene.Gui;
        DataManager dm = Scene.Data;
        // The rebuilt menu accepts Continue this time, unlike in Launch.
        Assert.True(Play.Press(ClickType.ContinueGame));
        Assert.Equal(GameState.LeagueOpening, gui.gameState);
        // The pending unit adds 0.5, taking 0.2 to 0.7, and the counter is cleared afterwards.
        Assert.Equal(0.7f, dm.PlayerEnergy(), 4);
        Assert.Equal(0, PlayerPrefs.GetInt("energy-to-add"));
        // After 1.5 seconds the opening gives way to league 3's table under the England header. No
        // notice appears, since the club has a fixture this week.
        Host.Run(1.5f);
        Assert.Equal(GameState.Championships, gui.gameState);
        Assert.Equal("England", gui.LeagueHeaderLabel.text);
        // With nothing played, the first row holds Teams(3)[0].
        Assert.Equal("1 - " + dm.Teams(3)[0].TeamName, gui.LeagueStandingTeams[0].text);
        Assert.False(Play.Showing(gui.panelsNotificationWindow));
        // Week 2 is the world's, where a club other than the league's first has no fixture.
        PlayerPrefs.SetInt("week", 2);
        // Club 31 is not a world club (those are 0, 10, ..., 90), so it has no fixture in week 2.
        dm.SetPlayerTeamID(31);
        Play.Press(ClickType.ContinueGame);
        Host.Run(0.5f);
        Assert.Equal(GameState.WorldOpening, gui.gameState);
        Assert.Equal(dm.Leagues()[10].LeagueName, gui.LeagueHeaderLabel.text);
        // Energy stays at 0.7 on this second continue, because the first one zeroed energy-to-add.
        Assert.Equal(0.7f, dm.PlayerEnergy(), 4);
        Assert.True(Play.Showing(gui.panelsNotificationWindow));
        Assert.StartsWith("Your team is not participating in this competition.", gui.NotificationWindowMessageLabel.text);
    }

    [Fact]
    public void Tables()
    {
        Play.Start();
        Play.Career(3);
        // Results as the week's simulation saves them: league 4's first match, cup 4's first tie.
        Play.SetResult("40", 3, 1);
        // Cup 4's first tie is matches 0 and 4, the same clubs with sides swapped. Scores of 2-0
        // and then 1-1 put match 0's home club through 3-1.
        Play.CupResult(4, 0, 2, 0);
        Play.CupResult(4, 4, 1, 1);
        GUIManager gui = Scene.Gui;
        DataManager dm = Scene.Data;
        Play.Press(ClickType.Championships);
        Assert.Equal(GameState.Championships, gui.gameState);
        Play.Press(ClickType.Championship_4);
        List<DataManager.Team> all = dm.Teams(99);
        DataManager.Match m = dm.Matches(4)[0];
        Assert.Equal(dm.Leagues()[4].LeagueName, gui.LeagueHeaderLabel.text);
        // With one match played, its winner tops the table and its loser sits tenth, below the
        // eight clubs still on zero.
        Assert.Equal("1 - " + all[m.HomeTeamID].TeamName, gui.LeagueStandingTeams[0].text);
        // The stats columns are played, won, drawn, lost, goals for, goals against and points, two
        // digits each: 1, 1, 0, 0, 3, 1, 3.
        Assert.Equal("01   01   00   00   03   01   03", gui.LeagueStandingStats[0].text);
        Assert.Equal("10 - " + all[m.AwayTeamID].TeamName, gui.LeagueStandingTeams[9].text);
        Assert.Equal("(1) " + all[m.HomeTeamID].TeamName + " 3 X 1 " + all[m.AwayTeamID].TeamName, gui.LeagueCalendar[0].text);
        // All 89 other fixtures are unplayed and show empty score brackets; the last one, index
        // 89, falls in round 18.
        Assert.All(gui.LeagueCalendar.Skip(1), l => Assert.Matches(@"^\(\d+\) \w.* \( \) X \( \) \w", l.text));
        Assert.Equal("(18) ", gui.LeagueCalendar[89].text.Substring(0, 5));
        // The bracket: the new career's seeds, the first tie's winner on 3-1; the results.
        Assert.Equal(Enumerable.Range(40, 8).Select(i => all[i].TeamName.Substring(0, 5)), gui.CupTeamsLabel.Take(8).Select(l => l.text));
        Assert.Equal(all[dm.CupMatches(4)[0].HomeTeamID].TeamName.Substring(0, 5), gui.CupTeamsLabel[8].text);
        Assert.All(gui.CupTeamsLabel.Skip(9), l => Assert.Equal("-", l.text));
        // Results use two labels per match, in match order: 2 and 0 for match 0, dashes for
        // matches 1 to 3, 1 and 1 for match 4, then dashes.
        Assert.Equal(new[] { "2", "0", "-", "-", "-", "-", "-", "-", "1", "1", "-" }, gui.CupResultsLabels.Take(11).Select(l => l.text));
        Assert.True(gui.CupTablesObject.activeSelf);
        // With the cup tables on, the calendar sits at -889; the world has no cup and moves it up
        // to -564.
        Assert.Equal(-889f, gui.LeagueCalendarObject.transform.localPosition.y);
        // Week 1's news, with the season, the table's league and the player's club filled in.
        Assert.Contains("2016 of the " + dm.Leagues()[4].LeagueName + " league", gui.LeagueNewsALabel.text);
        Assert.Contains(all[dm.PlayerTeamID()].TeamName, gui.LeagueNewsBLabel.text);
        // The world: its ten clubs, no cup, the calendar moved up.
        Play.Press(ClickType.Championship_10);
        Assert.Equal(dm.Leagues()[10].LeagueName, gui.LeagueHeaderLabel.text);
        Assert.Contains("2016", gui.LeagueNewsBLabel.text);
        // The world's rows are compared after sorting, with the position prefix stripped, so only
        // the set of clubs is fixed, not their order.
        Assert.Equal(dm.WorldTeams().Select(t => t.TeamName).OrderBy(n => n), gui.LeagueStandingTeams.Select(l => l.text.Substring(l.text.IndexOf(" - ") + 3)).OrderBy(n => n));
        Assert.False(gui.CupTablesObject.activeSelf);
        Assert.Equal(-564f, gui.LeagueCalendarObject.transform.localPosition.y);
    }

    [Fact]
    public void LanguageScreen()
    {
        Play.Start();
        GUIManager gui = Scene.Gui;
        // Opening and closing swap the two panels both ways, and each state change matches the
        // panel shown.
        Play.Press(ClickType.LanguageSelection);
        Assert.Equal(GameState.LanguageSelection, gui.gameState);
        Assert.True(Play.Showing(gui.panelsLanguageSelection));
        Assert.False(Play.Showing(gui.panelsInitialMenu));
        Play.Press(ClickType.CloseLanguageSelection);
        Assert.Equal(GameState.InitialMenu, gui.gameState);
        Assert.False(Play.Showing(gui.panelsLanguageSelection));
        Assert.True(Play.Showing(gui.panelsInitialMenu));
    }

    [Fact]
    public void NoticesAndNavigation()
    {
        Play.Start();
        Play.Career(3);
        GUIManager gui = Scene.Gui;
        DataManager dm = Scene.Data;
        // No fixture this week: the notice pauses the opening until it closes.
        PlayerPrefs.SetInt("week", 2);
        dm.SetPlayerTeamID(31);
        Play.Press(ClickType.ContinueGame);
        // Three seconds is twice the 1.5 that ContinueCareer waits for the tables. Yet with
        // timeScale at 0 the opening stays on WorldOpening under the notice.
        Host.Run(3f);
        Assert.True(Play.Showing(gui.panelsNotificationWindow));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(GameState.WorldOpening, gui.gameState);
        // Closing the notice restores timeScale to 1 and lets the opening finish into
        // Championships.
        Play.Press(ClickType.CloseNotification);
        Assert.False(Play.Showing(gui.panelsNotificationWindow));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(GameState.Championships, gui.gameState);
        // Back from a screen.
        Play.Press(ClickType.PlayerStats);
        Assert.Equal(GameState.PlayerStats, gui.gameState);
        // PreviousGUI goes back to the screen PlayerStats was opened from and hides the stats
        // panel.
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.Championships, gui.gameState);
        Assert.True(Play.Showing(gui.panelsChampionships));
        Assert.False(Play.Showing(gui.panelsPlayerStats));
        // Next from Footinder, on a day off of a Footinder week.
        PlayerPrefs.SetInt("week", 4);
        PlayerPrefs.SetInt("day", 1);
        Play.Press(ClickType.ContinueGame);
        Host.Run(0.5f);
        Assert.Equal(GameState.Footinder, gui.gameState);
        Play.Press(ClickType.NextGUI);
        Assert.Equal(GameState.DayOffMenu, gui.gameState);
        Assert.True(Play.Showing(gui.panelsDayOffMenu));
        // NextRound and WeekClosure change nothing.
        Play.Press(ClickType.NextRound);
        Play.Press(ClickType.WeekClosure);
        Assert.Equal(GameState.DayOffMenu, gui.gameState);
        // Week and day stay at 4 and 1, because neither press advanced the calendar from the
        // day-off menu.
        Assert.Equal(new[] { 4, 1 }, new[] { dm.Week(), dm.Day() });
    }

    [Fact]
    public void ViewportCamera()
    {
        Play.Start();
        Camera cam = Scene.ViewportCamera;
        UIViewport viewport = cam.GetComponent<UIViewport>();
        // The markers are hidden with the customization view, and the camera with them.
        Assert.False(cam.enabled);
        Play.Press(ClickType.NewGame);
        // Starting a new game shows the markers, which turns the camera on.
        Assert.True(cam.enabled);
        // Dividing by 1280 and 720 gives the rect of a box at x 400, y 50, 480 wide and 600 high.
        AssertRect(cam, 400f / 1280, 50f / 720, 480f / 1280, 600f / 720);
        // Moving the top-left marker to (200, 410) keeps the right edge at 880 (400+480 before,
        // 200+680 after) and the bottom at 50, so the height becomes 410-50 = 360. Host.Run lets
        // the camera take up the new rect.
        viewport.topLeft.localPosition = new Vector3(200f, 410f, 0f);
        Host.Run(0.1f);
        AssertRect(cam, 200f / 1280, 50f / 720, 680f / 1280, 360f / 720);
        Play.Press(ClickType.TeamSelection);
        Assert.False(cam.enabled);
    }

    [Fact]
    public void ButtonLockoutAndItsResetOnEnable()
    {
        Play.Start();
        Play.Press(ClickType.NewGame);
        GameObject[] hairs = Scene.Game.PlayerHairs;
        // The second, immediate press falls inside the lockout and is dropped, so hair moves only
        // to 1.
        Scene.Press(ClickType.NextHair);
        Scene.Press(ClickType.NextHair);
        // At 1.9 seconds the lockout still holds and the next press is dropped too.
        Host.Run(1.9f);
        Scene.Press(ClickType.NextHair);
        Assert.Equal(1, Shown(hairs));
        // With 0.2 more, 2.1 seconds in all, the press counts and hair reaches 2.
        Host.Run(0.2f);
        Scene.Press(ClickType.NextHair);
        Assert.Equal(2, Shown(hairs));
        // Turned off in its lockout, the button loses the timer; turned on again it answers at once.
        GameObject button = Scene.Buttons[ClickType.NextHair].gameObject;
        // Disabling and re-enabling the button clears its lockout, even though the last press was
        // just now.
        button.SetActive(false);
        button.SetActive(true);
        Scene.Press(ClickType.NextHair);
        Assert.Equal(3, Shown(hairs));
        // A button exempt from the lockout answers every press.
        Scene.Buttons[ClickType.NextSkin].disableJustClick = true;
        Scene.Press(ClickType.NextSkin);
        Scene.Press(ClickType.NextSkin);
        Assert.Equal(2, Shown(Scene.Game.PlayerBodies));
    }

    [Fact]
    public void OverlaysKeepTheScreenUnderneath()
    {
        Play.Start();
        GUIManager gui = Scene.Gui;
        Play.Press(ClickType.LanguageSelection);
        // The market, a notice (nothing affordable) and a goal's celebration over the language screen.
        Scene.Press(ClickType.ShowMarketPurchase);
        Scene.Press(ClickType.StoreBuyProduct);
        // GoalCelebration is shown directly through ShowGUI, with no button involved.
        gui.ShowGUI(GameState.GoalCelebration);
        Assert.True(Play.Showing(gui.panelsMarketStore) && Play.Showing(gui.panelsNotificationWindow) && Play.Showing(gui.panelsGoalCelebration));
        Assert.True(Play.Showing(gui.panelsLanguageSelection));
        // The overlays leave gameState and gameStatePreviously alone: still LanguageSelection over
        // InitialMenu.
        Assert.Equal(new[] { GameState.LanguageSelection, GameState.InitialMenu }, new[] { gui.gameState, gui.gameStatePreviously });
        Play.Press(ClickType.CloseNotification);
        Play.Press(ClickType.CloseMarketPurchase);
        // Closing the notice and the market leaves the celebration panel hidden as well.
        Assert.False(Play.Showing(gui.panelsMarketStore) || Play.Showing(gui.panelsNotificationWindow) || Play.Showing(gui.panelsGoalCelebration));
        Assert.Equal(new[] { GameState.LanguageSelection, GameState.InitialMenu }, new[] { gui.gameState, gui.gameStatePreviously });
        // Because the previous state survived the overlays, Back still returns to the initial
        // menu.
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.InitialMenu, gui.gameState);
    }

    [Fact]
    public void ContractBrowsingWrapsAtBothEnds()
    {
        Play.Start();
        Play.Press(ClickType.NewGame);
        Play.Press(ClickType.TeamSelection);
        Play.Press(ClickType.SelectLeague2);
        UILabel club = Scene.Gui.TeamContractTeamNameLabel;
        List<GameManager.ContractInfo> offers = Scene.Game.ContractInfos;
        Assert.Equal(offers[0].TeamName, club.text);
        // Previous from offer 0 wraps to offer 2, and Next from offer 2 wraps back to 0.
        Scene.Press(ClickType.PreviousContract);
        Assert.Equal(offers[2].TeamName, club.text);
        Scene.Press(ClickType.NextContract);
        Assert.Equal(offers[0].TeamName, club.text);
        // The wait clears the lockouts left by the two Scene.Press calls, and the next press moves
        // the index to 2 again.
        Host.Run(2f);
        Play.Press(ClickType.PreviousContract);
        // Offers made again start from the first, the one shown.
        Play.Press(ClickType.SelectLeague4);
        // Had the index stayed at 2, Previous would show offer 1; showing offer 2 proves the new
        // offers started at 0.
        Play.Press(ClickType.PreviousContract);
        Assert.Equal(offers[2].TeamName, club.text);
        // Accept takes the club on screen, offer 2, read through the same offers variable after
        // league 4's offers were made.
        Play.Press(ClickType.AcceptContract);
        Assert.Equal(offers[2].TeamID, Scene.Data.PlayerTeamID());
    }
}
