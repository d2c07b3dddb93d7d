/*
 * Keeps the RepairMenu object active while a collider tagged Player is inside this trigger: it is
 * activated on enter and deactivated on exit, and other colliders change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class RepairMenuTrigger : MonoBehaviour
{
    public GameObject RepairMenu;

    public virtual void OnTriggerEnter(Collider Player)
    {
        if (Player.gameObject.tag == "Player")
        {
            this.RepairMenu.gameObject.SetActive(true);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            this.RepairMenu.gameObject.SetActive(false);
        }
    }
}
