using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the day-off list. Each entry is one day-off button, and its eight deltas go to
/// DataManager.AddAllRelations when the day is taken.
/// </summary>
public class DayoffManager : MonoBehaviour {

	public static DayoffManager instance;


	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The index is the day-off button id, 0 to 10; id 10, the training ground, is free. The deltas
	/// are family, coach, team, energy, fans, fatigue and two unused; a negative fatigue rests.
	/// </summary>
	public List<Dayoff> Dayoffdialogs(){
		List<Dayoff> _DayoffsList = new List<Dayoff>();

		_DayoffsList.Add(new Dayoff { DayoffID = 0, RelationsImpact = new float[]{0.15f, 0f, 0f, 0.3f, 0f, -0.3f, 0f, 0f} });		//beach trip
		_DayoffsList.Add(new Dayoff { DayoffID = 1, RelationsImpact = new float[]{0.1f, 0f, 0f, 0.1f, 0.05f, -0.1f, 0f, 0f} });	//dinner out
		_DayoffsList.Add(new Dayoff { DayoffID = 2, RelationsImpact = new float[]{0.05f, 0f, 0.05f, 0.05f, 0.1f, -0.05f, 0f, 0f} });	//concert
		_DayoffsList.Add(new Dayoff { DayoffID = 3, RelationsImpact = new float[]{0.2f, -0.05f, 0f, 0.4f, 0f, -0.4f, 0f, 0f} });	//resort weekend
		_DayoffsList.Add(new Dayoff { DayoffID = 4, RelationsImpact = new float[]{0.1f, 0f, 0f, 0.1f, 0f, -0.1f, 0f, 0f} });		//cinema
		_DayoffsList.Add(new Dayoff { DayoffID = 5, RelationsImpact = new float[]{0.05f, 0f, 0f, 0.05f, 0.1f, -0.05f, 0f, 0f} });	//shopping
		_DayoffsList.Add(new Dayoff { DayoffID = 6, RelationsImpact = new float[]{0f, 0f, 0.15f, 0.05f, 0f, -0.05f, 0f, 0f} });	//video games with teammates
		_DayoffsList.Add(new Dayoff { DayoffID = 7, RelationsImpact = new float[]{0.2f, 0f, 0.05f, 0.1f, 0f, -0.1f, 0f, 0f} });	//family barbecue
		_DayoffsList.Add(new Dayoff { DayoffID = 8, RelationsImpact = new float[]{0f, 0f, 0f, 0.05f, 0.15f, -0.05f, 0f, 0f} });	//school visit
		_DayoffsList.Add(new Dayoff { DayoffID = 9, RelationsImpact = new float[]{0f, 0.05f, 0.05f, 0f, 0.2f, 0.05f, 0f, 0f} });	//charity match
		_DayoffsList.Add(new Dayoff { DayoffID = 10, RelationsImpact = new float[]{-0.05f, 0.15f, 0.1f, -0.1f, 0f, 0.1f, 0f, 0f} });	//training ground

		return _DayoffsList;
	}

	public class Dayoff {

		public Dayoff() {}

		public int DayoffID { get; set; }
		public float[] RelationsImpact { get; set; }
	}
}
