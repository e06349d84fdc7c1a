/*
 * An empty MonoBehaviour with no fields and no code.
 */
using UnityEngine;
using Heyzap;

public class LoadingAdds : MonoBehaviour {
}
