// The week after a match: the paper and relations, the press interview, the day off with its
// apps and pay, and the season's end.
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game through the screens of the week after a match and checks the state each one
/// leaves: relation values, news tags, interview and chat texts, weekly pay, coins, and the new
/// season's contract, trophies and standings. Every test starts a fresh career in league 3, either
/// directly or through CareerAt, which sets the stored week and day and rebuilds the scene.
/// Fixtures are played through PlayMatch, which overwrites the scores inside each half. Relation
/// changes are checked by taking a Rel snapshot before a press and passing it with the expected
/// deltas to AssertAdded.
/// </summary>
public class WeekTests
{
    /// <summary>
    /// Returns the relation values, which the tests index 0 to 5. Index 3 is the one every match
    /// result drops by 1, and its slider starts from full.
    /// </summary>
    static float[] Rel()
    {
        return Scene.Data.GetAllRelations();
    }

    /// <summary>
    /// Checks each relation against before + delta clamped to [0, 1], within 0.001. For example, 1
    /// + (-1) gives 0, and 0.95 + 0.1 gives 1, not 1.05. The snapshot must be taken before the
    /// press whose effect is being checked.
    /// </summary>
    static void AssertAdded(float[] before, float[] delta)
    {
        float[] now = Rel();
        for (int i = 0; i < 6; i++)
            Assert.True(Mathf.Abs(Mathf.Clamp01(before[i] + delta[i]) - now[i]) < 0.001f, "relation " + i + ": " + now[i]);
    }

    // A new career set at the given week and day, then the game started again on it.
    static void CareerAt(int week, int day)
    {
        Play.Start();
        Play.Career(3);
        // Written after Career(3) and before Scene.Build, so the rebuilt scene starts at this week
        // and day.
        PlayerPrefs.SetInt("week", week);
        PlayerPrefs.SetInt("day", day);
        Scene.Build();
        Host.Run(1f);
    }

    // Plays the fixture through the game's timer, each half cut short (MatchTime 0); the player's
    // side ends with pro goals, the other con, the player scoring goals of them.
    static void PlayMatch(int pro, int con, int goals)
    {
        Play.Press(ClickType.UniformSelection);
        Play.Press(ClickType.OpenMatch);
        // Read before kick-off so pro and con can be mapped to the correct side. Away with pro 2
        // and con 0 gives home 0 and away 2.
        bool home = Scene.Game.currentHomeTeam == Scene.Data.PlayerTeamID();
        for (int half = 0; half < 2; half++)
        {
            Scene.Press(ClickType.StartMatch);
            Host.Run(0.5f);
            // Set half a second into each half, so whatever the live match scored is replaced.
            // Setting them again in the second half keeps the final result at the values asked
            // for.
            Scene.Match.homeScore = home ? pro : con;
            Scene.Match.awayScore = home ? con : pro;
            Scene.Match.characterGoalsPro = pro;
            Scene.Match.characterGoalsCon = con;
            Scene.Match.characterGoals = goals;
            // Zero time ends the half, and the two-second run lets the game's timer act on it.
            Scene.Game.MatchTime = 0;
            Host.Run(2f);
        }
        Assert.Equal(GameState.MatchEnd, Scene.Gui.gameState);
    }

    // The tags of the catalogue news a label shows.
    static List<string> Tags(UILabel label)
    {
        NewsManager n = NewsManager.instance;
        // Matches the label's text against each catalogue entry, after localizing it and replacing
        // its fields for the current league. First throws if nothing matches, which fails the
        // test. If two entries render the same, the first one's tags are returned.
        return n.NewsList().First(x => n.CustomFieldsReplace(Localization.Get(x.NewsKey), Scene.Game.currentLeagueID) == label.text).NewsTags;
    }

