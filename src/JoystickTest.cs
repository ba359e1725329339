/*
 * Shows the joystick's pressed state, center, offset and position on this object's label every
 * frame.
 */
using UnityEngine;

public class JoystickTest : MonoBehaviour
{
	private UILabel label;
	
	private void Awake()
	{
		label = GetComponent<UILabel>();
	}

	private void Update()
	{
		label.text ="pressed = " + Joystick.self.mPressed + " center = " + Joystick.self.center + " offset = " + Joystick.self.offset + " pos = " + Joystick.self.position;
	}
}
