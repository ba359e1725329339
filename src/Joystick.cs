using UnityEngine;

/// <summary>
/// The on-screen stick, driven by NGUI's press and drag messages.
/// </summary>
public class Joystick : MonoBehaviour
{
	public static Joystick self;

	public bool mPressed;
	public Vector2 center;
	public Vector2 offset;
	public Vector2 position;

	private void Awake()
	{
		self = this;
	}

	private void OnPress(bool pressed)
	{
		mPressed = pressed;
		center = position = UICamera.lastTouchPosition;
		offset = Vector2.Zero;
	}

	private void OnDrag(Vector2 delta)
	{
		position += delta;
		offset = position - center;
	}
}
