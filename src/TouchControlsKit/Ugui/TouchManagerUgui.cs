/*
 * Calls the base setup once on Awake, then passes the current touch count to the base every frame.
 */
using UnityEngine;

namespace TouchControlsKit.Ugui
{
    public class TouchManagerUgui : TouchManagerBase
    {
        void Awake()
        {
           TouchManagerSetup();
        }

        void Update()
        {
            FinalUpdate(Input.touchCount);
        }
    }
}
