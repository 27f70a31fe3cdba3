/*
 * Stand-in for 2D Toolkit's tk2dButton: a plain behaviour; the scripts only add effects to its object.
 */
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
