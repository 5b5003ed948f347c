using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it plays a movie of your choice by url
/// your click on the movie quits the movie
/// </summary>
[Serializable]
public partial class PlayMyWebURLFullScreenClickEnds : MonoBehaviour
{
  /// <summary>
  /// CancelOnInput ends playback on any tap, and black fills the screen around the movie.
  /// </summary>
  public virtual void OnMouseDown () => Handheld.PlayFullScreenMovie(myWebURL, Color.black, FullScreenMovieControlMode.CancelOnInput);
  public virtual void Main () { }
  public string myWebURL;
}
