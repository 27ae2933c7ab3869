/*
 * Declares an empty component with no fields, callbacks or behaviour.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
}
