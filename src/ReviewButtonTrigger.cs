/*
 * Activates the ReviewButton object when a collider tagged Player leaves this trigger; entering
 * does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ReviewButtonTrigger : MonoBehaviour
{
    public GameObject ReviewButton;

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            this.ReviewButton.gameObject.SetActive(true);
        }
    }
}
