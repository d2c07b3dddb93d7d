/*
 * Holds pickup settings; by default a pickup is of Health type, amount 3, with empty AmmoInfo.
 */
using System;
using UnityEngine;

[Serializable]
public class Pickup : MonoBehaviour
{
    public int amount;
    public string AmmoInfo;
    public PickupType pickupType;

    public Pickup()
    {
        this.pickupType = PickupType.Health;
        this.amount = 3;
        this.AmmoInfo = string.Empty;
    }
}
