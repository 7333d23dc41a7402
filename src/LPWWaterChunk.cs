/*
 * Empty component with no fields or per-frame behavior.
 */
using UnityEngine;

public class LPWWaterChunk : MonoBehaviour
{

}
