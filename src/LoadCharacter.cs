/*
 * A serializable record pairing a character name and avatar object with free-or-paid and weapon
 * flags, set through the three-argument constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadCharacter 
{
    public string n_name;
    public bool isFree_Or_Not { get; set; }

    public bool hasWeapon { get; set; }

    public GameObject avater;

    public LoadCharacter() { }

    public LoadCharacter( string name,bool Free_or_Buy, bool HasWeapon)
    {
        n_name = name;
        isFree_Or_Not = Free_or_Buy;
        hasWeapon = HasWeapon;

    }


}