    [Fact]
    public void Newspaper()
    {
        Play.Start();
        Play.Career(3);
        PlayMatch(2, 0, 1);
        float[] before = Rel();
        string side = Scene.Game.currentHomeTeam == Scene.Data.PlayerTeamID() ? "home" : "away";
        Play.Press(ClickType.EndGame);
        Assert.Equal(GameState.Newspapper, Scene.Gui.gameState);
        // A 2-0 win adds 0.1 to relations 1, 2, 4 and 5, takes 1 from relation 3 (clamped to 0)
        // and leaves relation 0 unchanged.
        AssertAdded(before, new[] { 0f, 0.1f, 0.1f, -1f, 0.1f, 0.1f });
        // Assert.Subset takes the superset first, so this requires the listed tags to be among the
        // news item's tags; the item may carry more.
        Assert.Subset(new HashSet<string>(Tags(Scene.Gui.NewsALabel)), new HashSet<string> { "matchA", side, "league" });
        Assert.Subset(new HashSet<string>(Tags(Scene.Gui.NewsBLabel)), new HashSet<string> { "team", "win", side });
        Assert.Subset(new HashSet<string>(Tags(Scene.Gui.NewsCLabel)), new HashSet<string> { "player", "gol" });
        Assert.Equal("WEEK 1 - SEASON 2016", Scene.Gui.NewsHeader.text);

        // The coach's slider climbs to the new value, the energy's falls from full.
        Play.Press(ClickType.Relations);
        Assert.Equal(GameState.Relations, Scene.Gui.gameState);
        Assert.Equal(Color.green, Scene.Gui.RelationLabels[1].color);
        Assert.Equal(Color.red, Scene.Gui.RelationLabels[3].color);
        // Read while the slider is still animating: above 0.1 and below 0.9 means it is neither at
        // its full start nor at its end.
        float energy = Scene.Gui.RelationSliders[3].value;
        Assert.True(energy > 0.1f && energy < 0.9f, "energy slider " + energy);
        // After six seconds every slider must equal its relation exactly, not just approximately.
        Host.Run(6f);
        float[] now = Rel();
        for (int i = 0; i < 6; i++)
            Assert.Equal(now[i], Scene.Gui.RelationSliders[i].value);

        // Day 1: an ad, then the day off.
        Assert.Equal(1, Scene.Data.Day());
        // Play.Output captures what the press writes, and an "ad: " line must appear in it.
        Assert.Contains("ad: ", Play.Output(() => Play.Press(ClickType.RelationsAdvance)));
        Host.Run(1f);
        Assert.Equal(GameState.DayOffMenu, Scene.Gui.gameState);
    }

    [Fact]
    public void Interview()
    {
        // Week 15 is league round 7 and an interview week, after two cup rounds.
        CareerAt(15, 0);
        // Cup rounds 0 and 1 are simulated in leagues 0 to 9 so the calendar reaches the interview
        // week.
        for (int league = 0; league < 10; league++)
        {
            Scene.Data.SimulateCupMatches(league, 0);
            Scene.Data.SimulateCupMatches(league, 1);
        }
        Play.Press(ClickType.ContinueGame);
        PlayMatch(1, 1, 0);
        Play.Press(ClickType.EndGame);
        InterviewManager.Interview q = Scene.Game.currentInterview;
        Assert.Equal(GameState.Interview, Scene.Gui.gameState);
        // The localization file's texts, not the keys.
        string[] keys = { q.QuestionKey, q.AnswerAKey, q.AnswerBKey, q.AnswerCKey, q.AnswerBNewsKey };
        // Each key must translate to different text, which shows the key exists in the
        // localization file.
        Assert.All(keys, k => Assert.NotEqual(k, Localization.Get(k)));
        // Only the question and the three answers are shown on this screen; the news key is
        // checked on the newspaper afterwards.
        Assert.Equal(keys.Take(4).Select(Localization.Get),
            new[] { Scene.Gui.InterviewQuestionLabel.text, Scene.Gui.InterviewAnswerALabel.text, Scene.Gui.InterviewAnswerBLabel.text, Scene.Gui.InterviewAnswerCLabel.text });
        float[] before = Rel();
        Play.Press(ClickType.InterviewAnswerB);
        // Answer B's relation values are applied on the press itself, before the run that leads to
        // the newspaper.
        AssertAdded(before, q.AnswerBvaluesAdded);
        Host.Run(1.5f);
        Assert.Equal(GameState.Newspapper, Scene.Gui.gameState);
        // The interview's news replaces the usual third story.
        Assert.Equal(Localization.Get(q.AnswerBNewsKey), Scene.Gui.NewsCLabel.text);
        Assert.Contains("draw", Tags(Scene.Gui.NewsBLabel));
    }

