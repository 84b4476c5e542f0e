/*
 * Shares one static flag, ShowButtons, with all scripts through the class.
 */
using UnityEngine;

public class buttonsBatter : MonoBehaviour {
public static bool ShowButtons;
}
