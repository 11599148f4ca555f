/*
 * An empty script; callers read only the enabled flag it gets from Behaviour.
 */
using UnityEngine;

public class PasengerHandle : MonoBehaviour {
}
