/*
 * Moves MyPlayer to the VehicleExit position both when this component is enabled and when it is
 * disabled, so toggling it either way places the player there.
 */
using System;
using UnityEngine;

[Serializable]
public class MovePlayerCar : MonoBehaviour
{
    public Transform MyPlayer;
    public Transform VehicleExit;

    public virtual void OnDisable()
    {
        this.MyPlayer.transform.position = this.VehicleExit.position;
    }

    public virtual void OnEnable()
    {
        this.MyPlayer.transform.position = this.VehicleExit.position;
    }
}
