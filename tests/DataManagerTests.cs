// The competitions half of DataManager: calendar, fixtures, simulation, tables, cup bracket and
// last standings, read and written through the PlayerPrefs stand-in.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataManagerTests
{
    /// <summary>
    /// Each call adds a new DataManager on its own GameObject. Every test clears PlayerPrefs first,
    /// so the manager starts from empty saved data.
    /// </summary>
    static DataManager Make()
    {
        return new GameObject("DataManager").AddComponent<DataManager>();
    }

    [Fact]
    public void CalendarWeeks()
    {
        PlayerPrefs.DeleteAll();
        List<DataManager.CompetitionCalendar> c = Make().CompetitionsCalendar();
        // There are 43 weeks: 18 league, 18 world, 6 cup rounds and one end week.
        Assert.Equal(43, c.Count);
        // Every seventh week is a cup week: indices 6, 13, ..., 41 hold rounds 1 to 6.
        for (int r = 1; r <= 6; r++)
            Assert.True(c[7 * r - 1].Competition == "cup" && c[7 * r - 1].Round == r, "cup round " + r);
        Assert.Equal(new[] { "league", "world" }, new[] { c[0].Competition, c[1].Competition });
        Assert.Equal("end", c[42].Competition);
        // League and world rounds each run from 1 to 18 in calendar order; the last world round
        // lands on week 40, just before the final cup round and the end.
        foreach (string comp in new[] { "league", "world" })
            Assert.Equal(Enumerable.Range(1, 18), c.Where(w => w.Competition == comp).Select(w => w.Round));
        Assert.True(c[40].Competition == "world" && c[40].Round == 18);
    }

    [Fact]
    public void TeamsAndWorldTeams()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        // Teams(99) returns all 100 clubs, ids 0 to 99, with distinct names at least five
        // characters long, as the cup labels' five-character cut needs.
        List<DataManager.Team> all = dm.Teams(99);
        Assert.Equal(Enumerable.Range(0, 100), all.Select(t => t.TeamID));
        Assert.Equal(100, all.Select(t => t.TeamName).Distinct().Count());
        Assert.All(all, t => Assert.True(t.TeamName.Length >= 5));
        // League L holds ids 10L to 10L+9, so league 7 is 70 to 79; a league like 42 gives an
        // empty list.
        Assert.Equal(Enumerable.Range(70, 10), dm.Teams(7).Select(t => t.TeamID));
        Assert.Empty(dm.Teams(42));
        // The world's clubs are the first of each league: 0, 10, ..., 90.
        Assert.Equal(Enumerable.Range(0, 10).Select(i => 10 * i), dm.WorldTeams().Select(t => t.TeamID));
    }

    [Theory]
    [InlineData(6)]
    [InlineData(10)]
    public void FixturesDoubleRoundRobin(int league)
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        List<DataManager.Match> m = dm.Matches(league);
        // League 10 is the world and takes its clubs from WorldTeams instead of Teams.
        List<int> clubs = (league == 10 ? dm.WorldTeams() : dm.Teams(league)).Select(t => t.TeamID).ToList();
        // There are 90 matches in 18 rounds of 5. Match i falls in round i/5+1, so match 47 is in
        // round 10.
        Assert.Equal(90, m.Count);
        for (int i = 0; i < 90; i++)
            Assert.True(m[i].MatchID == i && m[i].Round == i / 5 + 1, "match " + i);
        for (int r = 1; r <= 18; r++)
        {
            List<DataManager.Match> round = m.Where(x => x.Round == r).ToList();
            // Each round uses all ten clubs exactly once.
            Assert.Equal(clubs.OrderBy(x => x), round.SelectMany(x => new[] { x.HomeTeamID, x.AwayTeamID }).OrderBy(x => x));
            // Rounds 10 to 18 replay rounds 1 to 9 with home and away swapped.
            if (r > 9)
                Assert.Equal(m.Where(x => x.Round == r - 9).Select(x => x.AwayTeamID + "-" + x.HomeTeamID).OrderBy(x => x), round.Select(x => x.HomeTeamID + "-" + x.AwayTeamID).OrderBy(x => x));
        }
        // Ten clubs give 90 ordered pairs. So 90 distinct pairs with nine home games each means
        // every club hosts every other exactly once.
        Assert.Equal(90, m.Select(x => x.HomeTeamID + "-" + x.AwayTeamID).Distinct().Count());
        Assert.All(clubs, c => Assert.Equal(9, m.Count(x => x.HomeTeamID == c)));
    }

    [Fact]
    public void SimulationKeepsPlayedMatches()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        // Results are written before simulating: league 0's match 3 and league 10's match 2, both
        // in round 1.
        Play.SetResult("03", 7, 6);
        Play.SetResult("102", 9, 8);
        // Simulating round 1 marks its five matches played and leaves the rest alone; the written
        // scores of 7-6 and 9 survive.
        dm.SimulateMatches(0, 1);
        dm.SimulateMatches(10, 1);
        foreach (int league in new[] { 0, 10 })
        {
            List<DataManager.Match> m = dm.Matches(league);
            Assert.All(m.Take(5), x => Assert.Equal(1, x.Played));
            Assert.All(m.Skip(5), x => Assert.Equal(0, x.Played));
        }
        Assert.Equal(new[] { 7, 6, 9 }, new[] { dm.Matches(0)[3].ScoreHome, dm.Matches(0)[3].ScoreAway, dm.Matches(10)[2].ScoreHome });
        dm.ResetMatches();
        Assert.All(dm.Matches(10), x => Assert.Equal(0, x.Played));
    }

    [Fact]
    public void RankingOrder()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        List<DataManager.Match> m = dm.Matches(2);
        // League 2's round 1 finishes 3-0, 1-0, 4-1, 2-2 and 0-0.
        int[,] scores = { { 3, 0 }, { 1, 0 }, { 4, 1 }, { 2, 2 }, { 0, 0 } };
        for (int i = 0; i < 5; i++)
            Play.SetResult("2" + i, scores[i, 0], scores[i, 1]);
        // Match 5, in round 2, gets only a home score key, and the expected table treats it as
        // unplayed.
        PlayerPrefs.SetInt("25ScoreHome", 5);
        List<DataManager.Rank> r = dm.Ranks(2);
        // The winners of matches 0 and 2 both have 3 points and +3. Match 2's winner goes first on
        // 4 goals for, and match 1's winner follows on +1.
        Assert.Equal(new[] { m[2].HomeTeamID, m[0].HomeTeamID, m[1].HomeTeamID }, r.Take(3).Select(x => x.TeamID));
        // The 2-2 clubs, on 1 point and 2 goals, take 4th and 5th in either order, ahead of the
        // 0-0 pair.
        Assert.Equal(new[] { m[3].HomeTeamID, m[3].AwayTeamID }.OrderBy(x => x), r.Skip(3).Take(2).Select(x => x.TeamID).OrderBy(x => x));
        // The bottom three are match 1's loser on -1, then match 2's loser (1-4) above match 0's
        // (0-3) on goals for.
        Assert.Equal(new[] { m[1].AwayTeamID, m[2].AwayTeamID, m[0].AwayTeamID }, r.Skip(7).Select(x => x.TeamID));
        Assert.Equal(new[] { 1, 1, 0, 0, 4, 1, 3 }, new[] { r[0].MatchesPlayed, r[0].Win, r[0].Draw, r[0].Loss, r[0].GoalPro, r[0].GoalCon, r[0].Points });
        List<DataManager.Team> t = dm.Teams(99);
        // Leader, second, last and best attack follow the table. Best defence goes to match 0's
        // winner, the highest placed of the clubs that conceded nothing.
        Assert.Equal(new[] { m[2].HomeTeamID, m[0].HomeTeamID, m[0].AwayTeamID, m[2].HomeTeamID, m[0].HomeTeamID }.Select(i => t[i].TeamName),
            new[] { dm.GetLeaderName(2), dm.GetSecondLeaderName(2), dm.GetLastName(2), dm.GetBestAttackName(2), dm.GetBestDeffenceName(2) });
        // The points gap between leader and second is 0, since both have 3.
        Assert.Equal(new[] { 3, 1, 4, 0, 0, 1, 3, 0, 4, 0, 1 }, new[] { dm.GetLeaderPoints(2), dm.GetLeaderWins(2), dm.GetLeaderGoalsPro(2), dm.GetLeaderLoss(2),
            dm.GetPointsDifferenceLeaderSecond(2), dm.GetLastLosses(2), dm.GetLastGoalsCon(2), dm.GetLastPoints(2), dm.GetBestAttackGoals(2), dm.GetBestDeffenceGoals(2), dm.GetMatchesPlayed(2) });
    }

    [Fact]
    public void CupBracketAnd999()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        // Positions 0 to 7 of league 4 receive clubs 49 down to 42.
        for (int p = 0; p < 8; p++)
            dm.AddLastStanding(4, 49 - p, p);
        List<DataManager.CupMatch> c = dm.CupMatches(4);
        Assert.Equal(Enumerable.Range(0, 14), c.Select(x => x.MatchID));
        // The first legs, matches 0-3, pair position i with position 7-i (49 v 42 and so on);
        // matches 4-7 are the return legs with sides swapped.
        for (int i = 0; i < 4; i++)
            Assert.Equal(new[] { 49 - i, 42 + i, 42 + i, 49 - i }, new[] { c[i].HomeTeamID, c[i].AwayTeamID, c[i + 4].HomeTeamID, c[i + 4].AwayTeamID });
        // Matches 8-13 are still waiting for their clubs, shown as 999, which GetWinnerTeamID also
        // returns for an undecided tie.
        Assert.All(c.Skip(8), x => Assert.Equal(999, x.HomeTeamID));
        Assert.Equal(999, dm.GetWinnerTeamID(4, 0, 4));
        Play.CupResult(4, 0, 0, 1);
        // Club 42 leads 1-0 with the return leg unplayed and is already named winner, yet
        // semi-final 8 still shows 999 for its home club.
        Assert.Equal(new[] { 42, 999 }, new[] { dm.GetWinnerTeamID(4, 0, 4), dm.CupMatches(4)[8].HomeTeamID });
        // The aggregates: 49 beats 42 2-1; 48 and 43 are level 3-3, so 999; 44 beats 47 1-0; 46
        // and 45 are level 1-1, so 999.
        int[] legs = { 0, 1, 2, 1, 0, 0, 1, 1, 0, 2, 2, 1, 1, 0, 0, 0 };
        for (int i = 0; i < 8; i++)
            Play.CupResult(4, i, legs[2 * i], legs[2 * i + 1]);
        Assert.Equal(new[] { 49, 999, 44, 999 }, new[] { dm.GetWinnerTeamID(4, 0, 4), dm.GetWinnerTeamID(4, 1, 5), dm.GetWinnerTeamID(4, 2, 6), dm.GetWinnerTeamID(4, 3, 7) });
        c = dm.CupMatches(4);
        // Semi 8 puts tie 0's winner at home to tie 3's, and semi 9 puts tie 1's winner at home to
        // tie 2's; matches 10 and 11 are their returns.
        Assert.Equal(new[] { 49, 999, 999, 44, 999, 49, 44, 999 }, new[] { c[8].HomeTeamID, c[8].AwayTeamID, c[9].HomeTeamID, c[9].AwayTeamID, c[10].HomeTeamID, c[10].AwayTeamID, c[11].HomeTeamID, c[11].AwayTeamID });
        // A 2-0 in match 7 puts 45 through 3-1. Then 49 wins match 8 1-0 and 45 wins match 10 1-0,
        // a level tie, so the final has no home club.
        Play.CupResult(4, 7, 2, 0);
        Play.CupResult(4, 8, 1, 0);
        Play.CupResult(4, 10, 1, 0);
        c = dm.CupMatches(4);
        Assert.Equal(new[] { 45, 999, 999 }, new[] { c[8].AwayTeamID, dm.GetWinnerTeamID(4, 8, 10), c[12].HomeTeamID });
        // Rewriting match 10 as 0-0 gives the semi to 49 1-0. The final, match 12 with its return
        // 13, still waits on the other semi.
        Play.CupResult(4, 10, 0, 0);
        c = dm.CupMatches(4);
        Assert.Equal(new[] { 49, 999, 999, 49 }, new[] { c[12].HomeTeamID, c[12].AwayTeamID, c[13].HomeTeamID, c[13].AwayTeamID });
        // A new table draws the next cup; the played ties keep their sides.
        dm.AddLastStanding(4, 30, 0);
        Assert.Equal(new[] { 49, 49 }, new[] { dm.CupMatches(4)[0].HomeTeamID, dm.GetWinnerTeamID(4, 8, 10) });
        Assert.Empty(dm.CupMatches(10));
    }

    [Fact]
    public void CupSimulationKeepsPlayedAndDecidesTies()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        // Each of leagues 0-9 seeds clubs 10L to 10L+7 into positions 0-7.
        for (int i = 0; i < 80; i++)
            dm.AddLastStanding(i / 8, 10 * (i / 8) + i % 8, i % 8);
        // Ties are listed as match-id pairs: first legs with their returns (0,4) to (3,7), semis
        // (8,10) and (9,11), and the final (12,13).
        int[] ties = { 0, 4, 1, 5, 2, 6, 3, 7, 8, 10, 9, 11, 12, 13 };
        for (int rep = 0; rep < 5; rep++)
        {
            Play.CupResult(3, 0, 2, 2);
            // Rounds 0-5 are the two legs of each of the three stages, and all ten leagues are
            // simulated round by round in order.
            for (int round = 0; round < 6; round++)
                for (int league = 0; league < 10; league++)
                    dm.SimulateCupMatches(league, round);
            for (int league = 0; league < 10; league++)
            {
                Assert.All(dm.CupMatches(league), x => Assert.Equal(1, x.Played));
                for (int k = 0; k < 14; k += 2)
                    Assert.NotEqual(999, dm.GetWinnerTeamID(league, ties[k], ties[k + 1]));
            }
            // The 2-2 written into cup 3's match 0 before simulating is kept.
            Assert.Equal(2, dm.CupMatches(3)[0].ScoreAway);
            // The keys join Cup, league, match and field, so Cup513AwayTeamID is cup 5's match 13.
            Assert.Equal(dm.CupMatches(5)[13].AwayTeamID, PlayerPrefs.GetInt("Cup513AwayTeamID"));
            // After the reset every match reads unplayed; the next pass writes the 2-2 again and
            // simulates afresh, five times in all.
            dm.ResetCupMatches();
            Assert.All(dm.CupMatches(5), x => Assert.Equal(0, x.Played));
        }
    }

    [Fact]
    public void LastStandingsIndexAndTrophyResets()
    {
        PlayerPrefs.DeleteAll();
        DataManager dm = Make();
        // The index is league*10 + position: league 3 position 5 is 35, and league 5 position 3 is
        // 53. The second write to 35 replaces club 37 with 31.
        dm.AddLastStanding(3, 37, 5);
        dm.AddLastStanding(5, 52, 3);
        dm.AddLastStanding(3, 31, 5);
        // The list holds all 100 slots whichever league is asked for, so LastStandings(7) still
        // shows league 5's entry at 53.
        Assert.Equal(100, dm.LastStandings(0).Count);
        Assert.Equal(new[] { 31, 52 }, new[] { dm.LastStandings(3)[35].TeamID, dm.LastStandings(7)[53].TeamID });
        for (int i = 0; i < 21; i++)
            PlayerPrefs.SetInt("player-trophy-" + i, 1);
        // ResetChampion clears trophies 1 and 19 and leaves 0, 2 and 20; the cup and winner resets
        // together clear the rest.
        dm.ResetChampion();
        Assert.Equal(new[] { 1, 0, 1, 0, 1 }, new[] { 0, 1, 2, 19, 20 }.Select(i => PlayerPrefs.GetInt("player-trophy-" + i)));
        dm.ResetCupChampion();
        dm.ResetWinner();
        Assert.All(Enumerable.Range(0, 21), i => Assert.Equal(0, PlayerPrefs.GetInt("player-trophy-" + i)));
    }
}
