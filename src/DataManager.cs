/*
 * Keeps the player's saved career state in Unity PlayerPrefs and builds the fixed league and cup
 * tables. Each value has a getter plus a setter or an adder. The component publishes itself
 * through a static field in Awake, so other code can reach it once that has run. Nothing is cached
 * in fields: each getter reads PlayerPrefs anew and each adder reads, changes and writes back, so
 * the stored keys are the only shared state and a change is seen at once by every reader.
 * Relation, energy and fadiga values are clamped to 0..1, while skills, salary, goals and counters
 * are not, and none of these methods call PlayerPrefs.Save.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class DataManager : MonoBehaviour
{
    /// <summary>
    /// Holds the DataManager whose Awake ran last and stays null until one has run, so code that
    /// reads it from another Awake may find null, depending on the order in which Unity calls them.
    /// </summary>
    public static DataManager instance;
    /// <summary>
    /// The three week arrays each hold twelve ascending numbers between 2 and 43, and no number
    /// appears in more than one of them. As public fields of a MonoBehaviour they are serialized,
    /// so values set in the Inspector replace these initializers.
    /// </summary>
    public int[] footzapWeeks = new int[12] { 3, 7, 10, 14, 18, 22, 24, 27, 31, 34, 38, 41 };
    public int[] footinderWeeks = new int[12] { 4, 8, 12, 16, 19, 23, 26, 29, 32, 35, 39, 42 };
    public int[] interviewWeeks = new int[12] { 2, 9, 11, 15, 20, 21, 25, 30, 33, 36, 40, 43 };

    void Awake()
    {
        // Plain assignment, so a second DataManager in a scene replaces the reference and the
        // first one is no longer reachable through it.
        instance = this;
    }

    #region " Game-Data "

    /// <summary>
    /// PlayerPrefs returns 0 for a key that has never been written, so a fresh install reads as 0
    /// here.
    /// </summary>
    public int SavedGame()
    {
        return PlayerPrefs.GetInt("SavedGame");
    }

    public void SetSavedGame(int hasGame)
    {
        // Stores any int as given; nothing limits the flag to 0 or 1.
        PlayerPrefs.SetInt("SavedGame", hasGame);
    }

    public int NewGameCount()
    {
        return PlayerPrefs.GetInt("NewGameCount");
    }

    public void NewGameCountAdd()
    {
        // Read, add one, write back; an absent key reads 0, so the first call stores 1.
        int count = PlayerPrefs.GetInt("NewGameCount");
        PlayerPrefs.SetInt("NewGameCount", count + 1);
    }


    public int PlayerTeamID()
    {
        // Team, league and look values are stored and returned as given, with no check against the
        // Leagues or Cups tables below.
        return PlayerPrefs.GetInt("PlayerTeamID");
    }

    public void SetPlayerTeamID(int teamID)
    {
        PlayerPrefs.SetInt("PlayerTeamID", teamID);
    }

    public string GetPlayerName()
    {
        // SetPlayerName overwrites the whole string.
        return PlayerPrefs.GetString("PlayerName");
    }

    public void SetPlayerName(string playerName)
    {
        PlayerPrefs.SetString("PlayerName", playerName);
    }

    public int PlayerLeagueID()
    {
        return PlayerPrefs.GetInt("PlayerLeagueID");
    }

    public void SetPlayerLeagueID(int leagueID)
    {
        PlayerPrefs.SetInt("PlayerLeagueID", leagueID);
    }

    public int PlayerHair()
    {
        return PlayerPrefs.GetInt("PlayerHair");
    }

    public void SetPlayerHair(int hairID)
    {
        PlayerPrefs.SetInt("PlayerHair", hairID);
    }

    public int PlayerBody()
    {
        return PlayerPrefs.GetInt("PlayerBody");
    }

    public void SetPlayerBody(int bodyID)
    {
        PlayerPrefs.SetInt("PlayerBody", bodyID);
    }

    public int PlayerShoes()
    {
        return PlayerPrefs.GetInt("PlayerShoes");
    }

    public void SetPlayerShoes(int shoesID)
    {
        PlayerPrefs.SetInt("PlayerShoes", shoesID);
    }

    public int PlayerGoalBonus()
    {
        // Each bonus setter overwrites the stored number instead of adding to it, unlike the Add
        // methods further down.
        return PlayerPrefs.GetInt("PlayerGoalBonus");
    }

    public void SetPlayerGoalBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerGoalBonus", bonus);
    }

    public int PlayerWinBonus()
    {
        return PlayerPrefs.GetInt("PlayerWinBonus");
    }

    public void SetPlayerWinBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerWinBonus", bonus);
    }

    public int PlayerDefenseBonus()
    {
        return PlayerPrefs.GetInt("PlayerDefenseBonus");
    }

    public void SetPlayerDefenseBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerDefenseBonus", bonus);
    }

    public int PlayerLeagueBonus()
    {
        return PlayerPrefs.GetInt("PlayerLeagueBonus");
    }

    public void SetPlayerLeagueBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerLeagueBonus", bonus);
    }

    public int PlayerCupBonus()
    {
        return PlayerPrefs.GetInt("PlayerCupBonus");
    }

    public void SetPlayerCupBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerCupBonus", bonus);
    }

    public int PlayerWorldBonus()
    {
        return PlayerPrefs.GetInt("PlayerWorldBonus");
    }

    public void SetPlayerWorldBonus(int bonus)
    {
        PlayerPrefs.SetInt("PlayerWorldBonus", bonus);
    }

    public int BonusToPay()
    {
        // Same overwrite pattern as the bonuses; the value is kept until the next SetBonusToPay
        // call.
        return PlayerPrefs.GetInt("BonusToPay");
    }

    public void SetBonusToPay(int bonus)
    {
        PlayerPrefs.SetInt("BonusToPay", bonus);
    }

    /// <summary>
    /// This is the mean of the six skills, each divided by 100, and then rounded. For example,
    /// skills of 50, 60, 70, 80, 90 and 100 give 4.5 / 6 = 0.75, which rounds to 1. A mean below
    /// 0.5 gives 0. Mathf.RoundToInt rounds an exact .5 to the nearest even number. The experience
    /// gained through AddPlayerExperience is added to that.
    /// </summary>
    public int PlayerExperience()
    {
        // The float casts matter: in integer arithmetic 50 / 100 would be 0, so every skill below
        // 100 would add nothing to the sum.
        float experience = (((float)PlayerDefense() / 100) +
                            ((float)PlayerShoot() / 100) +
                            ((float)PlayerPass() / 100) +
                            ((float)PlayerControl() / 100) +
                            ((float)PlayerStamina() / 100) +
                            ((float)PlayerSpeed() / 100)) / 6;

        return Mathf.RoundToInt(experience) + PlayerPrefs.GetInt("experience");
    }

    /// <summary>
    /// The experience gained is stored under "experience", which PlayerExperience adds to the level
    /// from the skills.
    /// </summary>
    public void AddPlayerExperience(int amount)
    {
        // Not clamped, so a negative amount lowers the stored part and can push the total below
        // the level that the skills alone give.
        int experience = PlayerPrefs.GetInt("experience");
        experience = experience + amount;
        PlayerPrefs.SetInt("experience", experience);
    }

    public void ResetPlayerExperience()
    {
        PlayerPrefs.SetInt("experience", 0);
    }

    public int PlayerDefense()
    {
        // Each skill lives under its own lowercase key, and a renamed key makes existing saves
        // read 0 for that skill.
        return PlayerPrefs.GetInt("defense");
    }

    public void AddPlayerDefense(int amount)
    {
        // Adds with no upper or lower bound, so a negative amount can take the skill below zero,
        // and PlayerExperience then counts that lower value.
        int defense = PlayerDefense();
        defense = defense + amount;
        PlayerPrefs.SetInt("defense", defense);
    }

    public void ResetPlayerDefense()
    {
        // Reset writes 0 instead of deleting the key, which reads the same as a key that was never
        // written.
        PlayerPrefs.SetInt("defense", 0);
    }


    public int PlayerShoot()
    {
        return PlayerPrefs.GetInt("shoot");
    }

    public void AddPlayerShoot(int amount)
    {
        int shoot = PlayerShoot();
        shoot = shoot + amount;
        PlayerPrefs.SetInt("shoot", shoot);
    }

    public void ResetPlayerShoot()
    {
        PlayerPrefs.SetInt("shoot", 0);
    }

    public int PlayerSpeed()
    {
        return PlayerPrefs.GetInt("speed");
    }

    public void AddPlayerSpeed(int amount)
    {
        int speed = PlayerSpeed();
        speed = speed + amount;
        PlayerPrefs.SetInt("speed", speed);
    }

    public void ResetPlayerSpeed()
    {
        PlayerPrefs.SetInt("speed", 0);
    }

    public int PlayerStamina()
    {
        return PlayerPrefs.GetInt("stamina");
    }

    public void AddPlayerStamina(int amount)
    {
        int stamina = PlayerStamina();
        stamina = stamina + amount;
        PlayerPrefs.SetInt("stamina", stamina);
    }

    public void ResetPlayerStamina()
    {
        PlayerPrefs.SetInt("stamina", 0);
    }

    public int PlayerControl()
    {
        return PlayerPrefs.GetInt("control");
    }

    public void AddPlayerControl(int amount)
    {
        int control = PlayerControl();
        control = control + amount;
        PlayerPrefs.SetInt("control", control);
    }

    public void ResetPlayerControl()
    {
        PlayerPrefs.SetInt("control", 0);
    }

    public int PlayerPass()
    {
        return PlayerPrefs.GetInt("pass");
    }


    public void AddPlayerPass(int amount)
    {
        int pass = PlayerPass();
        pass = pass + amount;
        PlayerPrefs.SetInt("pass", pass);
    }

    public void ResetPlayerPass()
    {
        PlayerPrefs.SetInt("pass", 0);
    }

    public float PlayerEnergy()
    {
        // Energy is a float kept in the same 0..1 range as the relations. Only AddPlayerEnergy
        // enforces that range.
        return PlayerPrefs.GetFloat("energy");
    }

    public void AddPlayerEnergy(float amount)
    {
        float energy = PlayerEnergy();
        energy = energy + amount;

        // Clamp to 0..1. For example, 0.9 plus 0.3 gives 1.2 and stores 1, and 0.1 minus 0.3 gives
        // -0.2 and stores 0. The part beyond the limit is dropped, not carried over.
        if (energy > 1)
        {
            energy = 1;
        }
        else if (energy < 0)
        {
            energy = 0;
        }

        PlayerPrefs.SetFloat("energy", energy);
    }

    public void ResetPlayerEnergy()
    {
        PlayerPrefs.SetFloat("energy", 0f);
    }


    public float PlayerFadiga()
    {
        // Same clamped pattern as energy, under the key "fadiga"; it is also slot 5 of
        // GetAllRelations.
        return PlayerPrefs.GetFloat("fadiga");
    }

    public void AddPlayerFadiga(float amount)
    {
        float fadiga = PlayerFadiga();
        fadiga = fadiga + amount;

        if (fadiga > 1)
        {
            fadiga = 1;
        }
        else if (fadiga < 0)
        {
            fadiga = 0;
        }

        PlayerPrefs.SetFloat("fadiga", fadiga);
    }

    public void ResetPlayerFadiga()
    {
        PlayerPrefs.SetFloat("fadiga", 0f);
    }

    public int PlayerSalary()
    {
        return PlayerPrefs.GetInt("salary");
    }

    public void AddPlayerSalary(int amount)
    {
        // Salary accumulates with no limits, so a negative amount lowers it and can take it below
        // zero.
        int salary = PlayerSalary();
        salary = salary + amount;
        PlayerPrefs.SetInt("salary", salary);
    }

    public void ResetPlayerSalary()
    {
        PlayerPrefs.SetInt("salary", 0);
    }

    public int PlayerGoals()
    {
        // The key is "goals-record", which differs from the method name, so a search for "goals"
        // in other code has to use that key.
        return PlayerPrefs.GetInt("goals-record");
    }

    public void AddPlayerGoals(int amount)
    {
        int goals = PlayerGoals();
        goals = goals + amount;
        PlayerPrefs.SetInt("goals-record", goals);
    }

    public void ResetPlayerGoals()
    {
        PlayerPrefs.SetInt("goals-record", 0);
    }

    public float CoachRelation()
    {
        // Every relation below follows one pattern: a float key read with 0 as default, an adder
        // that clamps the sum to 0..1, and a reset that writes 0.
        return PlayerPrefs.GetFloat("coach");
    }

    public void AddCoachRelation(float amount)
    {
        float relation = CoachRelation();
        relation = relation + amount;

        // A sum of exactly 1 or exactly 0 passes unchanged; only values outside the range are cut.
        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("coach", relation);
    }

    public void ResetCoachRelation()
    {
        PlayerPrefs.SetFloat("coach", 0f);
    }

    public float FamilyRelation()
    {
        return PlayerPrefs.GetFloat("family");
    }

    public void AddFamilyRelation(float amount)
    {
        float relation = FamilyRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("family", relation);
    }

    public void ResetFamilyRelation()
    {
        PlayerPrefs.SetFloat("family", 0f);
    }

    public float TeamRelation()
    {
        return PlayerPrefs.GetFloat("team");
    }

    public void AddTeamRelation(float amount)
    {
        float relation = TeamRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("team", relation);
    }

    public void ResetTeamRelation()
    {
        PlayerPrefs.SetFloat("team", 0f);
    }

    public float FansRelation()
    {
        return PlayerPrefs.GetFloat("fans");
    }

    public void AddFansRelation(float amount)
    {
        float relation = FansRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("fans", relation);
    }

    public void ResetFansRelation()
    {
        PlayerPrefs.SetFloat("fans", 0f);
    }

    public float SponsorsRelation()
    {
        return PlayerPrefs.GetFloat("sponsors");
    }

    public void AddSponsorsRelation(float amount)
    {
        float relation = SponsorsRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("sponsors", relation);
    }

    public void ResetSponsorsRelation()
    {
        PlayerPrefs.SetFloat("sponsors", 0f);
    }

    public float GirlRelation()
    {
        // Girl, press, sponsors and team board are not part of GetAllRelations or AddAllRelations.
        // They change only through their own adders and resets, including ResetAllRelations.
        return PlayerPrefs.GetFloat("girl");
    }

    public void AddGirlRelation(float amount)
    {
        float relation = GirlRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("girl", relation);
    }

    public void ResetGirlRelation()
    {
        PlayerPrefs.SetFloat("girl", 0f);
    }

    public float PressRelation()
    {
        return PlayerPrefs.GetFloat("press");
    }

    public void AddPressRelation(float amount)
    {
        float relation = PressRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("press", relation);
    }

    public void ResetPressRelation()
    {
        PlayerPrefs.SetFloat("press", 0f);
    }

    public float TeamBoardRelation()
    {
        return PlayerPrefs.GetFloat("teamBoard");
    }

    public void AddTeamBoardRelation(float amount)
    {
        float relation = TeamBoardRelation();
        relation = relation + amount;

        if (relation > 1)
        {
            relation = 1;
        }
        else if (relation < 0)
        {
            relation = 0;
        }

        PlayerPrefs.SetFloat("teamBoard", relation);
    }

    public void ResetTeamBoardRelation()
    {
        PlayerPrefs.SetFloat("teamBoard", 0f);
    }


    public float[] GetAllRelations()
    {
        // Slot order is family, coach, team, energy, fans, fadiga, the same order in which
        // AddAllRelations reads its deltas, so the two arrays line up index by index. The array is
        // built anew on each call, so changing it writes nothing back to PlayerPrefs.
        float[] relations = new float[]{
            FamilyRelation(),
            CoachRelation(),
            TeamRelation(),
            PlayerEnergy(), 
            FansRelation(),
            PlayerFadiga(),
        };
        return relations;
    }

    public void AddAllRelations(float[] valuesAdded)
    {
        // Reads indices 0 to 5. A shorter array throws IndexOutOfRangeException after the slots
        // before the missing index have already been applied, while longer arrays are accepted.
        // Each slot goes through its clamped adder, so every result stays within 0..1.
        AddFamilyRelation(valuesAdded[0]);
        AddCoachRelation(valuesAdded[1]);
        AddTeamRelation(valuesAdded[2]);
        AddPlayerEnergy(valuesAdded[3]);
        AddFansRelation(valuesAdded[4]);
        AddPlayerFadiga(valuesAdded[5]);
    }

    public void ResetAllRelations()
    {
        // Only the eight relation keys are zeroed here; energy and fadiga keep their stored
        // values.
        ResetFamilyRelation();
        ResetGirlRelation();
        ResetTeamRelation();
        ResetCoachRelation();
        ResetTeamBoardRelation();
        ResetFansRelation();
        ResetPressRelation();
        ResetSponsorsRelation();
        // These values are added as deltas onto the zeroed relations, so family ends at 0.6, coach
        // at 0.4, team at 0.5 and fans at 0.2. Energy keeps its value, since it gains 0, and
        // fadiga rises by 0.2 from its current value, capped at 1. Girl, press, sponsors and team
        // board stay at 0.
        float[] values = new float[8] {0.6F, 0.4F, 0.5F, 0F, 0.2F, 0.2F, 0F, 0F };
        AddAllRelations(values);
    }

    public int Week()
    {
        // ResetWeek starts the count at 1, while a key that was never written reads 0.
        return PlayerPrefs.GetInt("week");
    }

    public void NewWeek()
    {
        // Adds one with no upper bound; nothing in this method wraps the week back to its start.
        int week = PlayerPrefs.GetInt("week") + 1;
        PlayerPrefs.SetInt("week", week);
    }

    public void ResetWeek()
    {
        PlayerPrefs.SetInt("week", 1);
    }

    public int Day()
    {
        return PlayerPrefs.GetInt("day");
    }

    public void NewDay()
    {
        // Logs each call to the Unity console.
        Debug.Log("NewDay");
        int day = PlayerPrefs.GetInt("day") + 1;
        PlayerPrefs.SetInt("day", day);
    }

    public void ResetDay()
    {
        Debug.Log("ResetDay");
        // Days restart at 0, unlike weeks, which restart at 1.
        PlayerPrefs.SetInt("day", 0);
    }

    public int Season()
    {
        return PlayerPrefs.GetInt("season");
    }

    public void NewSeason()
    {
        int season = PlayerPrefs.GetInt("season");
        // After ResetSeason stores 2016, the first NewSeason call stores 2017.
        season++; 
        PlayerPrefs.SetInt("season", season);
    }

    public void ResetSeason()
    {
        PlayerPrefs.SetInt("season", 2016);
    }

    public List<League> Leagues()
    {
        // A new list is built on every call, so callers can change it without affecting later
        // calls, and each call allocates again.
        List<League> leagues = new List<League>();

        // Each LeagueID equals its list index, 0 to 10, so leagues[id] finds a league by ID only
        // while this order is kept.
        leagues.Add(new League()
        {
            LeagueID = 0,
            LeagueName = "Brazil",
            LeagueColor1 = new Color(6F / 255F, 171F / 255F, 23F / 255F),  //(6 AB 17)
            LeagueColor2 = new Color(202F / 255F, 223F / 255F, 84F / 255F), //(CA DF 54)
            LeagueColor3 = new Color(132F / 255F, 208F / 255F, 51F / 255F), //(84 D0 33)
            LeagueColor4 = new Color(255F / 255F, 216F / 255F, 0F / 255F)  //(FF D8 00)
        });
        leagues.Add(new League()
        {
            LeagueID = 1,
            LeagueName = "Spain",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(227F / 255F, 210F / 255F, 58F / 255F), //(E3 D2 3A)
            LeagueColor3 = new Color(212F / 255F, 164F / 255F, 31F / 255F), //(D4 A4 1F)
            LeagueColor4 = new Color(255F / 255F, 216F / 255F, 0F / 255F)  //(FF D8 00)
        });
        leagues.Add(new League()
        {
            LeagueID = 2,
            LeagueName = "Italy",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(64F / 255F, 178F / 255F, 56F / 255F), //(40 B2 38)
            LeagueColor3 = new Color(105F / 255F, 238F / 255F, 95F / 255F), //(69 EE 5F)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });
        leagues.Add(new League()
        {
            LeagueID = 3,
            LeagueName = "England",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(219F / 255F, 219F / 255F, 219F / 255F), //(DB DB DB)
            LeagueColor3 = new Color(148F / 255F, 148F / 255F, 148F / 255F), //(94 94 94)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });
        leagues.Add(new League()
        {
            LeagueID = 4,
            LeagueName = "Germany",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(219F / 255F, 219F / 255F, 219F / 255F), //(DB DB DB)
            LeagueColor3 = new Color(148F / 255F, 148F / 255F, 148F / 255F), //(94 94 94)
            LeagueColor4 = new Color(255F / 255F, 216F / 255F, 0F / 255F)  //(FF D8 00)
        });
        leagues.Add(new League()
        {
            LeagueID = 5,
            LeagueName = "USA",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(81F / 255F, 183F / 255F, 255F / 255F), //(51 B7 FF)
            LeagueColor3 = new Color(176F / 255F, 227F / 255F, 255F / 255F), //(B0 E3 FF)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });
        leagues.Add(new League()
        {
            LeagueID = 6,
            LeagueName = "Argentina",
            LeagueColor1 = new Color(124F / 255F, 124F / 255F, 124F / 255F),  //(7C 7C 7C)
            LeagueColor2 = new Color(81F / 255F, 183F / 255F, 255F / 255F), //(51 B7 FF)
            LeagueColor3 = new Color(176F / 255F, 227F / 255F, 255F / 255F), //(B0 E3 FF)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });
        leagues.Add(new League()
        {
            LeagueID = 7,
            LeagueName = "Russia",
            LeagueColor1 = new Color(174F / 255F, 174F / 255F, 174F / 255F),  //(AE AE AE)
            LeagueColor2 = new Color(255F / 255F, 255F / 255F, 255F / 255F), //(FF FF FF)
            LeagueColor3 = new Color(79F / 255F, 192F / 255F, 255F / 255F), //(4F C0 FF)
            LeagueColor4 = new Color(255F / 255F, 41F / 255F, 41F / 255F)  //(FF 29 29)
        });
        leagues.Add(new League()
        {
            LeagueID = 8,
            LeagueName = "França",
            LeagueColor1 = new Color(255F / 255F, 41F / 255F, 41F / 255F),  //(FF 29 29)
            LeagueColor2 = new Color(73F / 255F, 134F / 255F, 169F / 255F), //(49 86 A9)
            LeagueColor3 = new Color(129F / 255F, 193F / 255F, 231F / 255F), //(81 C1 E7)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });
        leagues.Add(new League()
        {
            LeagueID = 9,
            LeagueName = "Portugal",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(202F / 255F, 223F / 255F, 84F / 255F), //(CA DF 54)
            LeagueColor3 = new Color(132F / 255F, 208F / 255F, 51F / 255F), //(84 D0 33)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });

        // The last entry, ID 10, has no Cups counterpart, since cup IDs stop at 9.
        leagues.Add(new League()
        {
            LeagueID = 10,
            LeagueName = "World",
            LeagueColor1 = new Color(140F / 255F, 5F / 255F, 5F / 255F),  //(8C 5 5)
            LeagueColor2 = new Color(202F / 255F, 223F / 255F, 84F / 255F), //(CA DF 54)
            LeagueColor3 = new Color(132F / 255F, 208F / 255F, 51F / 255F), //(84 D0 33)
            LeagueColor4 = new Color(255F / 255F, 255F / 255F, 255F / 255F)  //(FF FF FF)
        });

        // Eleven leagues in all.
        return leagues;
    }

    public List<Cup> Cups()
    {
        // Built anew on every call, like Leagues, so changes to one returned list do not reach the
        // next.
        List<Cup> cups = new List<Cup>();

        
        // Cup IDs 0 to 9 equal their list index and reuse the numbers of the first ten league IDs.
        // Every cup gets Unity's built-in Color.white and Color.black.
        cups.Add(new Cup()
        {
            CupID = 0,
            CupName = "Brasil",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 1,
            CupName = "Spain",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 2,
            CupName = "Italy",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 3,
            CupName = "England",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 4,
            CupName = "Germany",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 5,
            CupName = "USA",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 6,
            CupName = "Argentina",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 7,
            CupName = "Russia",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 8,
            CupName = "França",
            CupColor1 = Color.white,
            CupColor2 = Color.black,
        });
        cups.Add(new Cup()
        {
            CupID = 9,
            CupName = "Portugal",
            CupColor1 = Color.white,  
            CupColor2 = Color.black,
        });

        // Ten cups in all, one fewer than Leagues returns.
        return cups;
    }
    #endregion
}
