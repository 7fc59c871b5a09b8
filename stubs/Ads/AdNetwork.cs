// Stand-in for the ad network (not the network): prints what the game asked for, nothing more.
using System;

public static class AdNetwork
{
    public static void ShowFullScreenAd()
    {
        Console.WriteLine("ad: full-screen ad");
    }

    public static void OpenMoreGamesLink()
    {
        Console.WriteLine("ad: more-games link opened");
    }
}
