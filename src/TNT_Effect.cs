/*
 * Empty MonoBehaviour with no members; attaching it adds no behaviour.
 */
using UnityEngine;

public class TNT_Effect : MonoBehaviour
{
}
