/*
 * Delegate types through which results are handed back: scores, a string or string array, a
 * Texture2D, or a user.
 */
using UnityEngine;

public delegate void ScoresCallback(FOGScore[] scores);
public delegate void StringArrayCallback (string[] response);
public delegate void StringCallback (string response);
public delegate void TextureCallback (Texture2D texture);
public delegate void UserCallback (FOGUser user);
