/*
 * Three plain data records. They pair a price with a multiple, a chef name or a label and rotation
 * speed.
 */
using UnityEngine;

public class ItemCFT
{
    public ulong ulPrice;
    public float fMultiple;
    public ItemCFT(ulong ulPrice, float fMultiple)
    {
        this.ulPrice = ulPrice;
        this.fMultiple = fMultiple;
    }
}

public class ItemChef
{
    public string strChef;
    public ulong ulPrice;
    public ItemChef(string strChef, ulong ulPrice)
    {
        this.strChef = strChef;
        this.ulPrice = ulPrice;
    }
}

public class ItemRotateSpeed
{
    public float fLabel;
    public float fSpeed;
    public ulong ulPrice;
    /// <summary>
    /// The arguments come in the order label, price, speed, which differs from the field order.
    /// </summary>
    public ItemRotateSpeed(float fLabel, ulong ulPrice, float fSpeed)
    {
        this.fLabel = fLabel;
        this.fSpeed = fSpeed;
        this.ulPrice = ulPrice;
    }
}