    [Fact]
    public void DayOff()
    {
        CareerAt(1, 1);
        StoreInventory.GiveItem("currency_main", 2000);
        // With the 2000 coins given above, the day off costing 1499 is affordable.
        Scene.Data.SetBonusToPay(75);
        Play.Press(ClickType.ContinueGame);
        Host.Run(1f);
        Assert.Equal(GameState.DayOffMenu, Scene.Gui.gameState);

        float[] before = Rel();
        Play.Press(ClickType.DayOff0);
        AssertAdded(before, DayoffManager.instance.Dayoffdialogs()[0].RelationsImpact);
        // Taking the day off moves straight to the next week's first day and simulates the skipped
        // league round.
        Assert.Equal(new[] { 2, 0 }, new[] { Scene.Data.Week(), Scene.Data.Day() });
        // League round 1 (matches 0 to 4) simulated in every league.
        for (int league = 0; league < 10; league++)
            Assert.All(Scene.Data.Matches(league).Take(5), m => Assert.Equal(1, m.Played));
        // Pay: salary 250, fans 0.2 * 100, bonus 75; then the day off's 1499 taken.
        Assert.Equal(new[] { "$ 250,00", "$ 20,00", "$ 75,00", "$ 345,00" },
            new[] { Scene.Gui.FootbankTeamSalaryLabel.text, Scene.Gui.FootbankShirtSalesLabel.text, Scene.Gui.FootbankBonusLabel.text, Scene.Gui.FootbankTotalLabel.text });
        Assert.Equal(2000 + 345 - 1499, Play.Coins());
        Assert.Equal(GameState.Footagram, Scene.Gui.gameState);
        Assert.Same(Scene.Gui.FootagramPhotos[0], Scene.Gui.FootagramPicture.mainTexture);

        Play.Press(ClickType.FootagramAdvance);
        Assert.Equal(GameState.Relations, Scene.Gui.gameState);
        Play.Press(ClickType.RelationsAdvance);
        Assert.Equal(GameState.Payments, Scene.Gui.gameState);
        // 2000 + 345 - 1499 = 846, shown without decimals on this screen.
        Assert.Equal("$ 846", Scene.Gui.CurrencyLabel.text);
        Play.Press(ClickType.PaymentAdvance);
        Assert.Equal(GameState.WorldOpening, Scene.Gui.gameState);
    }

    [Fact]
    public void Footzap()
    {
        // Week 3 is a Footzap week; the chat is always the first dialog.
        CareerAt(3, 1);
        // Fetched before the screen opens so the expected keys are known in advance.
        FootzapManager.Dialog d = FootzapManager.instance.Dialogs()[0];
        Play.Press(ClickType.ContinueGame);
        Host.Run(0.5f);
        Assert.Equal(GameState.Footzap, Scene.Gui.gameState);
        // The chat labels show the raw keys, not localized text. Option C offers reply A3.
        Assert.Equal(new[] { "Mom", d.MessageAKey, d.AnswerA1Key, d.AnswerA3Key },
            new[] { Scene.Gui.FootzapContatoLabel.text, Scene.Gui.FootzapMessageALabel.text, Scene.Gui.FootzapAnswerAOption.text, Scene.Gui.FootzapAnswerCOption.text });

        float[] before = Rel();
        // Choosing C applies the A3 impact and opens the second message, whose options start with
        // B1.
        Play.Press(ClickType.FootzapAnswerC);
        Host.Run(0.5f);
        AssertAdded(before, d.RelationsA3Impact);
        Assert.Equal(d.AnswerA3Key, Scene.Gui.FootzapAnswerALabel.text);
        Assert.True(Scene.Gui.FootzapMessageB.activeSelf);
        Assert.Equal(d.AnswerB1Key, Scene.Gui.FootzapAnswerAOption.text);

        before = Rel();
        Play.Press(ClickType.FootzapAnswerA);
        AssertAdded(before, d.RelationsB1Impact);
        Assert.Equal(d.AnswerB1Key, Scene.Gui.FootzapAnswerBLabel.text);
        // Both rounds answered: no third reply.
        Assert.False(Scene.Press(ClickType.FootzapAnswerB));

        Play.Press(ClickType.NextGUI);
        Assert.Equal(GameState.DayOffMenu, Scene.Gui.gameState);
    }

