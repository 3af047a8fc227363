using UnityEngine;

public class AllMenus : SingeltonBase<AllMenus>
{
    /// <summary>
    /// Example.Build sets both before this object is switched on.
    /// </summary>
    public GameObject mainmenu, vehiclemenu;
}
