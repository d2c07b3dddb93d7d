using System;
using UnityEngine;

[Serializable]
public class CarMain : MonoBehaviour
{
    /// <summary>Steering, -1 (left) to 1 (right), set by the steer and turn buttons.</summary>
    [NonSerialized]
    public static float AxisH;

    /// <summary>Throttle; -1 reverses. Set by the reverse button.</summary>
    [NonSerialized]
    public static float AxisV;

    /// <summary>The player's car, which the nitro and repair buttons act on.</summary>
    [NonSerialized]
    public static CarControl m_Car;

    /// <summary>
    /// CarMain sits on the player's car and points m_Car at that car's CarControl.
    /// </summary>
    public virtual void Start()
    {
        CarMain.m_Car = this.GetComponent(typeof(CarControl)) as CarControl;
    }
}
