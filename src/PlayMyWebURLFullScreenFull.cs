using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it plays a full screen movie of your choice by url
/// you see a white progress bar but it has no affect
/// </summary>
[Serializable]
public partial class PlayMyWebURLFullScreenFull : MonoBehaviour
{
  /// <summary>
  /// Full mode shows the platform's complete set of playback controls over a black background.
  /// </summary>
  public virtual void OnMouseDown () => Handheld.PlayFullScreenMovie(myWebURL, Color.black, FullScreenMovieControlMode.Full);
  public virtual void Main () { }
  public string myWebURL;
}
