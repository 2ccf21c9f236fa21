/*
 * Declares loadPlayerStats, which takes a GoogleApiClient and a bool and returns a PendingResult.
 * Also declares a Result type whose getPlayerStats returns PlayerStats.
 */
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
public interface Stats {

      PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (
                Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1,
                bool arg_bool_2);

}
public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {

    PlayerStats getPlayerStats();

}
}
