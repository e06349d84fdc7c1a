/*
 * Keeps one instance of a prefab as a child of this transform, aligned to its origin. Attach
 * replaces the child only when given a different prefab, destroying the old one first, and returns
 * the current child.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	public GameObject Attach (GameObject prefab)
	{
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform tc = transform;

				mChild = Instantiate(mPrefab, tc.position, tc.rotation) as GameObject;

				Transform ts = mChild.transform;
				ts.parent = tc;
				ts.localPosition = Vector3.zero;
				ts.localRotation = Quaternion.identity;
				ts.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
