// Stand-in for the Standard Assets SmoothFollow camera: eases toward a point behind and above its target and looks at it.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
		public float distance = 10f;
		public float height = 5f;
		public float damping = 3f;

		void Update ()
		{
			if (target == null) return;
			Vector3 goal = target.position - target.forward * distance + Vector3.up * height;
			transform.position = Vector3.Lerp(transform.position, goal, damping * Time.deltaTime);
			transform.LookAt(target.position);
		}
	}
}
