// Stand-in for the NGUI widgets that the menus use.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UI2DSprite : MonoBehaviour
{
    public Sprite sprite2D;
}
