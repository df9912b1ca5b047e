/*
 * Static fields shared by all scripts; they keep their values across scene loads.
 */
using UnityEngine;

public class StaticValue : MonoBehaviour
{
    public static int iScore = 10;
    public static float fTime;

    public static GameObject goPlayer;
}
