// Plain stand-ins for the ad service and the store helper: they print that they were called and
// show nothing, since there is no ad network or store on these machines.
using UnityEngine;

public static class ManagerAds
{
    public static void ShowAdmobFull() { Debug.Log("ManagerAds.ShowAdmobFull: no ad service here"); }
}

public static class API
{
    public static void MarketSearchStore() { Debug.Log("API.MarketSearchStore: no store here"); }
}
