using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it plays a movie of your choice by url
/// </summary>
[Serializable]
public partial class PlayMyWebURLFullScreenMini : MonoBehaviour
{
  /// <summary>
  /// Minimal mode shows only a reduced set of controls, with black behind the movie.
  /// </summary>
  public virtual void OnMouseDown () => Handheld.PlayFullScreenMovie(myWebURL, Color.black, FullScreenMovieControlMode.Minimal);
  public virtual void Main () { }
  public string myWebURL;
}
