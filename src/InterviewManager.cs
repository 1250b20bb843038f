/*
 * Supplies a fixed set of three interviews and picks one at random. Each interview has a question
 * key and three answers. Each answer carries a display key, a news key and an eight-value array of
 * adjustments. Interviews rebuilds the whole list on every call, so each caller gets new Interview
 * objects and arrays. Awake publishes the component as InterviewManager.instance, so other code
 * must wait until Awake has run before using it.
 */
using UnityEngine;
using System.Collections.Generic;

public class InterviewManager : MonoBehaviour {

	public static InterviewManager instance;


	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Entries are added in order while _interviewID is raised after each Add. InterviewID
	/// therefore equals the list index: 0, 1 and 2.
	/// </summary>
	public List<Interview> Interviews(){
		List<Interview> _InterviewsList = new List<Interview>();
		int _interviewID = 0;
		string _questionKey = string.Empty;
		string _answerAKey = string.Empty;
		string _answerBKey = string.Empty;
		string _answerCKey = string.Empty;
		// These empty starting values are always overwritten before the first Add, so none of them
		// reaches an Interview.
		float[] _answerAValues = new float[0];
		float[] _answerBValues = new float[0];
		float[] _answerCValues = new float[0];

		string _answerANewsKey = string.Empty;
		string _answerBNewsKey = string.Empty;
		string _answerCNewsKey = string.Empty;

		_questionKey = "questionKey";
		_answerAKey = "answerAKey";
		_answerBKey = "answerBKey";
		_answerCKey = "answerCKey";
		// Each array holds eight entries in the order named by the trailing comment. Answers A and
		// B are exact opposites: index 0 is +0.1 in A and -0.1 in B. A new value must keep eight
		// entries in that same order.
		_answerAValues = new float[]{0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerBValues = new float[]{-0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerCValues = new float[]{0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido

		_answerANewsKey = "answerANewsKey";
		_answerBNewsKey = "answerBNewsKey";
		_answerCNewsKey = "answerCNewsKey";

		_InterviewsList.Add(new Interview { InterviewID = _interviewID, QuestionKey = _questionKey, AnswerAKey = _answerAKey, AnswerBKey = _answerBKey, AnswerCKey = _answerCKey, AnswerAvaluesAdded = _answerAValues, AnswerBvaluesAdded = _answerBValues, AnswerCvaluesAdded = _answerCValues, AnswerANewsKey = _answerANewsKey, AnswerBNewsKey = _answerBNewsKey, AnswerCNewsKey = _answerCNewsKey });
		_interviewID += 1;

		// The second and third interviews reuse the first one's value patterns. Only their keys
		// differ.
		_questionKey = "questionKey2";
		_answerAKey = "answerAKey2";
		_answerBKey = "answerBKey2";
		_answerCKey = "answerCKey2";
		_answerAValues = new float[]{0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerBValues = new float[]{-0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerCValues = new float[]{0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido

		_answerANewsKey = "answerANewsKey2";
		_answerBNewsKey = "answerBNewsKey2";
		_answerCNewsKey = "answerCNewsKey2";

		_InterviewsList.Add(new Interview { InterviewID = _interviewID, QuestionKey = _questionKey, AnswerAKey = _answerAKey, AnswerBKey = _answerBKey, AnswerCKey = _answerCKey, AnswerAvaluesAdded = _answerAValues, AnswerBvaluesAdded = _answerBValues, AnswerCvaluesAdded = _answerCValues, AnswerANewsKey = _answerANewsKey, AnswerBNewsKey = _answerBNewsKey, AnswerCNewsKey = _answerCNewsKey });
		_interviewID += 1;

		_questionKey = "questionKey3";
		_answerAKey = "answerAKey3";
		_answerBKey = "answerBKey3";
		_answerCKey = "answerCKey3";
		_answerAValues = new float[]{0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerBValues = new float[]{-0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido
		_answerCValues = new float[]{0.1f, 0.1f, -0.1f, 0.1f, -0.1f, 0.1f, 0.1f, -0.1f}; //ataque, defesa, meio, lateral, defensivo, ofensivo, contra-ataque, jogo-subido

		_answerANewsKey = "answerANewsKey3";
		_answerBNewsKey = "answerBNewsKey3";
		_answerCNewsKey = "answerCNewsKey3";

		_InterviewsList.Add(new Interview { InterviewID = _interviewID, QuestionKey = _questionKey, AnswerAKey = _answerAKey, AnswerBKey = _answerBKey, AnswerCKey = _answerCKey, AnswerAvaluesAdded = _answerAValues, AnswerBvaluesAdded = _answerBValues, AnswerCvaluesAdded = _answerCValues, AnswerANewsKey = _answerANewsKey, AnswerBNewsKey = _answerBNewsKey, AnswerCNewsKey = _answerCNewsKey });
		_interviewID += 1;

		return _InterviewsList;
	}

	public Interview RandomInterview()
	{
		List<Interview> interviews = Interviews ();
		// The integer Random.Range excludes its upper bound, so with three entries the index is 0,
		// 1 or 2. An empty list would give index 0, which is out of range.
		return interviews [Random.Range (0, interviews.Count)];
	}

	/// <summary>
	/// A plain data holder, filled only through object initializers in Interviews.
	/// </summary>
	public class Interview {

		public Interview() {}

		public int InterviewID { get; set; }
		public string QuestionKey { get; set; }
		public string AnswerAKey { get; set; }
		public string AnswerBKey { get; set; }
		public string AnswerCKey { get; set; }
		/// <summary>
		/// Each answer's array is stored by reference. Changing its elements changes that
		/// Interview's data, but not other interviews, since every entry gets its own new array.
		/// </summary>
		public float[] AnswerAvaluesAdded { get; set; }
		public float[] AnswerBvaluesAdded { get; set; }
		public float[] AnswerCvaluesAdded { get; set; }

		public string AnswerANewsKey { get; set; }
		public string AnswerBNewsKey { get; set; }
		public string AnswerCNewsKey { get; set; }
	}
}
