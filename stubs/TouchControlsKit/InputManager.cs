// Stand-in for Touch Controls Kit's InputManager: reads the axes and buttons of the on-screen controllers by name.
namespace TouchControlsKit
{
	public static class InputManager
	{
		// The controllers touched in the last touch update, with their axes.
		internal static ControllerData[] touched = new ControllerData[0];

		// "Horizontal" or "Vertical", -1..1; 0 while the controller isn't touched.
		public static float GetAxis (string controllerName, string axisName)
		{
			foreach (ControllerData data in touched)
				if (data.myName == controllerName) return axisName == "Horizontal" ? data.axisX : axisName == "Vertical" ? data.axisY : 0f;
			return 0f;
		}

		// Down while the button is touched.
		public static bool GetButton (string buttonName)
		{
			foreach (ControllerData data in touched)
				if (data.myName == buttonName) return true;
			return false;
		}
	}
}
