/*
 * Names eight touch coordinate choices: screen or local space, each in pixels, normalized,
 * centimeters or inches.
 */
using UnityEngine;

public enum TouchCoordSys
{
    SCREEN_PX,
    SCREEN_NORMALIZED,
    SCREEN_CM,
    SCREEN_INCH,
    LOCAL_PX,
    LOCAL_NORMALIZED,
    LOCAL_CM,
    LOCAL_INCH
}
