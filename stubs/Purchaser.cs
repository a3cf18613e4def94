// Stand-in for the in-app billing store: no store is reached, and every purchase is answered
// unpaid, so nothing is ever granted. No setting, file or argument makes it pay.
using System;

public class Purchaser
{
    public static Purchaser instance = new Purchaser();

    public void BuyRemoveAd()
    {
        Unpaid("remove ads");
    }

    public void WeaponsUnlock()
    {
        Unpaid("unlock weapons");
    }

    public void lvls_unlock()
    {
        Unpaid("unlock levels");
    }

    void Unpaid(string product)
    {
        Console.WriteLine("store: " + product + " unpaid, nothing granted");
    }
}
