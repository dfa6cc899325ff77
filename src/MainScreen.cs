/*
 * Holds one static flag, which Scene.Release sets along with the combo score.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour
{
    public static bool isPlay;
}
