// Stand-in for the HoloPlay SDK's depth touch.
using System.Collections.Generic;
using UnityEngine;

namespace HoloPlaySDK;

public class depthTouch(Vector3 localPos) { public Vector3 getLocalPos() => localPos; }

public class depthTouchTarget : MonoBehaviour
{
    public virtual void onDepthTouch(List<depthTouch> touches) { }
    public virtual void onNoDepthTouches() { }
}
