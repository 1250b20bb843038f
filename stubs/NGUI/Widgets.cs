// Stands in for NGUI's widgets and tweens: UIPlayTween (shows or hides a panel), UILabel,
// UISprite, UISlider and UITexture. Nothing is drawn; the example reads their state.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;

	// Playing forward brings the panel in, playing back takes it out.
	public void Play(bool forward)
	{
		tweenTarget.SetActive(forward);
	}
}

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
	float current;

	public float value
	{
		get { return current; }
		set { current = Mathf.Clamp01(value); }
	}
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}
