/*
 * A component that holds only an integer, ambPriority, and no message methods.
 */
using UnityEngine;

public class pitchShift : MonoBehaviour
{
    public int ambPriority;
}
