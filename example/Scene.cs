// The game's scene, built in code as Unity would load it: the managers, the UI widgets and panels,
// the buttons, the camera, the pitch with both teams and the training ground. The example and the
// tests build it with this class.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene {
	// The pitch: x from -W (west) to W (east), z from -L (south) to L (north); the home side attacks
	// north. Goals are 2 * G wide. Everything of the match sits under SoccerMatch, at the origin.
	public const float W = 14f, L = 22f, G = 3f, BallRadius = 0.15f;
	// The training ground, away from the pitch.
	public static readonly Vector3 TrainingGround = new Vector3(100f, 0f, 0f);

	public static GUIManager Gui;
	public static GameManager Game;
	public static MatchManager Match;
	public static DataManager Data;
	public static AudioManager Audio;
	public static GameObject Ball;
	public static GameObject TrainingBall;
	public static Camera ViewportCamera;
	public static Dictionary<ClickType, ClickManager> Buttons = new Dictionary<ClickType, ClickManager>();
	static ClickManager continueMenu;

	// Sizes of the GUIManager arrays, as the code indexes them.
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int> {
		{"LeagueStandingTeams", 10}, {"LeagueStandingStats", 10}, {"LeagueCalendar", 90}, {"CupTeamsLabel", 15},
		{"CupResultsLabels", 28}, {"RelationLabels", 6}, {"RelationSliders", 6}, {"MatchStatsHomeLabel", 6},
		{"MatchStatsAwayLabel", 6}, {"PlayerStatsTrophySprites", 21}, {"FootagramPhotos", 11}
	};

	static readonly Color[] palette = {
		new Color(0.8f, 0.1f, 0.1f), new Color(0.1f, 0.2f, 0.7f), new Color(0.1f, 0.6f, 0.2f), new Color(1f, 0.85f, 0.1f),
		new Color(0.1f, 0.1f, 0.1f), new Color(1f, 1f, 1f), new Color(0.5f, 0.1f, 0.5f), new Color(1f, 0.5f, 0f),
		new Color(0.4f, 0.7f, 1f), new Color(0.5f, 0.3f, 0.1f)
	};

	/// <summary>
	/// Forgets the previous scene (Host.Reset; PlayerPrefs stay) and builds a new one. Awake runs
	/// as each component is added; Start and the rest come with the first frames.
	/// </summary>
	public static void Build() {
		Host.Reset();
		Buttons.Clear();

		// Managers. DataManager first: NewsManager reads it in Awake.
		Data = Add<DataManager>("DataManager");
		NewsManager news = Add<NewsManager>("NewsManager");
		Add<SoomlaManager>("SoomlaManager");
		Add<EffectsManager>("EffectsManager");
		Add<MissionManager>("MissionManager");
		Add<DayoffManager>("DayoffManager");
		Add<InterviewManager>("InterviewManager");
		Add<AdManager>("AdManager");
		FootzapManager footzap = Add<FootzapManager>("FootzapManager");
		Audio = Add<AudioManager>("AudioManager");
		Match = Add<MatchManager>("MatchManager");
		// No match is being played until one starts.
		Match.stopedGame = true;
		Game = Add<GameManager>("GameManager");
		Gui = Add<GUIManager>("GUIManager");

		// Sounds: music and the crowd loop loop; the effects last a clip.
		Audio.ThemeSongAudioSource = Sound("ThemeSong", 0);
		Audio.DayoffSongAudioSource = Sound("DayoffSong", 0);
		Audio.KickAudioSource = Sound("Kick", 0.4f);
		Audio.PassAudioSource = Sound("Pass", 0.4f);
		Audio.TorcidaLoopAudioSource = Sound("TorcidaLoop", 0);
		Audio.TorcidaGolAudioSource = Sound("TorcidaGol", 3f);
		Audio.SuccessAudioSource = Sound("Success", 1f);
		Audio.ApitoLongoAudioSource = Sound("ApitoLongo", 1.5f);
		Audio.ApitoDuploAudioSource = Sound("ApitoDuplo", 2f);

		// Camera rig with the main camera; the viewport camera of the customization view.
		GameObject rig = Obj("CameraRig", null, new Vector3(-0.83f, 10f, 1.67f));
		GameObject cam = Obj("Main Camera", rig, Vector3.zero);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<Animator>();

		// Buttons, one per ClickType; they stay on, a press goes through when the collider is on.
		GameObject buttons = Obj("Buttons", null, Vector3.zero);
		foreach (ClickType t in Enum.GetValues(typeof(ClickType))) {
			GameObject b = Obj(t.ToString(), buttons, Vector3.zero);
			b.AddComponent<BoxCollider>();
			ClickManager c = b.AddComponent<ClickManager>();
			c.clickType = t;
			Buttons[t] = c;
		}
		// The initial menu's Continue is a button of its own (off without a saved game); the
		// Continue buttons of the career's screens stay on.
		GameObject menu = Obj("ContinueGameMenu", buttons, Vector3.zero);
		Gui.ContinueButtonObject = menu.AddComponent<BoxCollider>();
		continueMenu = menu.AddComponent<ClickManager>();
		continueMenu.clickType = ClickType.ContinueGame;
		Gui.FootzapAnswerAOption = Add<UILabel>("FootzapAnswerAOption", Buttons[ClickType.FootzapAnswerA].gameObject);
		Gui.FootzapAnswerBOption = Add<UILabel>("FootzapAnswerBOption", Buttons[ClickType.FootzapAnswerB].gameObject);
		Gui.FootzapAnswerCOption = Add<UILabel>("FootzapAnswerCOption", Buttons[ClickType.FootzapAnswerC].gameObject);
		Gui.DayoffProductsIDs = new string[11];
		for (int i = 0; i < 11; i++) Gui.DayoffProductsIDs[i] = "dayoff_" + (char)('a' + i);

		// Customization view: 21 hairs, 5 bodies, 10 boots (the first of each showing) and the
		// viewport markers, in screen pixels, as the world maps to the screen one to one.
		Game.CustomCharacterObject = Obj("CustomCharacter", null, Vector3.zero);
		Game.PlayerHairs = Looks(Game.CustomCharacterObject, "Hair", 21, true);
		Game.PlayerBodies = Looks(Game.CustomCharacterObject, "Body", 5, true);
		Game.PlayerShoes = Looks(Game.CustomCharacterObject, "Boots", 10, true);
		UIViewport viewport = Add<UIViewport>("ViewportCamera");
		viewport.topLeft = Obj("ViewTopLeft", Game.CustomCharacterObject, new Vector3(400f, 650f, 0f)).transform;
		viewport.bottomRight = Obj("ViewBottomRight", Game.CustomCharacterObject, new Vector3(880f, 50f, 0f)).transform;
		ViewportCamera = viewport.GetComponent<Camera>();
		Game.CustomCharacterObject.SetActive(false);

		// Joysticks: home and away under one object (moved off screen while watching), training apart;
		// each with its D-pad on itself, where the managers find it even while it is off.
		Gui.JoysticObject = Obj("Joystick", null, Vector3.zero);
		Gui.JoysticObjectHome = Obj("JoystickHome", Gui.JoysticObject, Vector3.zero);
		Gui.JoysticObjectAway = Obj("JoystickAway", Gui.JoysticObject, Vector3.zero);
		Gui.JoysticObjectTraining = Obj("JoystickTraining", null, Vector3.zero);

		// Every other GUIManager field: panels (a tween showing an inactive panel), widgets, objects.
		GameObject widgets = Obj("Widgets", null, Vector3.zero);
		foreach (FieldInfo f in typeof(GUIManager).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue(Gui) != null) continue;
			Type t = f.FieldType;
			if (t.IsArray && t.GetElementType() != typeof(string)) {
				int n = sizes.ContainsKey(f.Name) ? sizes[f.Name] : 1;
				Array a = Array.CreateInstance(t.GetElementType(), n);
				for (int i = 0; i < n; i++) a.SetValue(Make(t.GetElementType(), f.Name + "[" + i + "]", widgets), i);
				f.SetValue(Gui, a);
			} else if (t == typeof(GameObject) || t == typeof(UIPlayTween) || t.IsSubclassOf(typeof(Component))) {
				f.SetValue(Gui, Make(t, f.Name, widgets));
			}
		}

		news.newsPhotos = new GameObject[] { Obj("NewsPhotoA", widgets, Vector3.zero), Obj("NewsPhotoB", widgets, Vector3.zero), Obj("NewsPhotoC", widgets, Vector3.zero) };
		footzap.ContactPictures = new UISprite[footzap.ContactName.Length];
		for (int i = 0; i < footzap.ContactName.Length; i++) {
			footzap.ContactPictures[i] = Add<UISprite>("ContactPicture" + i, widgets);
			footzap.ContactPictures[i].spriteName = "contact_" + footzap.ContactName[i].ToLower();
		}

		// Clubs: kit colours and stadiums for the 100 clubs; the kit and stadium materials.
		List<DataManager.Team> teams = Data.Teams(99);
		Game.TeamMaterialCorA = new Color[100];
		Game.TeamMaterialCorB = new Color[100];
		Game.TeamMaterialCorC = new Color[100];
		Game.TeamStadiumName = new string[100];
		for (int i = 0; i < 100; i++) {
			Game.TeamMaterialCorA[i] = palette[i % 10];
			Game.TeamMaterialCorB[i] = palette[(i % 10 + 1 + (i / 10) % 9) % 10];
			Game.TeamMaterialCorC[i] = i % 2 == 0 ? Color.white : Color.black;
			string name = teams[i].TeamName;
			int cut = name.LastIndexOf(' ');
			if (cut > 0 && name.Length - cut == 3 && name.Substring(cut + 1).ToUpper() == name.Substring(cut + 1)) name = name.Substring(0, cut);
			Game.TeamStadiumName[i] = name + " Stadium";
		}
		Game.HomeMaterialCorA = Mat("HomeCorA"); Game.HomeMaterialCorB = Mat("HomeCorB"); Game.HomeMaterialCorC = Mat("HomeCorC");
		Game.AwayMaterialCorA = Mat("AwayCorA"); Game.AwayMaterialCorB = Mat("AwayCorB"); Game.AwayMaterialCorC = Mat("AwayCorC");
		Game.StadiumMaterialA = Mat("StadiumA"); Game.StadiumMaterialB = Mat("StadiumB"); Game.StadiumMaterialC = Mat("StadiumC");

		// Scenery.
		Game.Cenarios = new GameObject[] { Obj("Stadium", null, Vector3.zero), Obj("StadiumNight", null, Vector3.zero), Obj("TrainingCenter", null, Vector3.zero) };
		Game.FansObject = Obj("Fans", null, Vector3.zero);
		Game.SelectUniformsObject = Obj("SelectUniforms", null, Vector3.zero);
		Game.SelectUniformsObject.SetActive(false);
		Game.StadiumFireworksObject = Obj("StadiumFireworks", null, Vector3.zero);
		Game.StadiumFireworksObject.SetActive(false);

		BuildPitch();
		BuildTraining();
	}

	/// <summary>
	/// Presses a button as a finger would (Continue on the initial menu: the menu's own): nothing
	/// happens while its collider is off. Returns whether the press went through.
	/// </summary>
	public static bool Press(ClickType t) {
		ClickManager b = t == ClickType.ContinueGame && Gui.gameState == GameState.InitialMenu ? continueMenu : Buttons[t];
		if (!b.GetComponent<Collider>().enabled) return false;
		b.ClickAction();
		return true;
	}

	static void BuildPitch() {
		GameObject match = Obj("SoccerMatch", null, Vector3.zero);
		Game.SoccerMatch = match;

		Ball = Obj("Ball", match, new Vector3(0f, BallRadius, 0f));
		Ball.layer = 8;
		// The drag makes a kick of velocity v roll about |v| far, the length the players kick for.
		Ball.AddComponent<Rigidbody>().drag = 1f;
		SphereCollider ballCollider = Ball.AddComponent<SphereCollider>();
		ballCollider.radius = BallRadius;
		Game.ballObject = Ball;

		// Three limits: 0 the north-east corner, 1 the west touchline, 2 the south goal line.
		Transform[] limits = {
			Obj("LimitNorthEast", match, new Vector3(W, 0f, L)).transform,
			Obj("LimitWest", match, new Vector3(-W, 0f, 0f)).transform,
			Obj("LimitSouth", match, new Vector3(0f, 0f, -L)).transform
		};

		// The out-of-play triggers, 6 deep and tall, so no kick goes through or over them.
		const float d = 6f;
		Limit(FieldLimitsTrigger.LimitTypes.LateralLeste, match, ballCollider, W + d / 2, 0f, d, 2 * L);
		Limit(FieldLimitsTrigger.LimitTypes.LateralOeste, match, ballCollider, -W - d / 2, 0f, d, 2 * L);
		float half = W + d - G;
		Limit(FieldLimitsTrigger.LimitTypes.FundoNorteLeste, match, ballCollider, G + half / 2, L + d / 2, half, d);
		Limit(FieldLimitsTrigger.LimitTypes.FundoNorteOeste, match, ballCollider, -G - half / 2, L + d / 2, half, d);
		Limit(FieldLimitsTrigger.LimitTypes.FundoSulLeste, match, ballCollider, G + half / 2, -L - d / 2, half, d);
		Limit(FieldLimitsTrigger.LimitTypes.FundoSulOeste, match, ballCollider, -G - half / 2, -L - d / 2, half, d);
		Limit(FieldLimitsTrigger.LimitTypes.GolNorte, match, ballCollider, 0f, L + d / 2, 2 * G, d);
		Limit(FieldLimitsTrigger.LimitTypes.GolSul, match, ballCollider, 0f, -L - d / 2, 2 * G, d);

		// Corners 0 SW, 1 SE, 2 NE, 3 NW; goal kicks from the same corners of the goal area.
		float c = 0.5f;
		Match.CornersPosition = new Transform[] {
			Obj("CornerSW", match, new Vector3(-W + c, BallRadius, -L + c)).transform, Obj("CornerSE", match, new Vector3(W - c, BallRadius, -L + c)).transform,
			Obj("CornerNE", match, new Vector3(W - c, BallRadius, L - c)).transform, Obj("CornerNW", match, new Vector3(-W + c, BallRadius, L - c)).transform
		};
		Match.GoalKickPosition = new Transform[] {
			Obj("GoalKickSW", match, new Vector3(-G, BallRadius, -L + 1f)).transform, Obj("GoalKickSE", match, new Vector3(G, BallRadius, -L + 1f)).transform,
			Obj("GoalKickNE", match, new Vector3(G, BallRadius, L - 1f)).transform, Obj("GoalKickNW", match, new Vector3(-G, BallRadius, L - 1f)).transform
		};

		// Goal targets just behind each goal line (the centre first), and each goal's centre.
		GameObject[] northTargets = { Obj("NorthTarget", match, new Vector3(0f, 0.5f, L + 1f)), Obj("NorthTargetW", match, new Vector3(-G + 1f, 0.5f, L + 1f)), Obj("NorthTargetE", match, new Vector3(G - 1f, 0.5f, L + 1f)) };
		GameObject[] southTargets = { Obj("SouthTarget", match, new Vector3(0f, 0.5f, -L - 1f)), Obj("SouthTargetE", match, new Vector3(G - 1f, 0.5f, -L - 1f)), Obj("SouthTargetW", match, new Vector3(-G + 1f, 0.5f, -L - 1f)) };
		GameObject northGoal = Obj("NorthGoal", match, new Vector3(0f, 0f, L));
		GameObject southGoal = Obj("SouthGoal", match, new Vector3(0f, 0f, -L));

		Game.HomeTeam = Team(match, false, limits, northTargets, southGoal);
		Game.AwayTeam = Team(match, true, limits, southTargets, northGoal);
		for (int i = 0; i < 6; i++) {
			Game.HomeTeam[i].GetComponent<SoccerPlayerBehaviour>().otherPlayers = Game.AwayTeam;
			Game.AwayTeam[i].GetComponent<SoccerPlayerBehaviour>().otherPlayers = Game.HomeTeam;
		}
		Game.characterBehaviourHome = Game.HomeTeam[3].GetComponent<SoccerPlayerBehaviour>();
		Game.characterBehaviourAway = Game.AwayTeam[3].GetComponent<SoccerPlayerBehaviour>();
		Gui.JoysticObjectHome.AddComponent<ETCDPad>().controller = Game.HomeTeam[3].GetComponent<CharacterController>();
		Gui.JoysticObjectAway.AddComponent<ETCDPad>().controller = Game.AwayTeam[3].GetComponent<CharacterController>();
		Gui.JoysticObjectHome.SetActive(false);
		Gui.JoysticObjectAway.SetActive(false);

		// Goalkeeper triggers in front of each goal: 0 high right, 1 high centre, 2 high left, 3 low
		// right, 4 low left, right as the keeper faces the field.
		Keeper(match, Game.HomeTeam[0].GetComponent<SoccerPlayerBehaviour>(), -1f, 1f);
		Keeper(match, Game.AwayTeam[0].GetComponent<SoccerPlayerBehaviour>(), 1f, -1f);
	}

	// The six players of one side, in home coordinates (attacking north); the away side is the
	// same turned around. 0 goalkeeper, 1 defender (marks), 2 midfielder (kicks off), 3 forward
	// (the player's character), 4 west and 5 east side players (away: east and west).
	static GameObject[] Team(GameObject match, bool away, Transform[] limits, GameObject[] goalTargets, GameObject goalDefense) {
		float[,] spots = { {0f, -L + 1.5f}, {0f, -12f}, {-3f, -4f}, {3f, 5f}, {-9f, -2f}, {9f, -2f} };
		float[,] offsets = { {1.5f, 0.75f}, {4f, 7f}, {4f, 9f}, {4f, 10f}, {3f, 10f}, {3f, 10f} };
		float[,] starts = { {0f, -L + 1.5f}, {0f, -12f}, {-3f, -5f}, {2f, -2f}, {-9f, -4f}, {9f, -4f} };
		float s = away ? -1f : 1f;
		string side = away ? "Away" : "Home";
		GameObject[] team = new GameObject[6];
		SoccerPlayerBehaviour[] players = new SoccerPlayerBehaviour[6];
		for (int i = 0; i < 6; i++) {
			// The scene position is the formation spot with the ball at the south-west corner;
			// the spot slides by up to twice the offsets as the ball moves north and east.
			team[i] = Obj(side + i, match, new Vector3(s * spots[i, 0] - offsets[i, 0], 0f, s * spots[i, 1] - offsets[i, 1]));
			CharacterController cc = team[i].AddComponent<CharacterController>();
			cc.radius = 0.4f;
			cc.height = 1.8f;
			cc.center = new Vector3(0f, 0.9f, 0f);
			// The marker at the player's feet sits on the player itself: GameManager looks it up while
			// the pitch is off, when a lookup reaches the object itself but not its children.
			team[i].AddComponent<ParticleSystem>();
			GameObject model = Obj(side + i + "Model", team[i], Vector3.zero);
			model.AddComponent<Animator>();
			model.AddComponent<PlayerRotation>();
			PlayerCustomization look = model.AddComponent<PlayerCustomization>();
			look.PlayerHairs = Looks(model, "Hair", 21, false);
			look.PlayerBodies = Looks(model, "Body", 5, false);
			look.PlayerShoes = Looks(model, "Boots", 10, false);

			SoccerPlayerBehaviour p = team[i].AddComponent<SoccerPlayerBehaviour>();
			p.ballObject = Ball;
			p.fieldLimits = limits;
			p.goalTargets = goalTargets;
			p.goalDefense = goalDefense;
			p.startPosition = Obj(side + i + "Start", match, new Vector3(s * starts[i, 0], 0f, s * starts[i, 1]));
			p.PositionOffsetX = offsets[i, 0];
			p.PositionOffsetZ = offsets[i, 1];
			p.SoccerPlayerSpeed = i == 0 ? 3f : 3.5f;
			p.isAway = away;
			p.isGoalkeeper = i == 0;
			p.isManMarking = i == 1;
			p.isStartPlayer = i == 2;
			players[i] = p;
		}
		// Team mates: the four other field players (the goalkeeper's: all five), the next ones first.
		for (int i = 0; i < 6; i++) {
			List<GameObject> mates = new List<GameObject>();
			for (int k = 1; k < 6; k++) {
				int j = 1 + (i + k - 1) % 5;
				if (j != i) mates.Add(team[j]);
			}
			players[i].teamPlayers = mates.ToArray();
		}
		return team;
	}

	static void Limit(FieldLimitsTrigger.LimitTypes type, GameObject match, Collider ball, float x, float z, float sizeX, float sizeZ) {
		GameObject go = Obj(type.ToString(), match, new Vector3(x, 0f, z));
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(sizeX, 20f, sizeZ);
		FieldLimitsTrigger trigger = go.AddComponent<FieldLimitsTrigger>();
		trigger.limitType = type;
		trigger.ballCollider = ball;
	}

	// side: -1 the south goal, 1 the north; right: the world x sign of the keeper's right.
	static void Keeper(GameObject match, SoccerPlayerBehaviour keeper, float side, float right) {
		float[,] zones = { {2f, 1.8f}, {0f, 1.8f}, {-2f, 1.8f}, {2f, 0.3f}, {-2f, 0.3f} };
		for (int i = 0; i < 5; i++) {
			GameObject go = Obj("KeeperTrigger" + (side < 0 ? "South" : "North") + i, match, new Vector3(right * zones[i, 0], zones[i, 1], side * (L - 3.5f)));
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(i == 1 ? 1.6f : 2.4f, i < 3 ? 2.4f : 0.6f, 4f);
			GoalkeeperTrigger trigger = go.AddComponent<GoalkeeperTrigger>();
			trigger.triggerID = i;
			trigger.GoalKeeper = keeper;
		}
	}

	// Ten levels per drill; a level's distances grow with it. The character starts at the level's
	// origin; the goal, the teammate and the opponent lie north of it (+z, the stick's right).
	static void BuildTraining() {
		GameObject ground = Obj("TrainingGround", null, TrainingGround);
		Game.TrainingParentObject = ground;

		TrainingBall = Obj("TrainingBall", ground, new Vector3(0f, BallRadius, 1f));
		TrainingBall.layer = 8;
		TrainingBall.AddComponent<Rigidbody>();
		SphereCollider ballCollider = TrainingBall.AddComponent<SphereCollider>();
		ballCollider.radius = BallRadius;
		Game.ballTrainingObject = TrainingBall;

		GameObject character = Obj("TrainingCharacter", ground, Vector3.zero);
		CharacterController cc = character.AddComponent<CharacterController>();
		cc.radius = 0.4f;
		cc.height = 1.8f;
		cc.center = new Vector3(0f, 0.9f, 0f);
		character.AddComponent<BallControl>().bolaCollider = ballCollider;
		character.AddComponent<TrainingObject>();
		Game.characterBehaviourTraining = character;
		Gui.JoysticObjectTraining.AddComponent<ETCDPad>().controller = cc;

		Game.trainingALevels = new GameObject[10];
		Game.trainingBLevels = new GameObject[10];
		Game.trainingCLevels = new GameObject[10];
		for (int k = 0; k < 10; k++) {
			// Drill 0: a launch from the west, then a shot at the goal; 1: the ball at the feet, a
			// pass to the teammate; 2: the ball at the opponent's feet, to be won.
			Game.trainingALevels[k] = Level(ground, "TrainingA", k, new Vector3(-6f - k * 0.5f, BallRadius, 0f));
			Game.trainingBLevels[k] = Level(ground, "TrainingB", k, new Vector3(0.9f, BallRadius, 0f));
			Game.trainingCLevels[k] = Level(ground, "TrainingC", k, new Vector3(0f, BallRadius, 3.4f + k * 0.3f));
		}
	}

	static GameObject Level(GameObject ground, string drill, int k, Vector3 ball) {
		string name = drill + k;
		GameObject go = Obj(name, ground, Vector3.zero);
		TrainingLevel level = go.AddComponent<TrainingLevel>();
		level.characterStartPoint = Obj(name + "Character", go, Vector3.zero);
		level.ballStartPoint = Obj(name + "Ball", go, ball);
		level.goalObject = Obj(name + "Goal", go, new Vector3(0f, 0.5f, 12f + k));
		level.teammateObject = Obj(name + "Teammate", go, new Vector3(-4f, 0.5f, 7f + k));
		level.opponentObject = Obj(name + "Opponent", go, new Vector3(0f, 0f, 4f + k * 0.3f));
		return go;
	}

	static GameObject Obj(string name, GameObject parent, Vector3 position) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		return Obj(name, parent, Vector3.zero).AddComponent<T>();
	}

	static object Make(Type t, string name, GameObject parent) {
		if (t == typeof(Texture)) return new Texture { name = name };
		GameObject go = Obj(name, parent, Vector3.zero);
		if (t == typeof(GameObject)) return go;
		if (t != typeof(UIPlayTween)) return go.AddComponent(t);
		UIPlayTween tween = go.AddComponent<UIPlayTween>();
		tween.tweenTarget = Obj(name + " panel", parent, Vector3.zero);
		tween.tweenTarget.SetActive(false);
		return tween;
	}

	static GameObject[] Looks(GameObject parent, string kind, int count, bool firstOn) {
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++) {
			items[i] = Obj(kind + i, parent, Vector3.zero);
			items[i].SetActive(firstOn && i == 0);
		}
		return items;
	}

	static AudioSource Sound(string name, float length) {
		AudioSource source = Add<AudioSource>(name);
		source.loop = length == 0;
		if (length > 0) source.clip = AudioClip.Create(name, (int)(length * 44100), 1, 44100, false);
		return source;
	}

	static Material Mat(string name) {
		return new Material { name = name };
	}
}
