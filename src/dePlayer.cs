/*
 * Groups per-player UI references, a starting value and two flags, with no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public struct dePlayer
{
    public Button actualButton;
    public int initialValue;
    public bool buttonPressed;
    public bool canPlay;
    public Transform marcador;
    public Transform resultado;
}
