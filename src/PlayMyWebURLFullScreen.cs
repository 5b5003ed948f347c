using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it plays a movie of your choice by url
/// </summary>
[Serializable]
public partial class PlayMyWebURLFullScreen : MonoBehaviour
{
  /// <summary>
  /// With only the link given, the movie plays with the platform's default background and controls.
  /// </summary>
  public virtual void OnMouseDown () => Handheld.PlayFullScreenMovie(myWebURL);
  public virtual void Main () { }
  public string myWebURL;
}
