/*
 * Stand-in for the billing SDK's PayManager. It always answers unpaid: it logs the order and calls
 * fail when one is given, never success nor the order callback.
 */
using System;
using UnityEngine;

public class PayManager
{
    public static PayManager _instance = new PayManager();

    public void register_ordercb(Action<int> ordercb)
    {
        Debug.Log("[PayManager] order callback registered");
    }

    public virtual void pay(int id, float price, string name, Action success, Action fail)
    {
        Debug.Log("[PayManager] pay " + id + " " + name + " " + price + ": unpaid");
        if (fail != null)
        {
            fail();
        }
    }
}
