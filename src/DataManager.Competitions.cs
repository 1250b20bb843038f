using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class DataManager
{
    public class League
    {
        public int LeagueID;
        public string LeagueName;
        public Color LeagueColor1;
        public Color LeagueColor2;
        public Color LeagueColor3;
        public Color LeagueColor4;
    }

    public class Cup
    {
        public int CupID;
        public string CupName;
        public Color CupColor1;
        public Color CupColor2;
    }

    public class Team
    {
        public int TeamID;
        public string TeamName;
    }

    public class CompetitionCalendar
    {
        public string Competition;
        public int Round;
    }

    public class Match
    {
        public int MatchID;
        public int Round;
        public int HomeTeamID;
        public int AwayTeamID;
        public int ScoreHome;
        public int ScoreAway;
        public int Played;
    }

    public class CupMatch
    {
        public int MatchID;
        public int HomeTeamID;
        public int AwayTeamID;
        public int ScoreHome;
        public int ScoreAway;
        public int Played;
    }

    public class Rank
    {
        public int TeamID;
        public int MatchesPlayed;
        public int Win;
        public int Draw;
        public int Loss;
        public int GoalPro;
        public int GoalCon;
        public int Points;
    }

    public class LastStanding
    {
        public int TeamID;
    }

    /// <summary>
    /// Ten clubs per league, in league order, so a club's TeamID is its index here. The bracket
    /// cuts a name to five letters and the scoreboard to three.
    /// </summary>
    string[] teamNames = new string[100] {
        "Alvorada EC", "Bela Serra FC", "Caravelas SC", "Dourados EC", "Esperanca AC", "Figueira FC", "Garoupa FC", "Horizonte EC", "Itapema FC", "Jacaranda SC",
        "Brezal CF", "Almenara CF", "Castellar UD", "Dehesa CF", "Estrella Sur", "Faro Norte CF", "Guadal CF", "Hinojosa UD", "Iberia Roja", "Jarama CF",
        "Castello FC", "Borgo Nuovo", "Alpino Calcio", "Dolomiti AC", "Etruria Calcio", "Fiume Azzurro", "Gabbiano AC", "Lago Verde", "Marina AC", "Nebbia Calcio",
        "Dunmore Athletic", "Blackmoor United", "Castlegate Town", "Ashford Rovers", "Eastbrook City", "Fenwick Wanderers", "Greystone FC", "Harrowdale United", "Kingsmere City", "Lowfield Town",
        "Eichenwald SV", "Bergstadt FC", "Donautal SC", "Adlerberg SV", "Falkenhorst SC", "Grunewald SV", "Hafenstadt FC", "Isartal SV", "Kieferberg FC", "Lindenhof SC",
        "Frontier FC", "Bay City United", "Canyon FC", "Desert Hawks", "Eagle Valley SC", "Atlantic Stars", "Golden Coast FC", "Harbor City FC", "Iron Range FC", "Lakeshore United",
        "Gaucho Club", "Barrio Sur", "Cordillera AC", "Delta Unido", "Estancia FC", "Fortin Rojo", "Andino FC", "Hornero AC", "Pampa Atletico", "Quebrada FC",
        "Kometa FC", "Baikal Sport", "Ural Sokol", "Neva Sever", "Taiga FC", "Volna FC", "Zarya Sibir", "Avrora FC", "Medved FC", "Polyus FC",
        "Mistral AC", "Bretagne FC", "Cote Azur FC", "Dauphins AC", "Etoile du Nord", "Flandre FC", "Gironde SC", "Hirondelle FC", "Lumiere FC", "Alpes Olympique",
        "Navegantes FC", "Barcos SC", "Costa Verde FC", "Douro SC", "Estrela do Mar", "Farol FC", "Gaivotas SC", "Lezirias FC", "Minho Unido", "Oliveira SC"
    };

    #region " Competitions "

    /// <summary>
    /// 99 gives all 100 clubs; 0 to 9 give the ten clubs of that league, ids 10 * L to 10 * L + 9.
    /// Any other id gives an empty list.
    /// </summary>
    public List<Team> Teams(int leagueID)
    {
        List<Team> teams = new List<Team>();
        for (int i = 0; i < teamNames.Length; i++)
        {
            if (leagueID == 99 || i / 10 == leagueID)
            {
                teams.Add(new Team() { TeamID = i, TeamName = teamNames[i] });
            }
        }
        return teams;
    }

    /// <summary>
    /// The world competition (league id 10) is played by the first club of each league.
    /// </summary>
    public List<Team> WorldTeams()
    {
        List<Team> teams = new List<Team>();
        for (int i = 0; i < 10; i++)
        {
            teams.Add(new Team() { TeamID = 10 * i, TeamName = teamNames[10 * i] });
        }
        return teams;
    }

    List<Team> CompetitionTeams(int leagueID)
    {
        return leagueID == 10 ? WorldTeams() : Teams(leagueID);
    }

    /// <summary>
    /// One entry per week, indexed by Week() - 1. Every seventh week is a cup round; the other
    /// weeks alternate league and world rounds, league first. Week 43 ends the season.
    /// </summary>
    public List<CompetitionCalendar> CompetitionsCalendar()
    {
        List<CompetitionCalendar> calendar = new List<CompetitionCalendar>();
        int leagueRound = 0;
        int worldRound = 0;

        for (int week = 1; week <= 42; week++)
        {
            if (week % 7 == 0)
            {
                calendar.Add(new CompetitionCalendar() { Competition = "cup", Round = week / 7 });
            }
            else if (leagueRound == worldRound)
            {
                leagueRound++;
                calendar.Add(new CompetitionCalendar() { Competition = "league", Round = leagueRound });
            }
            else
            {
                worldRound++;
                calendar.Add(new CompetitionCalendar() { Competition = "world", Round = worldRound });
            }
        }
        calendar.Add(new CompetitionCalendar() { Competition = "end", Round = 0 });

        return calendar;
    }

    /// <summary>
    /// 0 to 9 give that league's fixtures, 10 the world's: 18 rounds of 5 matches, MatchID equal to
    /// the index. Results are read from the keys MatchManager.EndPeriod writes.
    /// </summary>
    public List<Match> Matches(int leagueID)
    {
        List<Match> matches = new List<Match>();
        List<Team> teams = CompetitionTeams(leagueID);
        int[] order = new int[10];
        for (int i = 0; i < 10; i++)
        {
            order[i] = teams[i].TeamID;
        }

        // Circle method: the first club stays put and the other nine turn one place each round,
        // so after nine rounds the order is back where it started. The fixed club changes side
        // every round, and the second half is the first with home and away swapped.
        for (int round = 0; round < 18; round++)
        {
            for (int i = 0; i < 5; i++)
            {
                int home = order[i];
                int away = order[9 - i];
                if ((i == 0 && (round % 9) % 2 == 1) != (round >= 9))
                {
                    home = order[9 - i];
                    away = order[i];
                }

                string key = leagueID.ToString() + matches.Count.ToString();
                matches.Add(new Match()
                {
                    MatchID = matches.Count,
                    Round = round + 1,
                    HomeTeamID = home,
                    AwayTeamID = away,
                    ScoreHome = PlayerPrefs.GetInt(key + "ScoreHome"),
                    ScoreAway = PlayerPrefs.GetInt(key + "ScoreAway"),
                    Played = PlayerPrefs.GetInt(key + "Played")
                });
            }

            int last = order[9];
            for (int i = 9; i > 1; i--)
            {
                order[i] = order[i - 1];
            }
            order[1] = last;
        }

        return matches;
    }

    /// <summary>
    /// Gives a random score to every unplayed match of the round. A match already played, such
    /// as the player's own, is kept.
    /// </summary>
    public void SimulateMatches(int leagueID, int round)
    {
        foreach (Match match in Matches(leagueID))
        {
            if (match.Round == round && match.Played != 1)
            {
                string key = leagueID.ToString() + match.MatchID.ToString();
                PlayerPrefs.SetInt(key + "ScoreHome", Random.Range(0, 5));
                PlayerPrefs.SetInt(key + "ScoreAway", Random.Range(0, 4));
                PlayerPrefs.SetInt(key + "Played", 1);
            }
        }
    }

    /// <summary>
    /// One row per club from its played matches, 3 points a win and 1 a draw. Ordered by points,
    /// then goal difference, then goals scored.
    /// </summary>
    public List<Rank> Ranks(int leagueID)
    {
        List<Rank> ranks = new List<Rank>();
        List<Match> matches = Matches(leagueID);

        foreach (Team team in CompetitionTeams(leagueID))
        {
            Rank rank = new Rank() { TeamID = team.TeamID };
            foreach (Match match in matches)
            {
                if (match.Played != 1 || (match.HomeTeamID != team.TeamID && match.AwayTeamID != team.TeamID))
                {
                    continue;
                }

                int goalPro = match.HomeTeamID == team.TeamID ? match.ScoreHome : match.ScoreAway;
                int goalCon = match.HomeTeamID == team.TeamID ? match.ScoreAway : match.ScoreHome;
                rank.MatchesPlayed++;
                rank.GoalPro += goalPro;
                rank.GoalCon += goalCon;
                if (goalPro > goalCon)
                {
                    rank.Win++;
                }
                else if (goalPro == goalCon)
                {
                    rank.Draw++;
                }
                else
                {
                    rank.Loss++;
                }
            }
            rank.Points = 3 * rank.Win + rank.Draw;
            ranks.Add(rank);
        }

        return ranks.OrderByDescending(r => r.Points).ThenByDescending(r => r.GoalPro - r.GoalCon).ThenByDescending(r => r.GoalPro).ToList();
    }

    /// <summary>
    /// Leagues 0 to 9 only; any other id gives an empty list. 0 to 3 are the quarter-final first
    /// legs (position i of the last standings at home to position 7 - i), 4 to 7 their return
    /// legs, 8 and 9 the semi-finals, 10 and 11 their return legs, 12 and 13 the final. A side not
    /// known yet is 999; a played match keeps the two sides saved with its result.
    /// </summary>
    public List<CupMatch> CupMatches(int leagueID)
    {
        List<CupMatch> cupMatches = new List<CupMatch>();
        if (leagueID < 0 || leagueID > 9)
        {
            return cupMatches;
        }
        List<LastStanding> standings = LastStandings(leagueID);

        for (int i = 0; i < 14; i++)
        {
            int home = 999;
            int away = 999;
            if (i < 4)
            {
                home = standings[leagueID * 10 + i].TeamID;
                away = standings[leagueID * 10 + 7 - i].TeamID;
            }
            else if (i == 8)
            {
                home = Qualified(cupMatches, 0, 4);
                away = Qualified(cupMatches, 3, 7);
            }
            else if (i == 9)
            {
                home = Qualified(cupMatches, 1, 5);
                away = Qualified(cupMatches, 2, 6);
            }
            else if (i == 12)
            {
                home = Qualified(cupMatches, 8, 10);
                away = Qualified(cupMatches, 9, 11);
            }
            else
            {
                home = cupMatches[FirstLeg(i)].AwayTeamID;
                away = cupMatches[FirstLeg(i)].HomeTeamID;
            }

            string key = "Cup" + leagueID.ToString() + i.ToString();
            if (PlayerPrefs.GetInt(key + "Played") == 1)
            {
                home = PlayerPrefs.GetInt(key + "HomeTeamID");
                away = PlayerPrefs.GetInt(key + "AwayTeamID");
            }
            cupMatches.Add(new CupMatch()
            {
                MatchID = i,
                HomeTeamID = home,
                AwayTeamID = away,
                ScoreHome = PlayerPrefs.GetInt(key + "ScoreHome"),
                ScoreAway = PlayerPrefs.GetInt(key + "ScoreAway"),
                Played = PlayerPrefs.GetInt(key + "Played")
            });
        }

        return cupMatches;
    }

    // The first leg of return leg 4 to 7, 10, 11 or 13.
    int FirstLeg(int matchID)
    {
        return matchID < 8 ? matchID - 4 : (matchID < 12 ? matchID - 2 : 12);
    }

    // The winner of a tie once its return leg is played, else 999.
    int Qualified(List<CupMatch> cupMatches, int matchA, int matchB)
    {
        return cupMatches[matchB].Played == 1 ? TieWinner(cupMatches[matchA], cupMatches[matchB]) : 999;
    }

    // The home side of the first leg is the away side of the return leg.
    int TieWinner(CupMatch first, CupMatch second)
    {
        int goalsHome = first.ScoreHome + second.ScoreAway;
        int goalsAway = first.ScoreAway + second.ScoreHome;
        if (goalsHome > goalsAway)
        {
            return first.HomeTeamID;
        }
        if (goalsAway > goalsHome)
        {
            return first.AwayTeamID;
        }
        return 999;
    }

    /// <summary>
    /// roundIndex 0 to 5 is the calendar's cup round minus one: matches 0-3, 4-7, 8-9, 10-11, 12
    /// and 13. A simulated return leg never leaves the tie level on aggregate.
    /// </summary>
    public void SimulateCupMatches(int leagueID, int roundIndex)
    {
        int[] firstMatch = new int[6] { 0, 4, 8, 10, 12, 13 };
        int[] lastMatch = new int[6] { 3, 7, 9, 11, 12, 13 };

        List<CupMatch> cupMatches = CupMatches(leagueID);
        for (int i = firstMatch[roundIndex]; i <= lastMatch[roundIndex]; i++)
        {
            if (cupMatches[i].Played == 1)
            {
                continue;
            }

            int scoreHome = Random.Range(0, 5);
            int scoreAway = Random.Range(0, 4);
            if (roundIndex % 2 == 1)
            {
                CupMatch first = cupMatches[FirstLeg(i)];
                if (scoreHome + first.ScoreAway == scoreAway + first.ScoreHome)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        scoreHome++;
                    }
                    else
                    {
                        scoreAway++;
                    }
                }
            }

            string key = "Cup" + leagueID.ToString() + i.ToString();
            PlayerPrefs.SetInt(key + "ScoreHome", scoreHome);
            PlayerPrefs.SetInt(key + "ScoreAway", scoreAway);
            PlayerPrefs.SetInt(key + "Played", 1);
            PlayerPrefs.SetInt(key + "HomeTeamID", cupMatches[i].HomeTeamID);
            PlayerPrefs.SetInt(key + "AwayTeamID", cupMatches[i].AwayTeamID);
        }
    }

    /// <summary>
    /// The club with more goals over the two legs, or 999 when they are level.
    /// </summary>
    public int GetWinnerTeamID(int leagueID, int matchA, int matchB)
    {
        List<CupMatch> cupMatches = CupMatches(leagueID);
        return TieWinner(cupMatches[matchA], cupMatches[matchB]);
    }

    public void AddLastStanding(int leagueID, int teamID, int position)
    {
        PlayerPrefs.SetInt("LastStanding" + leagueID.ToString() + position.ToString(), teamID);
    }

    /// <summary>
    /// Every league's last recorded table, whatever league is asked: entry leagueID * 10 +
    /// position, positions 0 to 9.
    /// </summary>
    public List<LastStanding> LastStandings(int leagueID)
    {
        List<LastStanding> lastStandings = new List<LastStanding>();
        for (int i = 0; i < 100; i++)
        {
            lastStandings.Add(new LastStanding() { TeamID = PlayerPrefs.GetInt("LastStanding" + (i / 10).ToString() + (i % 10).ToString()) });
        }
        return lastStandings;
    }

    public void ResetMatches()
    {
        for (int leagueID = 0; leagueID <= 10; leagueID++)
        {
            for (int matchID = 0; matchID < 90; matchID++)
            {
                string key = leagueID.ToString() + matchID.ToString();
                PlayerPrefs.SetInt(key + "ScoreHome", 0);
                PlayerPrefs.SetInt(key + "ScoreAway", 0);
                PlayerPrefs.SetInt(key + "Played", 0);
            }
        }
    }

    public void ResetCupMatches()
    {
        for (int leagueID = 0; leagueID < 10; leagueID++)
        {
            for (int matchID = 0; matchID < 14; matchID++)
            {
                string key = "Cup" + leagueID.ToString() + matchID.ToString();
                PlayerPrefs.SetInt(key + "ScoreHome", 0);
                PlayerPrefs.SetInt(key + "ScoreAway", 0);
                PlayerPrefs.SetInt(key + "Played", 0);
            }
        }
    }

    /// <summary>
    /// Trophy keys: 0 is the world title, 2L+1 the league L title and 2L+2 the cup of league L.
    /// </summary>
    public void ResetChampion()
    {
        for (int leagueID = 0; leagueID < 10; leagueID++)
        {
            PlayerPrefs.SetInt("player-trophy-" + (2 * leagueID + 1).ToString(), 0);
        }
    }

    public void ResetCupChampion()
    {
        for (int leagueID = 0; leagueID < 10; leagueID++)
        {
            PlayerPrefs.SetInt("player-trophy-" + (2 * leagueID + 2).ToString(), 0);
        }
    }

    public void ResetWinner()
    {
        PlayerPrefs.SetInt("player-trophy-0", 0);
    }

    public string GetLeaderName(int leagueID)
    {
        return teamNames[Ranks(leagueID)[0].TeamID];
    }

    public int GetLeaderWins(int leagueID)
    {
        return Ranks(leagueID)[0].Win;
    }

    public int GetLeaderPoints(int leagueID)
    {
        return Ranks(leagueID)[0].Points;
    }

    public int GetLeaderGoalsPro(int leagueID)
    {
        return Ranks(leagueID)[0].GoalPro;
    }

    public int GetLeaderLoss(int leagueID)
    {
        return Ranks(leagueID)[0].Loss;
    }

    public string GetSecondLeaderName(int leagueID)
    {
        return teamNames[Ranks(leagueID)[1].TeamID];
    }

    public int GetPointsDifferenceLeaderSecond(int leagueID)
    {
        List<Rank> ranks = Ranks(leagueID);
        return ranks[0].Points - ranks[1].Points;
    }

    public string GetLastName(int leagueID)
    {
        return teamNames[Ranks(leagueID).Last().TeamID];
    }

    public int GetLastLosses(int leagueID)
    {
        return Ranks(leagueID).Last().Loss;
    }

    public int GetLastGoalsCon(int leagueID)
    {
        return Ranks(leagueID).Last().GoalCon;
    }

    public int GetLastPoints(int leagueID)
    {
        return Ranks(leagueID).Last().Points;
    }

    // On a tie the better ranked club is taken, as the sorts below keep the ranking order.
    public string GetBestAttackName(int leagueID)
    {
        return teamNames[Ranks(leagueID).OrderByDescending(r => r.GoalPro).First().TeamID];
    }

    public int GetBestAttackGoals(int leagueID)
    {
        return Ranks(leagueID).Max(r => r.GoalPro);
    }

    public string GetBestDeffenceName(int leagueID)
    {
        return teamNames[Ranks(leagueID).OrderBy(r => r.GoalCon).First().TeamID];
    }

    public int GetBestDeffenceGoals(int leagueID)
    {
        return Ranks(leagueID).Min(r => r.GoalCon);
    }

    /// <summary>
    /// The rounds played so far: the most matches any club has played.
    /// </summary>
    public int GetMatchesPlayed(int leagueID)
    {
        return Ranks(leagueID).Max(r => r.MatchesPlayed);
    }
    #endregion
}
