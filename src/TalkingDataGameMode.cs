/*
 * Names three modes for UI, gameplay and result screens.
 */
using UnityEngine;

public enum TalkingDataGameMode{
    UIMode,
    GameMode,
    ResultMode
}
