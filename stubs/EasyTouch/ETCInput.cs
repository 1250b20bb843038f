// Stands in for Easy Touch Controls: ETCSingleton, ETCInput (registered controls, axes, the
// stick's pressed directions), ETCDPad (moves its character while registered) and ETCAxis.
// There is no touch screen: the host sets ETCInput.HeldDirection.
using System.Collections.Generic;
using UnityEngine;

public class ETCSingleton<T> where T : class, new()
{
	static T made;

	public static T instance
	{
		get {
			if (made == null) made = new T();
			return made;
		}
	}

	protected static void Drop()
	{
		made = null;
	}
}

public class ETCAxis
{
	public string name;
	public float speed = 1f;

	public ETCAxis(string name)
	{
		this.name = name;
	}
}

public class ETCInput : ETCSingleton<ETCInput>
{
	// Held stick direction, x right and y up; zero when nothing is held.
	public static Vector2 HeldDirection;

	List<ETCDPad> controls = new List<ETCDPad>();
	Dictionary<string, ETCAxis> axes = new Dictionary<string, ETCAxis>();

	public ETCInput()
	{
		axes["Horizontal"] = new ETCAxis("Horizontal");
		axes["Vertical"] = new ETCAxis("Vertical");
	}

	// Host part: forgets the input and the held direction.
	public static void ResetHost()
	{
		HeldDirection = Vector2.zero;
		Drop();
	}

	public void RegisterControl(ETCDPad control)
	{
		if (!controls.Contains(control)) controls.Add(control);
	}

	public void UnRegisterControl(ETCDPad control)
	{
		controls.Remove(control);
	}

	public bool IsRegistered(ETCDPad control)
	{
		return controls.Contains(control);
	}

	public ETCAxis Axis(string axisName)
	{
		return axes[axisName];
	}

	public static void SetAxisSensitivity(string axisName, float value)
	{
		instance.Axis(axisName).speed = value;
	}

	static float AxisValue(string axisName)
	{
		if (axisName == "Horizontal") return HeldDirection.x;
		if (axisName == "Vertical") return HeldDirection.y;
		return 0f;
	}

	public static bool GetAxisPressedUp(string axisName) { return AxisValue(axisName) > 0f; }
	public static bool GetAxisPressedDown(string axisName) { return AxisValue(axisName) < 0f; }
	public static bool GetAxisPressedRight(string axisName) { return AxisValue(axisName) > 0f; }
	public static bool GetAxisPressedLeft(string axisName) { return AxisValue(axisName) < 0f; }
}

public class ETCDPad : MonoBehaviour
{
	public CharacterController controller;

	// The stick drives the character the way SoccerPlayerBehaviour reads it for kicks: right is
	// world +z and up is world -x, for the camera along the field's side.
	void Update()
	{
		ETCInput input = ETCInput.instance;
		if (controller == null || !input.IsRegistered(this)) return;
		Vector2 held = ETCInput.HeldDirection;
		if (held == Vector2.zero) return;
		Vector3 move = new Vector3(-held.y * input.Axis("Vertical").speed, 0f, held.x * input.Axis("Horizontal").speed);
		controller.Move(move * Time.deltaTime);
	}
}
