/*
 * Adds nothing to GunTrippleShot and behaves exactly as its base.
 */
using UnityEngine;

public class GunForceFiled : GunTrippleShot
{
}
