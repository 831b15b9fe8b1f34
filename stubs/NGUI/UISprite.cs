// Stand-in for the NGUI widget kit's UISprite: an image on screen; nothing is drawn here.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}
