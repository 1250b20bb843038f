// Match day, cup ties, ads and sound, run through the example's scene; then the rules they rest
// on: the kit swap, the cup's extra time, the substitution and the match bonus.
using System;
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MatchTests
{
    static GUIManager Gui { get { return Scene.Gui; } }
    static MatchManager Match { get { return Scene.Match; } }

    // Game time in small steps until the condition holds (at most max seconds).
    static void Until(Func<bool> done, float max = 120f)
    {
        for (float t = 0; t < max && !done(); t += 0.25f)
            Host.Run(0.25f);
        Assert.True(done(), "timed out");
    }

    static bool Playing()
    {
        return Gui.gameState == GameState.MatchPlay || Gui.gameState == GameState.WatchGame;
    }

    static void Kickoff()
    {
        Play.Press(ClickType.UniformSelection);
        Play.Press(ClickType.OpenMatch);
        Play.Press(ClickType.StartMatch);
    }

    // The clock runs out, with the score set just before if given.
    static void EndHalf(params int[] score)
    {
        if (score.Length == 2)
        {
            Match.homeScore = score[0];
            Match.awayScore = score[1];
        }
        Scene.Game.MatchTime = 1;
        Until(() => !Playing());
    }

    // The ball put in the north (home) or south (away) goal once play runs; then the restart.
    static void Goal(bool north, bool character)
    {
        Until(() => !Match.stopedGame);
        Match.isLastTouchCharacter = character;
        Scene.Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Scene.Ball.transform.localPosition = new Vector3(0f, Scene.BallRadius, north ? Scene.L + 1f : -Scene.L - 1f);
        Host.Run(0.5f);
    }

    static int Clock()
    {
        string[] t = Gui.MatchTimeLabel.text.Split(':');
        return int.Parse(t[0]) * 60 + int.Parse(t[1]);
    }

    static string Team(int id)
    {
        return Scene.Data.Teams(99)[id].TeamName;
    }

    static List<string> Sounds()
    {
        return AudioSource.Started.Select(a => a.name).ToList();
    }

    [Fact]
    public void MatchDay()
    {
        Play.Start(7);
        Play.Career(3);
        int team = Scene.Data.PlayerTeamID();
        DataManager.Match fixture = Scene.Data.Matches(3).First(m => m.HomeTeamID == team || m.AwayTeamID == team);
        Play.Press(ClickType.UniformSelection);
        Assert.Equal(GameState.UniformSelection, Gui.gameState);
        Assert.Equal(new[] { Team(fixture.HomeTeamID), Team(fixture.AwayTeamID), "league - Round 1 (" + Scene.Game.TeamStadiumName[fixture.HomeTeamID] + ")" },
            new[] { Gui.UniformSelectionHomeTeamNameLabel.text, Gui.UniformSelectionAwayTeamNameLabel.text, Gui.UniformSelectionMatchInfoLabel.text });
        Play.Press(ClickType.OpenMatch);
        Assert.Equal(GameState.MatchOpening, Gui.gameState);
        Assert.Equal(Team(fixture.AwayTeamID), Gui.MatchOpeningAwayTeamLabel.text);
        Play.Press(ClickType.StartMatch);
        Assert.Equal(GameState.MatchPlay, Gui.gameState);
        Assert.Equal("0-0", Gui.MatchScoreboardLabel.text);

        // The stick runs the character; a shot queued with the ball at its feet is taken.
        SoccerPlayerBehaviour character = Scene.Game.characterBehaviour;
        float z = character.transform.position.z;
        ETCInput.HeldDirection = new Vector2(1f, 0f);
        Host.Run(1f);
        ETCInput.HeldDirection = Vector2.zero;
        Assert.True(character.transform.position.z > z + 1f, "the stick moves the character");
        int shots = Match.homeShoots + Match.awayShoots;
        Scene.Ball.transform.position = character.transform.position + new Vector3(0f, Scene.BallRadius, 0.5f);
        Scene.Press(ClickType.CharacterShot);
        Host.Run(0.2f);
        Assert.Equal(shots + 1, Match.homeShoots + Match.awayShoots);
        Host.Run(1f);
        Scene.Ball.transform.position = character.transform.position + new Vector3(0f, Scene.BallRadius, 0.5f);
        Scene.Press(ClickType.CharacterPass);
        Host.Run(0.1f);
        Assert.True(Match.isLastTouchCharacter && Match.lastTouchObjective == (character.isAway ? "AwayPass" : "HomePass"), "a pass");

        // Over the west touchline: a throw-in 5 s later, toward the taker's nearest team mate.
        Until(() => !Match.stopedGame);
        Scene.Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Scene.Ball.transform.localPosition = new Vector3(-Scene.W - 1f, Scene.BallRadius, 5f);
        Host.Run(0.1f);
        for (int f = 0; f < 200 && Match.stopedGame; f++)
            Host.Frame();
        Transform taker = Match.selectedPlayer.transform;
        Vector3 mate = Match.selectedPlayer.GetComponent<SoccerPlayerBehaviour>().teamPlayers.Select(p => p.transform.position).OrderBy(p => (p - taker.position).magnitude).First();
        Vector3 kick = Scene.Ball.GetComponent<Rigidbody>().velocity;
        Assert.True(Vector3.Angle(new Vector3(kick.x, 0f, kick.z), new Vector3(mate.x - taker.position.x, 0f, mate.z - taker.position.z)) < 10f, "thrown to a team mate");

        // Paused, the clock stands; back, it runs.
        Play.Press(ClickType.MatchPause);
        int clock = Clock();
        Assert.Equal(GameState.MatchPause, Gui.gameState);
        Host.Run(2f);
        Assert.Equal(clock, Clock());
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.MatchPlay, Gui.gameState);
        Assert.True(Clock() < clock);

        // The first half's last 5 s run out on their own.
        Host.Run(10f);
        Scene.Game.MatchTime = 60;
        Until(() => Gui.gameState == GameState.MatchHalfTime);
        Assert.False(Gui.JoysticObjectHome.activeSelf || Gui.JoysticObjectAway.activeSelf, "no joystick outside play");
        Assert.True(Match.homePasses + Match.awayPasses > 0, "passes");
        Assert.Equal(Match.homeScore + "-" + Match.awayScore, Gui.MatchScoreboardLabel.text);
        Assert.Equal(new[] { Match.homeScore.ToString(), Team(fixture.HomeTeamID) }, new[] { Gui.MatchStatsHomeLabel[0].text, Gui.MatchStatsHomeLabel[5].text });
        Play.Press(ClickType.GameStats);
        Assert.Equal(GameState.GameStats, Gui.gameState);
        Play.Press(ClickType.PreviousGUI);
        Assert.Equal(GameState.MatchHalfTime, Gui.gameState);

        Play.Press(ClickType.StartMatch);
        Assert.Equal(GameState.MatchPlay, Gui.gameState);
        EndHalf(3, 1);
        Assert.Equal(GameState.MatchEnd, Gui.gameState);
        Assert.Equal(new[] { "3", "1", "00:00" }, new[] { Gui.MatchStatsHomeLabel[0].text, Gui.MatchStatsAwayLabel[0].text, Gui.MatchTimeLabel.text });
        Assert.Equal(1, Scene.Data.Day());

        // The tables show the result.
        Play.Press(ClickType.Championship_3);
        Assert.Equal("(1) " + Team(fixture.HomeTeamID) + " 3 X 1 " + Team(fixture.AwayTeamID), Gui.LeagueCalendar[fixture.MatchID].text);
    }

    [Fact]
    public void CupTie()
    {
        Play.Start(8);
        Play.Career(3);
        // Week 14, the quarter-finals' return legs; the club's first leg (match 1) was 1-1.
        int first = 1;
        Scene.Data.SetPlayerTeamID(Scene.Data.CupMatches(3)[first].AwayTeamID);
        string leg = "Cup3" + (first + 4);
        Play.CupResult(3, first, 1, 1);
        PlayerPrefs.SetInt("week", 14);
        Play.Press(ClickType.ContinueGame);
        Assert.Equal(GameState.CupOpening, Gui.gameState);
        Host.Run(2f);
        Kickoff();
        Assert.Equal(first + 4, Scene.Game.currentMatchID);
        EndHalf(0, 0);
        Play.Press(ClickType.StartMatch);
        EndHalf(2, 2);

        // Level on aggregate: extra time until the next goal; the leg is not played yet, and the
        // tables still show the tie undecided.
        Assert.True(Match.isExtraTime && Gui.gameState == GameState.MatchEnd, "extra time");
        Assert.Equal(new[] { 0, 0 }, new[] { Scene.Data.Day(), PlayerPrefs.GetInt(leg + "Played") });
        Play.Press(ClickType.Championship_3);
        Assert.Equal("-", Gui.CupResultsLabels[2 * (first + 4)].text);
        // Left there, the leg is played again from the start, with its clock running.
        Play.Press(ClickType.ContinueGame);
        Host.Run(2f);
        Kickoff();
        Assert.Equal(GameState.MatchPlay, Gui.gameState);
        int start = Clock();
        Host.Run(1f);
        Assert.True(Clock() < start, "the clock runs");
        EndHalf(0, 0);
        Play.Press(ClickType.StartMatch);
        EndHalf(2, 2);
        Play.Press(ClickType.EndGame);
        int clock = Clock();
        Host.Run(1f);
        Assert.Equal(new object[] { GameState.MatchPlay, clock }, new object[] { Gui.gameState, Clock() });
        Goal(true, false);
        Host.Run(3f);
        Assert.Equal(GameState.MatchEnd, Gui.gameState);
        Assert.False(Match.isExtraTime);
        Assert.Equal(new[] { 3, 2, 1 }, new[] { PlayerPrefs.GetInt(leg + "ScoreHome"), PlayerPrefs.GetInt(leg + "ScoreAway"), PlayerPrefs.GetInt(leg + "Played") });
        Assert.Equal(1, Scene.Data.Day());
        Play.Press(ClickType.Championship_3);
        Assert.Equal(new[] { "3", "2" }, new[] { Gui.CupResultsLabels[2 * (first + 4)].text, Gui.CupResultsLabels[2 * (first + 4) + 1].text });
    }

    [Fact]
    public void Ads()
    {
        string output = Play.Output(() =>
        {
            Play.Start(19);
            Play.Career(3);
            // The day after a match.
            Kickoff();
            EndHalf(0, 0);
            Play.Press(ClickType.StartMatch);
            EndHalf(1, 0);
            Play.Press(ClickType.EndGame);
            Play.Press(ClickType.Relations);
            Play.Press(ClickType.RelationsAdvance);
            Assert.Equal(GameState.DayOffOpening, Gui.gameState);

            // A day with no fixture: the world's week 2, with a club outside the world league.
            Host.Run(10f);
            Scene.Data.SetPlayerTeamID(31);
            PlayerPrefs.SetInt("week", 2);
            Scene.Data.ResetDay();
            Play.Press(ClickType.UniformSelection);
            Assert.Equal(1, Scene.Data.Day());
            Assert.Equal(GameState.DayOffOpening, Gui.gameState);

            // With no_ads owned, neither shows one; the career goes on.
            StoreInventory.GiveItem("no_ads", 1);
            Host.Run(10f);
            Play.Press(ClickType.RelationsAdvance);
            Assert.Equal(GameState.DayOffOpening, Gui.gameState);
            Scene.Data.ResetDay();
            Play.Press(ClickType.UniformSelection);
            Assert.Equal(1, Scene.Data.Day());
        });
        string[] ads = output.Split('\n').Where(l => l.StartsWith("ad: ")).Select(l => l.Trim()).ToArray();
        Assert.Equal(new[] { "ad: UnityAds video", "ad: AdColony interstitial" }, ads);
    }

    [Fact]
    public void Sound()
    {
        Play.Start(23);
        Play.Career(3);
        AudioManager audio = Scene.Audio;
        Assert.True(audio.ThemeSongAudioSource.isPlaying);

        // A day with no fixture (the world's week, club 31 outside it), then the day off: its song
        // replaces the theme.
        Scene.Data.SetPlayerTeamID(31);
        PlayerPrefs.SetInt("week", 2);
        Play.Press(ClickType.UniformSelection);
        Host.Run(3f);
        Assert.Equal(GameState.DayOffMenu, Gui.gameState);
        Assert.True(audio.DayoffSongAudioSource.isPlaying && !audio.ThemeSongAudioSource.isPlaying, "day-off song alone");
        Play.Press(ClickType.DayOff10);
        Play.Press(ClickType.RelationsAdvance);
        Play.Press(ClickType.PaymentAdvance);
        Host.Run(2f);
        Assert.True(audio.ThemeSongAudioSource.isPlaying && !audio.DayoffSongAudioSource.isPlaying, "theme alone");

        // Week 3's match: the crowd, the whistles, a home goal and the dip after an away goal.
        AudioSource.Started.Clear();
        Play.Press(ClickType.UniformSelection);
        Play.Press(ClickType.OpenMatch);
        Assert.True(audio.TorcidaLoopAudioSource.isPlaying && !audio.ThemeSongAudioSource.isPlaying, "crowd, no theme");
        Play.Press(ClickType.StartMatch);
        Assert.Contains("ApitoLongo", Sounds());
        Goal(true, false);
        Assert.Contains("TorcidaGol", Sounds());
        Assert.Equal(1f, audio.TorcidaLoopAudioSource.volume);
        Goal(false, false);
        Host.Run(1.5f);
        Assert.Equal(0.5f, audio.TorcidaLoopAudioSource.volume, 3);
        Host.Run(7f);
        Assert.Equal(1f, audio.TorcidaLoopAudioSource.volume);
        AudioSource.Started.Clear();
        EndHalf(1, 1);
        Assert.Contains("ApitoDuplo", Sounds());
    }

    [Fact]
    public void KitSwap()
    {
        Play.Start(2);
        Play.Career(3);
        Play.Press(ClickType.UniformSelection);
        GameManager g = Scene.Game;
        Action<bool, bool> kits = (homeB, awayB) =>
        {
            int h = g.currentHomeTeam, a = g.currentAwayTeam;
            Assert.Equal(new[] { homeB ? g.TeamMaterialCorB[h] : g.TeamMaterialCorA[h], homeB ? g.TeamMaterialCorA[h] : g.TeamMaterialCorB[h], g.TeamMaterialCorC[h] },
                new[] { g.HomeMaterialCorA.color, g.HomeMaterialCorB.color, g.HomeMaterialCorC.color });
            Assert.Equal(new[] { awayB ? g.TeamMaterialCorB[a] : g.TeamMaterialCorA[a], awayB ? g.TeamMaterialCorA[a] : g.TeamMaterialCorB[a], g.TeamMaterialCorC[a] },
                new[] { g.AwayMaterialCorA.color, g.AwayMaterialCorB.color, g.AwayMaterialCorC.color });
        };
        kits(false, false);
        Play.Press(ClickType.HomeKitB);
        kits(true, false);
        Play.Press(ClickType.AwayKitB);
        kits(true, true);
        Play.Press(ClickType.HomeKitA);
        kits(false, true);
        Play.Press(ClickType.AwayKitA);
        kits(false, false);
    }

    [Fact]
    public void CupExtraTimeOnlyOnLevelAggregate()
    {
        Play.Start(3);
        Play.Career(3);
        GameManager g = Scene.Game;
        // The return leg (4) of quarter-final 0, whose first leg was 2-1.
        Play.CupResult(3, 0, 2, 1);
        g.isCurrentCupMatch = true;
        g.currentLeagueID = 3;
        g.currentMatchID = 4;
        Scene.Data.SetBonusToPay(-1);
        Func<int, int, int[]> end = (home, away) =>
        {
            Match.isExtraTime = false;
            Match.currentPeriod = 1;
            Match.homeScore = home;
            Match.awayScore = away;
            Match.EndPeriod();
            return new[] { Match.isExtraTime ? 1 : 0, Scene.Data.Day(), Scene.Data.BonusToPay() };
        };
        // 2-1 levels the tie at 3-3: extra time, the day and the bonus wait; the score is kept, the
        // leg is not played yet.
        Assert.Equal(new[] { 1, 0, -1 }, end(2, 1));
        Assert.Equal(new[] { 2, 1, 0 }, new[] { PlayerPrefs.GetInt("Cup34ScoreHome"), PlayerPrefs.GetInt("Cup34ScoreAway"), PlayerPrefs.GetInt("Cup34Played") });
        // 1-1 decides it: the match is over.
        Assert.Equal(new[] { 0, 1, 0 }, end(1, 1));
        Assert.Equal(1, PlayerPrefs.GetInt("energy-to-add"));
        // A level league match has no extra time.
        g.isCurrentCupMatch = false;
        g.currentMatchID = 7;
        Assert.Equal(new[] { 0, 2, 0 }, end(1, 1));
        Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("37ScoreHome"), PlayerPrefs.GetInt("37Played") });
    }

    [Fact]
    public void SubstitutionTiredFirstHalfFreshSecond()
    {
        foreach (bool tired in new[] { true, false })
        {
            Play.Start(4);
            Play.Career(3);
            Scene.Data.AddPlayerEnergy((tired ? 0.25f : 0.75f) - Scene.Data.PlayerEnergy());
            Kickoff();
            SoccerPlayerBehaviour character = Scene.Game.characterBehaviour;
            // Energy 0.25 leaves the field at 04:59 of the first half, 0.75 at 04:59 of the second.
            Scene.Game.MatchTime = 310;
            Until(() => Scene.Game.MatchTime < 290);
            Assert.Equal(new object[] { tired, tired ? GameState.WatchGame : GameState.MatchPlay }, new object[] { Scene.Game.Substituited, Gui.gameState });
            EndHalf();
            Play.Press(ClickType.StartMatch);
            if (!tired)
            {
                Assert.Equal(GameState.MatchPlay, Gui.gameState);
                Scene.Game.MatchTime = 310;
                Until(() => Scene.Game.MatchTime < 290);
            }
            // Taken off: the notice, the character handed to the AI, the rest watched at 4x.
            Assert.Equal(new object[] { true, true, false, GameState.WatchGame, 4f },
                new object[] { Scene.Game.Substituited, Gui.panelsNotificationWindow[0].tweenTarget.activeSelf, character.isCharacter, Gui.gameState, Time.timeScale });
            Play.Press(ClickType.CloseNotification);
            Assert.Equal(new[] { 4f, -1000f }, new[] { Time.timeScale, Gui.JoysticObject.transform.position.y });
            EndHalf();
            Assert.Equal(new object[] { GameState.MatchEnd, 1f }, new object[] { Gui.gameState, Time.timeScale });
        }
    }

    [Fact]
    public void MatchBonusGoalsCleanSheetWin()
    {
        // 2-0 with both his goals: 2 * 30 + 20 + 50; away, 0-1 by a teammate: 20 + 50; 1-1 with his goal: 30.
        Bonus(true, 130, 2, true, true, true, true);
        Bonus(false, 70, 0, false, false);
        Bonus(true, 30, 1, true, true, false, false);
    }

    // A round-1 match of the club at home or away; goals as (north, by the character) pairs.
    static void Bonus(bool home, int bonus, int goals, params bool[] scored)
    {
        Play.Start(5);
        Play.Career(3);
        DataManager.Match m = Scene.Data.Matches(3)[0];
        Scene.Data.SetPlayerTeamID(home ? m.HomeTeamID : m.AwayTeamID);
        Scene.Data.SetPlayerGoalBonus(30);
        Scene.Data.SetPlayerDefenseBonus(20);
        Scene.Data.SetPlayerWinBonus(50);
        Kickoff();
        for (int i = 0; i < scored.Length; i += 2)
            Goal(scored[i], scored[i + 1]);
        EndHalf();
        Play.Press(ClickType.StartMatch);
        EndHalf();
        Assert.Equal(GameState.MatchEnd, Gui.gameState);
        Assert.Equal(new[] { bonus, goals }, new[] { Scene.Data.BonusToPay(), Scene.Data.PlayerGoals() });
    }
}
