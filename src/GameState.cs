/// <summary>
/// The screens of GUIManager, in the order of its panel arrays.
/// </summary>
public enum GameState {
	/// <summary>
	/// Members take implicit values from zero, so each trailing number is one more than the value,
	/// with InitialMenu 0 and GoalCelebration 37; inserting a member shifts every later value.
	/// </summary>
	InitialMenu,			//1
	CupOpening,				//2
	LeagueOpening,			//3
	WorldOpening,			//4
	AwardOpening,			//5
	DayOffOpening,			//6
	Championships,			//7
	TrainingMenu,			//8
	InTraining,				//9
	InTrainingPause,		//10
	TrainingFeedback,		//11
	UniformSelection,		//12
	MatchOpening,			//13
	MatchPlay,				//14
	MatchHalfTime,			//15
	MatchPause,				//16
	MatchEnd,				//17
	Interview,				//18
	Newspapper,				//19
	Relations,				//20
	DayOffMenu,				//21
	DayOff,					//22
	Footagram,				//23
	Footzap,				//24
	Footinder,				//25
	Payments,				//26
	TeamContract,			//27
	SponsorContract,		//28
	NotificationWindow,		//29
	CustomCharacter,		//30
	TeamSelection,			//31
	LanguageSelection,		//32
	PlayerStats,			//33
	GameStats,				//34
	NewGameConfirmation,	//35
	MarketStore,			//36
	WatchGame,				//37 Assist
	GoalCelebration			//38 Assist
}
