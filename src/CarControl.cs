using System;
using UnityEngine;

[Serializable]
public class CarControl : MonoBehaviour
{
    public float turnSpeed;
    public float acceleration;

    public CarControl()
    {
        this.turnSpeed = 90f;
        this.acceleration = 10f;
    }

    /// <summary>
    /// Each physics step, AxisH turns the heading about Y (turnSpeed degrees a second at full lock)
    /// and AxisV changes the speed along it (acceleration units a second, every second). The
    /// velocity then follows the heading, so a speed set from outside, such as the nitro burst,
    /// lasts until the throttle changes it.
    /// </summary>
    public virtual void FixedUpdate()
    {
        var speed = Vector3.Dot(this.rigidbody.velocity, this.transform.TransformDirection(Vector3.forward)) + CarMain.AxisV * this.acceleration * Time.deltaTime;
        var angles = this.transform.localEulerAngles;
        angles.y = angles.y + CarMain.AxisH * this.turnSpeed * Time.deltaTime;
        this.transform.localEulerAngles = angles;
        this.rigidbody.velocity = this.transform.TransformDirection(Vector3.forward * speed);
    }
}
