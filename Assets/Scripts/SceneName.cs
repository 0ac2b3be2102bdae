/*
 * Declares an enum whose two members, BikeRace and BikeRaceSnow, identify scenes.
 */
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;

public enum SceneName
{
    BikeRace,
    BikeRaceSnow,
}
