/*
 * Pairs a gun config with an optional sprite and a viewed flag.
 */
using UnityEngine;

public class FirstShowData
{
    public TGopherGunConfig data;
    public Sprite sp = null;
    public bool isLooked = false;
}
