/// <summary>
/// The kind of touch a computer player gives the ball in SoccerPlayerBehaviour.HitBall.
/// </summary>
public enum HitBallTypes {
	First,
	Left,
	Right,
	Pass,
	Shoot,
	Dribble
}
