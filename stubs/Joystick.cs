// Stand-in for the mobile Joystick script that ships with the Unity engine, written from its callers:
// Kepce reads position.x and position.y of each stick and moves the stick's transform. The host
// sets position from the player's stick input.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;
}
