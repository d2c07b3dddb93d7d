using System;
using UnityEngine;

[Serializable]
public class CarDamage : MonoBehaviour
{
    /// <summary>The damage taken since the last repair: the sum of the collisions' strengths.</summary>
    public float damage;

    public virtual void OnCollisionEnter(Collision collision)
    {
        this.damage = this.damage + collision.relativeVelocity.magnitude;
    }

    /// <summary>Repairs the car to no damage; the repair button calls it.</summary>
    public virtual void DoBounce()
    {
        this.damage = 0f;
    }
}
