/*
 * When a collider tagged Player enters this trigger, the nitro boost button is shown; the nitro
 * bottle is hidden on any entering collider, tagged or not.
 */
using System;
using UnityEngine;

[Serializable]
public class NitroBoostTrigger : MonoBehaviour
{
    public GameObject NitroBoostButton;
    public GameObject NitroBottle;

    public virtual void OnTriggerEnter(Collider Player)
    {
        if (Player.gameObject.tag == "Player")
        {
            this.NitroBoostButton.gameObject.SetActive(true);
        }
        this.NitroBottle.gameObject.SetActive(false);
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
        }
    }
}
