/*
 * Holds a fixed catalogue of tagged news entries and a week-by-week schedule of tag sets.
 * GetNewsID picks the entry whose tags best match up to five query tags, and CustomFieldsReplace
 * fills the placeholder words in a news text with live values. NewsList and WeekSubjects rebuild
 * their lists from literals on every call, and GetNewsID calls NewsList each time and returns a
 * list index, which equals that entry's NewsID. CustomFieldsReplace reads the DataManager captured
 * in Awake, so Awake must have run, with DataManager.instance already set, before it is called. It
 * also reads GameManager.instance and MatchManager.instance directly at call time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Unity calls Awake when the component's object becomes active. NewsList,
/// WeekSubjects and GetNewsID touch no instance state and work even before Awake runs, while
/// CustomFieldsReplace needs the dataManager that Awake stores.
/// </summary>
public class NewsManager : MonoBehaviour {

	/// <summary>
	/// Set by every NewsManager that runs Awake, so if a scene holds more than one, the last to
	/// wake is the one other code reaches through this field.
	/// </summary>
	public static NewsManager instance;

	public GameObject[] newsPhotos;

	/// <summary>
	/// Copied from DataManager.instance once, in Awake, and never refreshed, so a DataManager
	/// created or replaced later is not seen by CustomFieldsReplace.
	/// </summary>
	private DataManager dataManager;

	private void Awake(){
		instance = this;
		// Reads the static at this moment. If DataManager has not assigned its own instance yet,
		// this stays null and every CustomFieldsReplace call fails on its first dataManager
		// access.
		dataManager = DataManager.instance;
	}

	/// <summary>
	/// One catalogue entry. NewsID matches its index in the list NewsList returns, and NewsKey is
	/// NEWS followed by NewsID + 1. NewsTags are the words GetNewsID scores against, and
	/// NewsImageID is 0 on every entry built here.
	/// </summary>
	[System.Serializable]
	public class  News{
		public int NewsID;
		public string NewsKey;
		/// <summary>
		/// Tags are compared with string ==, so matching is exact and case-sensitive: League would
		/// not match league, gol does not match goleador, and hat trick must be passed with its
		/// space.
		/// </summary>
		public List<string> NewsTags;
		public int NewsImageID;
	}

	/// <summary>
	/// One schedule row. Week equals the row's index in the WeekSubjects list, and LeagueID is 0 in
	/// every row. NewsATag and NewsBTag each hold one to three tags, in the same words that
	/// NewsList entries carry.
	/// </summary>
	[System.Serializable]
	public class WeekSubject{
		public int Week;
		public int LeagueID;
		/// <summary>
		/// GetNewsID takes exactly five tags. A caller passing these arrays must therefore fill the
		/// unused positions with values that match no tag, such as null, which never equals a
		/// non-null string under ==.
		/// </summary>
		public string[] NewsATag;
		public string[] NewsBTag;
	}

	/// <summary>
	/// Builds a new list of 181 entries, NEWS1 through NEWS181, on every call. Nothing is cached,
	/// so each caller gets its own copy and may change it without affecting later calls, but the
	/// whole list is rebuilt each time.
	/// </summary>
	public List<News> NewsList(){
		List<News> NewsList_ = new List<News>();

		// NewsID is the single counter for the whole method. Every block after the first
		// increments it once before adding, so entry n gets NewsID n and key NEWS(n+1). Inserting
		// or removing a block shifts the ID of every later entry and breaks that pairing.
		int NewsID = 0;
		string NewsKey = string.Empty;
		List<string> NewsTags = new List<string>();
		int NewsImageID = 0;

		NewsID = 0;
		NewsKey = "NEWS1";
		// A fresh list is made for each entry because the object initializer stores the list
		// reference, not a copy. Reusing one list would make every entry share it and carry the
		// tags of all blocks added after it.
		NewsTags = new List<string>();
		NewsImageID = 0;
		// With the query league and leader, NEWS1 and NEWS3 score 2 each, the same as every other
		// entry carrying both words, so they only add to the random pool for that query.
		NewsTags.Add ("league");
		NewsTags.Add ("leader");

		// The initializer copies the current NewsID, NewsKey and NewsImageID values and the
		// current NewsTags reference into a new News. Reassigning the locals in the next block
		// therefore leaves this entry untouched.
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS2";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		// NEWS2 is the only entry with league, leader and secondleader together. The query league,
		// leader, secondleader gives it score 3, alone in that bucket, so GetNewsID returns index
		// 1 every time; NEWS4 and NEWS10 reach only 2.
		NewsTags.Add ("secondleader");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS3";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS4";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("secondleader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS5";
		NewsImageID = 0;
		NewsTags.Add ("league");
		// Entries with identical tags, like NEWS5 to NEWS7, always land in the same score bucket
		// for any query. Adding another entry with these tags only widens the random choice among
		// them and never changes which bucket wins.
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS6";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS7";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS8";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		// NEWS8 is the first entry tagged league, leader and stats. It and NEWS76 to NEWS125 each
		// score 3 for a query naming those three words, so GetNewsID picks uniformly among 51
		// indices: 7 and 75 through 124.
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS9";
		NewsImageID = 0;
		// A single-tag entry like NEWS9 can reach at most score 1 from five distinct query tags.
		// It is chosen only when no entry matches two or more of them.
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS10";
		NewsImageID = 0;
		NewsTags.Add ("leader");
		NewsTags.Add ("secondleader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS11";
		NewsImageID = 0;
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		///league new season

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS12";
		NewsImageID = 0;
		// NEWS12 and NEWS71 are mirror entries that differ only in the slot tag, slotb here and
		// slota there. That difference lets week 1 pull a different entry for each of its two tag
		// sets.
		NewsTags.Add ("preseason");
		NewsTags.Add ("league");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS13";
		NewsImageID = 0;
		// NEWS13 and NEWS72 to NEWS75 all carry preseason and world, so any query naming both ties
		// them at score 2. No entry carrying those two words has a third tag to rise above them.
		NewsTags.Add ("preseason");
		NewsTags.Add ("world");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		///first round of season

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS14";
		NewsImageID = 0;
		// firstround appears only on NEWS14 and NEWS15, so the leader or last tag alongside it is
		// what separates the two for the week 2 queries.
		NewsTags.Add ("leader");
		NewsTags.Add ("firstround");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS15";
		NewsImageID = 0;
		NewsTags.Add ("last");
		NewsTags.Add ("firstround");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS16";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS17";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS18";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		///cup matches

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS19";
		NewsImageID = 0;
		// Cup entries come in pairs per round, slota then slotb, from round1 at NEWS19 to round6
		// at NEWS30. Round plus slot makes a three-word query match exactly one entry: cup,
		// round3, slota scores NEWS23 at 3 and returns index 22, while NEWS24 scores only 2.
		NewsTags.Add ("cup");
		NewsTags.Add ("round1");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS20";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round1");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS21";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round2");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS22";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round2");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS23";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round3");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS24";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round3");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS25";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round4");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS26";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round4");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS27";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round5");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS28";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round5");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS29";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round6");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS30";
		NewsImageID = 0;
		NewsTags.Add ("cup");
		NewsTags.Add ("round6");
		NewsTags.Add ("slotb");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS31";
		NewsImageID = 0;
		// NEWS31 to NEWS40 repeat league and leader ten times, widening the random choice for
		// weeks whose tag set is league and leader. With that two-word query, every entry carrying
		// both words scores 2 and shares the top bucket.
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS32";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS33";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS34";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS35";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS36";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS37";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS38";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS39";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS40";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS41";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS42";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		// NEWS42 to NEWS47 score 2 for a league-and-leader query, equal with NEWS31 to NEWS40, so
		// the extra world tag does not lower their chance there. A query that also names world
		// raises them alone to score 3.
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS43";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS44";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS45";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS46";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS47";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		NewsTags.Add ("league");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS48";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS49";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS50";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS51";
		NewsImageID = 0;
		// These league-and-stats entries, together with NEWS5 to NEWS8, NEWS59 to NEWS68 and
		// NEWS76 to NEWS125, make 71 entries that all score 2 for a league-and-stats query, so
		// every one of them can be picked.
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS52";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS53";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS54";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS55";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS56";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS57";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS58";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS59";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS60";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS61";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS62";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS63";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS64";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS65";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS66";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS67";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS68";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS69";
		NewsImageID = 0;
		// For week 44's NewsATag, award and league, NEWS69 scores 2 and is always returned as
		// index 68. NEWS70 and every league-tagged entry score only 1 there.
		NewsTags.Add ("award");
		NewsTags.Add ("league");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS70";
		NewsImageID = 0;
		NewsTags.Add ("award");
		// For week 45's NewsATag, award and world, NEWS70 scores 2 and index 69 is returned. Every
		// other world entry stops at 1.
		NewsTags.Add ("world");

		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS71";
		NewsImageID = 0;
		// Week 1's NewsATag matches all three tags here. The order of tags in an entry's list does
		// not matter to the count, since each entry tag is checked against all five arguments.
		NewsTags.Add ("league");
		NewsTags.Add ("preseason");
		NewsTags.Add ("slota");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS72";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("preseason");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS73";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("preseason");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS74";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("preseason");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS75";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("preseason");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS76";
		NewsImageID = 0;
		// NEWS76 to NEWS125 share league, stats and leader, 50 entries in all. With NEWS8 they
		// form a block of 51 that score 3 for a query naming those three words and 2 for league
		// with either one.
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS77";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS78";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS79";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS80";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS81";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS82";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS83";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS84";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS85";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS86";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS87";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS88";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS89";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS90";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS91";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS92";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS93";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS94";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS95";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS96";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS97";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS98";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS99";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS100";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS101";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS102";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS103";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});
		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS104";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS105";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS106";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS107";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS108";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS109";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS110";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS111";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS112";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS113";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS114";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS115";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS116";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS117";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS118";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS119";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS120";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS121";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS122";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS123";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS124";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS125";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("stats");
		NewsTags.Add ("leader");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS126";
		NewsImageID = 0;
		NewsTags.Add ("league");
		// Weeks 41 and 42 query league, final and slota or slotb, which pick NEWS126 (index 125)
		// or NEWS127 (index 126) at score 3. NEWS128 and NEWS129 share only final and the slot
		// tag, so they score 2 for those queries.
		NewsTags.Add ("final");
		NewsTags.Add ("slota");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS127";
		NewsImageID = 0;
		NewsTags.Add ("league");
		NewsTags.Add ("final");
		NewsTags.Add ("slotb");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS128";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("final");
		NewsTags.Add ("slota");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS129";
		NewsImageID = 0;
		NewsTags.Add ("world");
		NewsTags.Add ("final");
		NewsTags.Add ("slotb");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS130";
		NewsImageID = 0;
		// NEWS130 and NEWS131 differ only in home versus away. A query of matchA, result, home and
		// league scores NEWS130, NEWS132 and NEWS134 at 4 and returns one of indices 129, 131 or
		// 133, since extra tags on an entry such as cup never lower its score.
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("home");
		NewsTags.Add ("league");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS131";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("away");
		NewsTags.Add ("league");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS132";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("home");
		NewsTags.Add ("league");
		// A query of matchA, result, home, league and cup scores NEWS132 and NEWS134 at 5. One of
		// indices 131 or 133 is returned, while NEWS130 and the away and draw result entries stop
		// at 4 or below.
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS133";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("away");
		NewsTags.Add ("league");
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS134";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("home");
		NewsTags.Add ("league");
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS135";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("away");
		NewsTags.Add ("league");
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS136";
		NewsImageID = 0;
		// Team-result entries run win, loss, draw for home and then for away, and this six-entry
		// pattern repeats four times, at NEWS136, NEWS142, NEWS159 and NEWS165. A query of match,
		// team, win and home ties those four at 4, returning index 135, 141, 158 or 164.
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS137";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS138";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS139";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS140";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS141";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS142";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS143";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS144";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS145";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS146";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS147";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS148";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		// Each player outcome tag (hat trick, goleador, gol, ajudou, apagada) sits on two adjacent
		// entries in each of the two player blocks. A three-word player query therefore always
		// ties four entries: match, player, hat trick scores NEWS148, NEWS149, NEWS171 and NEWS172
		// at 3.
		NewsTags.Add ("hat trick");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS149";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("hat trick");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS150";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("goleador");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS151";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("goleador");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS152";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		// Because tags are compared whole, gol matches only these gol entries and their twins at
		// NEWS175 and NEWS176, never the goleador ones.
		NewsTags.Add ("gol");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS153";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("gol");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS154";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("ajudou");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS155";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("ajudou");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS156";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("apagada");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS157";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("apagada");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS158";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		// NEWS158 and NEWS181 carry draw where other result entries carry home or away. A query of
		// matchA, result, draw, league and cup scores both at 5 and returns index 157 or 180,
		// while the home and away result entries reach only 4.
		NewsTags.Add ("draw");
		NewsTags.Add ("league");
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});





		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS159";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS160";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS161";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});


		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS162";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS163";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS164";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS165";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS166";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS167";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("home");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS168";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("win");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS169";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("loss");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS170";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("team");
		NewsTags.Add ("draw");
		NewsTags.Add ("away");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS171";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("hat trick");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS172";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("hat trick");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS173";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("goleador");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS174";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("goleador");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS175";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("gol");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS176";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("gol");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS177";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("ajudou");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS178";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("ajudou");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS179";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("apagada");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS180";
		NewsImageID = 0;
		NewsTags.Add ("match");
		NewsTags.Add ("player");
		NewsTags.Add ("apagada");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		NewsID ++;
		NewsTags = new List<string>();
		NewsKey = "NEWS181";
		NewsImageID = 0;
		NewsTags.Add ("matchA");
		NewsTags.Add ("result");
		NewsTags.Add ("draw");
		NewsTags.Add ("league");
		NewsTags.Add ("cup");
		NewsList_.Add(new News(){NewsID = NewsID, NewsKey = NewsKey, NewsTags = NewsTags, NewsImageID = NewsImageID});

		// The list comes back in build order, which is why an index into it doubles as the NewsID
		// of the entry at that position.
		return NewsList_;
	}


	/// <summary>
	/// Builds 46 rows for weeks 0 to 45, each with LeagueID 0. Like NewsList, it allocates a new
	/// list and new arrays on every call, so changes a caller makes to one result never reach
	/// another.
	/// </summary>
	public List<WeekSubject> WeekSubjects(){
		List<WeekSubject> WeekSubjects_ = new List<WeekSubject>();
		
		// Each block below assigns new arrays before adding, so no two rows share an array and
		// editing one row's tags affects only that row.
		int Week = 0;
		string[] NewsATag = new string[]{};
		string[] NewsBTag = new string[]{};
		int LeagueID = 0;

		Week = 0;
		// Week 0 uses preseason and world for both slots. Bucket 2 then holds indices 12, 71, 72,
		// 73 and 74, so each slot draws one of those five at random, possibly the same one twice.
		NewsATag = new string[]{"preseason", "world"};
		NewsBTag = new string[]{"preseason", "world"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 1;
		// NewsATag matches NEWS71 on all three tags and NewsBTag matches NEWS12 on all three. This
		// week always yields indices 70 and 11, with no randomness.
		NewsATag = new string[]{"preseason", "league", "slota"};
		NewsBTag = new string[]{"preseason", "league", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 2;
		// Returns index 13 for NewsATag and 14 for NewsBTag, each the only entry scoring 2, ahead
		// of the many that score 1 on leader alone.
		NewsATag = new string[]{"leader", "firstround"};
		NewsBTag = new string[]{"last", "firstround"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 3;
		// The common pattern of league plus leader for NewsATag and league plus stats for NewsBTag
		// ties 70 and 71 entries at score 2 respectively, so those weeks draw widely at random.
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 4;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 5;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});


		Week = 6;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 7;
		// Week 7 uses NewsATag for the cup round1 slota entry and NewsBTag for league news, and
		// week 8 swaps the roles. Round 1 is thus spread across two weeks, one slot each, while
		// rounds 2 to 6 put both slots in one week.
		NewsATag = new string[]{"cup", "round1", "slota"};
		NewsBTag = new string[]{"league", "leader"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});


		Week = 8;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"cup", "round1", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 9;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 10;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 11;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 12;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 13;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 14;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 15;
		// The later cup rounds land on weeks 15, 22, 29, 36 and 43, seven weeks apart, with slota
		// in NewsATag and slotb in NewsBTag. Each slot matches exactly one entry at score 3.
		NewsATag = new string[]{"cup", "round2", "slota"};
		NewsBTag = new string[]{"cup", "round2", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 16;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 17;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 18;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 19;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 20;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 21;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 22;
		NewsATag = new string[]{"cup", "round3", "slota"};
		NewsBTag = new string[]{"cup", "round3", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 23;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 24;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 25;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 26;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 27;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 28;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 29;
		NewsATag = new string[]{"cup", "round4", "slota"};
		NewsBTag = new string[]{"cup", "round4", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 30;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 31;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 32;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 33;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 34;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 35;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 36;
		NewsATag = new string[]{"cup", "round5", "slota"};
		NewsBTag = new string[]{"cup", "round5", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 37;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 38;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 39;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 40;
		NewsATag = new string[]{"league", "leader"};
		NewsBTag = new string[]{"league", "stats"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 41;
		// Weeks 41 and 42 carry identical tag sets, so both weeks select NEWS126 and NEWS127
		// (indices 125 and 126).
		NewsATag = new string[]{"league", "final", "slota"};
		NewsBTag = new string[]{"league", "final", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 42;
		NewsATag = new string[]{"league", "final", "slota"};
		NewsBTag = new string[]{"league", "final", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 43;
		NewsATag = new string[]{"cup", "round6", "slota"};
		NewsBTag = new string[]{"cup", "round6", "slotb"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 44;
		NewsATag = new string[]{"award", "league"};
		// The award-only NewsBTag of weeks 44 and 45 matches only NEWS69 and NEWS70, each at score
		// 1, so one of indices 68 or 69 is returned at random.
		NewsBTag = new string[]{"award"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		Week = 45;
		NewsATag = new string[]{"award", "world"};
		NewsBTag = new string[]{"award"};
		LeagueID = 0;
		WeekSubjects_.Add(new WeekSubject(){Week = Week, LeagueID = LeagueID, NewsATag = NewsATag, NewsBTag = NewsBTag});

		// Rows are in week order from 0, so a week number works as a list index only from 0 to 45;
		// any higher week has no row here.
		return WeekSubjects_;
	}

	/// <summary>
	/// Scores every catalogue entry by how many of its tags equal any of the five arguments. It
	/// then returns a random index from the highest non-empty score bucket, trying 5 down to 1, or
	/// 0 when no entry matches anything. Null or a word found on no entry simply adds nothing.
	/// </summary>
	public int GetNewsID(string tag1, string tag2, string tag3, string tag4, string tag5){
		// Rebuilds the whole catalogue on each call. The returned index points into this fresh
		// list and equals the entry's NewsID only because NewsList assigns IDs in list order.
		List<News> NewsList_ = NewsList();
		// One list of entry indices per score from 1 to 5. Entries scoring 0 go into none of them.
		List<int> newsCount1 = new List<int>();
		List<int> newsCount2 = new List<int>();
		List<int> newsCount3 = new List<int>();
		List<int> newsCount4 = new List<int>();
		List<int> newsCount5 = new List<int>();
		int newsID = 0;
		// Walks entries by position, and that position, not the entry's NewsID field, is what gets
		// stored and returned.
		for(int i = 0; i < NewsList_.Count; i++){
			// nCount adds one for every equal pair of entry tag and argument, so passing the same
			// word twice counts it twice. If tag1 and tag2 are both league, a league-tagged entry
			// gets 2 from that single tag.
			int nCount = 0;
			for(int k = 0; k < NewsList_[i].NewsTags.Count; k++){
				if(tag1 == NewsList_[i].NewsTags[k]){nCount += 1;}
				if(tag2 == NewsList_[i].NewsTags[k]){nCount += 1;}
				if(tag3 == NewsList_[i].NewsTags[k]){nCount += 1;}
				if(tag4 == NewsList_[i].NewsTags[k]){nCount += 1;}
				if(tag5 == NewsList_[i].NewsTags[k]){nCount += 1;}
			}
			// Only totals 1 to 5 are kept. A total above 5, which can arise only when arguments
			// repeat, falls through every branch and leaves that entry out of the choice.
			if(nCount == 1){
				newsCount1.Add(i);
			}else if(nCount == 2){
				newsCount2.Add(i);
			}else if(nCount == 3){
				newsCount3.Add(i);
			}else if(nCount == 4){
				newsCount4.Add(i);
			}else if(nCount == 5){
				newsCount5.Add(i);
			}
		}
		// Buckets are tried from highest score down, so one entry at score 3 beats any number at
		// score 2. For cup, round2, slota, the score-3 bucket holds only index 20, and the entries
		// scoring 1 on cup or slota never compete.
		if(newsCount5.Count > 0){
			// Unity's integer Random.Range excludes its upper bound, so rand runs from 0 to Count
			// - 1 and always indexes inside the bucket, with each entry equally likely.
			int rand = Random.Range(0, newsCount5.Count);
			newsID = newsCount5[rand];
		}else if(newsCount4.Count > 0){
			int rand = Random.Range(0, newsCount4.Count);
			newsID = newsCount4[rand];
		}else if(newsCount3.Count > 0){
			int rand = Random.Range(0, newsCount3.Count);
			newsID = newsCount3[rand];
		}else if(newsCount2.Count > 0){
			int rand = Random.Range(0, newsCount2.Count);
			newsID = newsCount2[rand];
		}else if(newsCount1.Count > 0){
			int rand = Random.Range(0, newsCount1.Count);
			newsID = newsCount1[rand];
		}else{
			// With no tag matched anywhere, index 0 is returned. That is the same value a real
			// pick of NEWS1 produces, so the caller always gets a usable index but cannot tell the
			// two cases apart from it.
			newsID = 0;
		}
		return newsID;
	}


	//Custom Fields Replaces 
	public string CustomFieldsReplace(string newsText, int leagueID){
		// Replaces placeholder words in newsText one Replace at a time and returns the result.
		// leagueID feeds every league lookup and must be a valid index into dataManager.Leagues().
		// teams holds Teams(99) and is indexed by the team IDs the cup lookups return.
		List<DataManager.Team> teams = dataManager.Teams(99);
		// Replace is ordinal, case-sensitive and replaces every occurrence, so placeholders must
		// appear in lower case exactly as written here. Each getter runs even when its placeholder
		// is absent, so a failing lookup throws for any text.
		string _newsText = newsText.Replace("playername", dataManager.GetPlayerName());
		// leagueleadername does not contain leaguename, so replacing it before leaguename near the
		// end leaves no partial match behind.
		_newsText = _newsText.Replace("leagueleadername", dataManager.GetLeaderName(leagueID));
		_newsText = _newsText.Replace("leaderwins", dataManager.GetLeaderWins(leagueID).ToString());
		_newsText = _newsText.Replace("leaderpoints", dataManager.GetLeaderPoints(leagueID).ToString());
		_newsText = _newsText.Replace("leadergoalspro", dataManager.GetLeaderGoalsPro(leagueID).ToString());
		// leadergoalspro must be replaced before leadergoals because the shorter word is a prefix
		// of the longer. With 12 goals, the reverse order would turn leadergoalspro into 12pro.
		// Both words receive the same GetLeaderGoalsPro value.
		_newsText = _newsText.Replace("leadergoals", dataManager.GetLeaderGoalsPro(leagueID).ToString());
		_newsText = _newsText.Replace("leaderloss", dataManager.GetLeaderLoss(leagueID).ToString());
		_newsText = _newsText.Replace("leaguesecondleader", dataManager.GetSecondLeaderName(leagueID));
		// leaguelast is replaced before lastpoints further down. In text like leaguelastpoints,
		// the leaguelast part is consumed first and the trailing points is left as plain text.
		_newsText = _newsText.Replace("leaguelast", dataManager.GetLastName(leagueID));
		_newsText = _newsText.Replace("lastlosses", dataManager.GetLastLosses(leagueID).ToString());
		_newsText = _newsText.Replace("lastgoalscon", dataManager.GetLastGoalsCon(leagueID).ToString());
		_newsText = _newsText.Replace("bestattackname", dataManager.GetBestAttackName(leagueID));
		_newsText = _newsText.Replace("bestattackgoals", dataManager.GetBestAttackGoals(leagueID).ToString());
		_newsText = _newsText.Replace("bestdefencename", dataManager.GetBestDeffenceName(leagueID));
		_newsText = _newsText.Replace("bestdefencegoals", dataManager.GetBestDeffenceGoals(leagueID).ToString());
		_newsText = _newsText.Replace("pointsdiferenceleadersecond", dataManager.GetPointsDifferenceLeaderSecond(leagueID).ToString());
		_newsText = _newsText.Replace("lastpoints", dataManager.GetLastPoints(leagueID).ToString());
		// The season number comes from dataManager.Season() and is inserted with ToString, so it
		// appears in plain digits with no padding.
		_newsText = _newsText.Replace("seasonnumber", dataManager.Season().ToString());
		// Cup placeholders are filled only for league IDs below 10. For higher IDs, the cup words
		// stay in the text as they are.
		if(leagueID < 10){
			// Week thresholds gate each cup stage: semifinal names after week 14, the final
			// pairing and first-game score after week 28, and the champion and deciding score
			// after week 42. Before a threshold, those placeholder words remain unreplaced.
			if(dataManager.Week() > 14){
				// Each name comes from indexing teams with the ID that GetWinnerTeamID returns for
				// the given pair of numbers, so that ID must be a valid index into Teams(99).
				// cupfinalteama is not contained in cupsemifinalteama, so the later final
				// replacements cannot consume these.
				_newsText = _newsText.Replace("cupsemifinalteama", teams[dataManager.GetWinnerTeamID(leagueID, 0, 4)].TeamName);
				_newsText = _newsText.Replace("cupsemifinalteamb", teams[dataManager.GetWinnerTeamID(leagueID, 1, 5)].TeamName);
				_newsText = _newsText.Replace("cupsemifinalteamc", teams[dataManager.GetWinnerTeamID(leagueID, 2, 6)].TeamName);
				_newsText = _newsText.Replace("cupsemifinalteamd", teams[dataManager.GetWinnerTeamID(leagueID, 3, 7)].TeamName);
			}
			if(dataManager.Week() > 28){
				_newsText = _newsText.Replace("cupfinalteama", teams[dataManager.GetWinnerTeamID(leagueID, 8, 10)].TeamName);
				_newsText = _newsText.Replace("cupfinalteamb", teams[dataManager.GetWinnerTeamID(leagueID, 9, 11)].TeamName);
				// Cup match 12 supplies the first-game score as home-away, so scores 2 and 1 give
				// 2-1, plus both team names. cupfinalscoregame1 must be replaced before its prefix
				// cupfinalscore, and since week above 42 implies week above 28, this line always
				// runs first.
				_newsText = _newsText.Replace("cupfinalscoregame1", dataManager.CupMatches(leagueID)[12].ScoreHome.ToString() + "-" + dataManager.CupMatches(leagueID)[12].ScoreAway.ToString());
				_newsText = _newsText.Replace("cupfinalhometeamgame1", teams[dataManager.CupMatches(leagueID)[12].HomeTeamID].TeamName);
				_newsText = _newsText.Replace("cupfinalawayteamgame1", teams[dataManager.CupMatches(leagueID)[12].AwayTeamID].TeamName);
			}
			if(dataManager.Week() > 42){
				// The champion's ID comes from GetWinnerTeamID with 12 and 13, and cupfinalscore
				// below takes its score from cup match 13 in the same home-away form.
				_newsText = _newsText.Replace("cupchampion", teams[dataManager.GetWinnerTeamID(leagueID, 12, 13)].TeamName);
				_newsText = _newsText.Replace("cupfinalscore", dataManager.CupMatches(leagueID)[13].ScoreHome.ToString() + "-" + dataManager.CupMatches(leagueID)[13].ScoreAway.ToString());
			}
		}
		// leaguename and leagueroundsplayed are filled for every league ID, outside the cup gate.
		// Indexing Leagues() with an out-of-range leagueID fails here even when the cup block was
		// skipped.
		_newsText = _newsText.Replace("leaguename", dataManager.Leagues()[leagueID].LeagueName);
		_newsText = _newsText.Replace("leagueroundsplayed", dataManager.GetMatchesPlayed(leagueID).ToString());
		// A currentHomeTeam of 99 or more skips the three current-match placeholders and leaves
		// them in the text. Only the home ID is tested, so currentAwayTeam must also be a valid
		// index into Teams(99) whenever the home ID is below 99.
		if(GameManager.instance.currentHomeTeam < 99){
			_newsText = _newsText.Replace("currenthometeam", dataManager.Teams(99)[GameManager.instance.currentHomeTeam].TeamName);
			_newsText = _newsText.Replace("currentawayteam", dataManager.Teams(99)[GameManager.instance.currentAwayTeam].TeamName);
			// The stadium name is looked up by the home team's ID, so TeamStadiumName must have an
			// entry at every home ID below 99.
			_newsText = _newsText.Replace("currentstadium", GameManager.instance.TeamStadiumName[GameManager.instance.currentHomeTeam]);
		}
		// The player's team name comes from Teams(99) at PlayerTeamID(). playerteam shares only
		// the word player with playername and playergoals, so their relative order does not change
		// the result.
		_newsText = _newsText.Replace("playerteam", dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName);
		// characterGoals is read from MatchManager.instance at call time, so the text shows
		// whatever that manager holds when the news is built. If no MatchManager instance exists,
		// this line fails.
		_newsText = _newsText.Replace("playergoals", MatchManager.instance.characterGoals.ToString());
		// The week number is inserted as dataManager.Week() stands at call time, the same value
		// that gated the cup blocks above.
		_newsText = _newsText.Replace("weeknumber", dataManager.Week().ToString());
		return _newsText;
	}
}