    [Fact]
    public void Footinder()
    {
        CareerAt(4, 1);
        Play.Press(ClickType.ContinueGame);
        Host.Run(0.5f);
        Assert.Equal(GameState.Footinder, Scene.Gui.gameState);
        Play.Press(ClickType.NextGUI);
        Assert.Equal(GameState.DayOffMenu, Scene.Gui.gameState);
    }

    [Fact]
    public void SeasonEnd()
    {
        // A played season; the player's club tops league 3 and wins its cup final 1-0 at home.
        // Then a renewal, and again a move to another club.
        foreach (bool move in new[] { false, true })
        {
            CareerAt(43, 0);
            // League 10 plays 18 rounds but has no cup, because the cup loop stops at league < 10.
            for (int league = 0; league <= 10; league++)
            {
                for (int round = 1; round <= 18; round++)
                    Scene.Data.SimulateMatches(league, round);
                for (int round = 0; round < 6 && league < 10; round++)
                    Scene.Data.SimulateCupMatches(league, round);
            }
            // The leader of league 3 is made the player's club and the home side of Cup312. Cup312
            // is set to 1-0 and Cup313 to 0-0.
            int team = Scene.Data.Ranks(3)[0].TeamID;
            Scene.Data.SetPlayerTeamID(team);
            PlayerPrefs.SetInt("Cup312HomeTeamID", team);
            Play.SetResult("Cup312", 1, 0);
            Play.SetResult("Cup313", 0, 0);
            // The world trophy is expected only if the club also tops league 10.
            bool world = Scene.Data.Ranks(10)[0].TeamID == team;
            // The top eight of leagues 0 to 9 are saved before the season ends, to compare with
            // the archived standings afterwards.
            List<int>[] table = Enumerable.Range(0, 10).Select(k => Scene.Data.Ranks(k).Take(8).Select(r => r.TeamID).ToList()).ToArray();

            Play.Press(ClickType.ContinueGame);
            Assert.Equal(GameState.AwardOpening, Scene.Gui.gameState);
            Host.Run(1.5f);
            Play.Press(ClickType.UniformSelection);
            Assert.Equal(GameState.TeamContract, Scene.Gui.gameState);
            Assert.Equal(6, Scene.Game.ContractInfos.Count);
            // The first of the six offers is always the current club.
            Assert.Equal(team, Scene.Game.ContractInfos[0].TeamID);
            Assert.Equal(Scene.Data.Teams(99)[team].TeamName, Scene.Gui.TeamContractTeamNameLabel.text);
            Assert.StartsWith("Salário: 300/semana", Scene.Gui.TeamContractLabel.text);

            if (move)
                Play.Press(ClickType.NextContract);
            int signed = Scene.Game.ContractInfos[move ? 1 : 0].TeamID;
            Play.Press(ClickType.AcceptContract);
            for (int k = 0; k < 10; k++)
                Assert.Equal(table[k], Scene.Data.LastStandings(k).Skip(10 * k).Take(8).Select(s => s.TeamID));
            // The season's club's trophies alone: league 3's title and cup, the world's if it won it.
            Assert.Equal(Enumerable.Range(0, 21).Select(i => i == 7 || i == 8 || (i == 0 && world) ? 1 : 0),
                Enumerable.Range(0, 21).Select(i => PlayerPrefs.GetInt("player-trophy-" + i)));
            Assert.Equal(new[] { 2017, 1, 0, signed }, new[] { Scene.Data.Season(), Scene.Data.Week(), Scene.Data.Day(), Scene.Data.PlayerTeamID() });
            // League 3's fixtures are reset to unplayed for the new season.
            Assert.All(Scene.Data.Matches(3), m => Assert.Equal(0, m.Played));
            Assert.Equal(GameState.LeagueOpening, Scene.Gui.gameState);
            Scene.Game.WeekPayment();
            Assert.Equal("$ 300,00", Scene.Gui.FootbankTeamSalaryLabel.text);
        }
    }

