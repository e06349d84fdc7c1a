// Stand-in for Touch Controls Kit's TouchManagerBase: maps the screen's touches onto the named on-screen controllers.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
	public class TouchManagerBase : MonoBehaviour
	{
		// Each on-screen controller (joystick, d-pad, steering or button) by name, with the screen area it covers.
		public Dictionary<string, Rect> controllers = new Dictionary<string, Rect>();

		protected void TouchManagerSetup ()
		{
			InputManager.touched = new ControllerData[0];
		}

		// A touched controller's axes are where its touch lies from the area's centre, -1..1.
		protected void FinalUpdate (int touchCount)
		{
			List<ControllerData> touched = new List<ControllerData>();
			foreach (KeyValuePair<string, Rect> controller in controllers)
			{
				for (int i = 0; i < touchCount; ++i)
				{
					Vector2 position = Input.GetTouch(i).position;
					Rect area = controller.Value;
					if (!area.Contains(position)) continue;
					touched.Add(new ControllerData
					{
						myName = controller.Key,
						axisX = Mathf.Clamp((position.x - area.center.x) * 2f / area.width, -1f, 1f),
						axisY = Mathf.Clamp((position.y - area.center.y) * 2f / area.height, -1f, 1f)
					});
					break;
				}
			}
			InputManager.touched = touched.ToArray();
		}
	}
}
