/*
 * A MonoBehaviour type declaring no members of its own.
 */
using UnityEngine;

public class wugui_paodao : MonoBehaviour
{
}