    [Fact]
    public void EndGameRelationsByResult()
    {
        Play.Start();
        Play.Career(3);
        float[][] impact = {
            new[] { 0f, 0.1f, 0.1f, -1f, 0.1f, 0.1f },
            new[] { 0f, -0.05f, -0.05f, -1f, -0.05f, -0.05f },
            new[] { 0f, 0f, 0f, -1f, 0f, 0f }
        };
        // The rows are win 2-1, loss 0-1 and draw 1-1. Only the character goals are set, and these
        // alone decide which impact row applies.
        int[,] goals = { { 2, 1 }, { 0, 1 }, { 1, 1 } };
        for (int r = 0; r < 3; r++)
        {
            // Energy is refilled before each press so that the -1 on relation 3 shows every time
            // instead of staying clamped at 0.
            Scene.Data.AddPlayerEnergy(1f);
            Scene.Match.characterGoalsPro = goals[r, 0];
            Scene.Match.characterGoalsCon = goals[r, 1];
            float[] before = Rel();
            Play.Press(ClickType.EndGame);
            AssertAdded(before, impact[r]);
        }
    }

    [Fact]
    public void WeekPaymentBonusOnce()
    {
        Play.Start();
        Play.Career(3);
        Scene.Data.AddPlayerSalary(50);
        // The starting fan share of 0.2 becomes 0.37, which pays 37. The salary becomes 250 + 50 =
        // 300, so the total is 300 + 37 + 75 = 412.
        Scene.Data.AddFansRelation(0.17f);
        Scene.Data.SetBonusToPay(75);
        Scene.Game.WeekPayment();
        Assert.Equal(300 + 37 + 75, Play.Coins());
        Assert.Equal("$ 412,00", Scene.Gui.FootbankTotalLabel.text);
        // The bonus is paid only once: the second week shows $ 0,00 bonus, and the coins become 2
        // * 337 + 75 = 749.
        Scene.Game.WeekPayment();
        Assert.Equal(2 * (300 + 37) + 75, Play.Coins());
        Assert.Equal(new[] { "$ 0,00", "$ 337,00" }, new[] { Scene.Gui.FootbankBonusLabel.text, Scene.Gui.FootbankTotalLabel.text });
    }

    [Fact]
    public void DayOffUnaffordable()
    {
        CareerAt(1, 1);
        Play.Press(ClickType.ContinueGame);
        Host.Run(1f);
        float[] before = Rel();
        // With no coins, this day off opens the store and a notification instead. Week, day,
        // coins, relations and league 3's first fixture are all left unchanged.
        Play.Press(ClickType.DayOff3);
        Assert.True(Scene.Gui.panelsMarketStore[0].tweenTarget.activeSelf);
        Assert.True(Scene.Gui.panelsNotificationWindow[0].tweenTarget.activeSelf);
        Assert.Equal("You don't have enough $ to buy this item.", Scene.Gui.NotificationWindowMessageLabel.text);
        Assert.Equal(GameState.DayOffMenu, Scene.Gui.gameState);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { Scene.Data.Week(), Scene.Data.Day(), Play.Coins() });
        AssertAdded(before, new float[6]);
        Assert.Equal(0, Scene.Data.Matches(3)[0].Played);

        // The training ground is free: it goes on with no money.
        Play.Press(ClickType.CloseNotification);
        Play.Press(ClickType.DayOff10);
        // The week's pay is 250 salary + 20 fans = 270, with no bonus, and the flow goes straight
        // to the relations screen.
        Assert.Equal(new[] { 2, 0, 270 }, new[] { Scene.Data.Week(), Scene.Data.Day(), Play.Coins() });
        Assert.Equal(GameState.Relations, Scene.Gui.gameState);
    }
}
