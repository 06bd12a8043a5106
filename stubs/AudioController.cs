// Plain stand-in for the AudioController sound toolkit, a sound device's driver that can't be had:
// each call is kept in Played, where a run can read what was asked to play.
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
    public static readonly List<(string audioID, Transform parentObj, float volume)> Played = new List<(string, Transform, float)>();

    public static void Play(string audioID, float volume, float delay, float startTime) => Played.Add((audioID, null, volume));

    public static void Play(string audioID, Transform parentObj, float volume, float delay, float startTime) =>
        Played.Add((audioID, parentObj, volume));
}
