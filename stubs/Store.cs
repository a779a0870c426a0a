// Stand-in for the app store's in-app purchases (billing): nothing is paid, so a purchase or a
// restore does not run its completion; only a test's own call sets `paid`. Each answer is
// recorded in Host.played.
using System;
using UnityEngine;

public static class Store
{
    /// <summary>Whether the store answers paid; set only by tests, and put back when they end.</summary>
    public static bool paid;

    /// <summary>Buys the product: runs onPurchased once the store answers paid.</summary>
    public static void Purchase(string product, Action onPurchased)
    {
        Host.played.Add("purchase " + product + (paid ? ": paid" : ": not paid"));
        if (paid) onPurchased();
    }

    /// <summary>Brings back a product bought before: runs onRestored only when it was paid.</summary>
    public static void Restore(string product, Action onRestored)
    {
        Host.played.Add("restore " + product + (paid ? ": restored" : ": nothing bought"));
        if (paid) onRestored();
    }
}
