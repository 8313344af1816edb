/*
 * Data persisted by SaveManager; a new save starts with gold at 123.
 */
using UnityEngine;

public class SaveState
{
    public int gold = 123;
}
