/*
 * Declares shared types for the touch controls: nine screen anchor positions in a three-by-three
 * grid, three ways of sending messages, and a struct that holds a controller's name with its X and
 * Y axis values.
 */
using UnityEngine;
using AnimationOrTween;

namespace TouchControlsKit
{
    public enum ControllerAnchor : byte
    {
        UpperLeft, UpperCenter, UpperRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        LowerLeft, LowerCenter, LowerRight
    }

    public enum SendingModes : byte { SendMessage, SendMessageUpwards, BroadcastMessage }

    //----------------------------
    /// <summary> Used by : InputManager </summary>
    public struct ControllerData
    {
        internal string myName;
        internal float axisX;
        internal float axisY;
    }

    //----------------------------
}
