/*
 * Declares the kinds of pickup, of which Health is the only one.
 */
using System;

[Serializable]
public enum PickupType
{
    Health
}
