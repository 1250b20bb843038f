using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the Footzap chats. A chat has two messages from one contact, three answers to each, and
/// eight relation deltas per answer. GUIManager shows the texts as they are.
/// </summary>
public class FootzapManager : MonoBehaviour {

	public static FootzapManager instance;

	public string[] ContactName = new string[] {"Mom"};
	public UISprite[] ContactPictures;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Builds a new list on every call. Deltas: family, coach, team, energy, fans, fatigue, -, -.
	/// </summary>
	public List<Dialog> Dialogs(){
		List<Dialog> _DialogsList = new List<Dialog>();

		_DialogsList.Add(new Dialog { ContactID = 0,
			MessageAKey = "Hi son! Are you eating well?",
			AnswerA1Key = "Yes mom, the club cook is great.", RelationsA1Impact = new float[]{0.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f},
			AnswerA2Key = "No time to talk, I'm busy.", RelationsA2Impact = new float[]{-0.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f},
			AnswerA3Key = "Come and visit me this week!", RelationsA3Impact = new float[]{0.15f, 0f, 0f, 0f, 0f, 0f, 0f, 0f},
			MessageBKey = "Will you call me after the match?",
			AnswerB1Key = "Of course I will.", RelationsB1Impact = new float[]{0.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f},
			AnswerB2Key = "Maybe, if I score.", RelationsB2Impact = new float[]{0.05f, 0f, 0f, 0f, 0f, 0f, 0f, 0f},
			AnswerB3Key = "Stop asking, mom!", RelationsB3Impact = new float[]{-0.15f, 0f, 0f, 0f, 0f, 0f, 0f, 0f} });

		return _DialogsList;
	}

	public class Dialog {

		public Dialog() {}

		public int ContactID { get; set; }
		public string MessageAKey { get; set; }
		public string MessageBKey { get; set; }
		public string AnswerA1Key { get; set; }
		public string AnswerA2Key { get; set; }
		public string AnswerA3Key { get; set; }
		public string AnswerB1Key { get; set; }
		public string AnswerB2Key { get; set; }
		public string AnswerB3Key { get; set; }
		public float[] RelationsA1Impact { get; set; }
		public float[] RelationsA2Impact { get; set; }
		public float[] RelationsA3Impact { get; set; }
		public float[] RelationsB1Impact { get; set; }
		public float[] RelationsB2Impact { get; set; }
		public float[] RelationsB3Impact { get; set; }
	}
}
