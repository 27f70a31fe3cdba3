/*
 * Stand-in for the Cartoon FX demo's CFX_Demo_Translate: a plain behaviour that the scripts switch off.
 */
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
}
