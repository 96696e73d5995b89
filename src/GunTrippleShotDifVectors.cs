/*
 * Same burst as its base class; it overrides nothing.
 */
using UnityEngine;

public class GunTrippleShotDifVectors : GunTrippleShot
{
}
