using System;
using UnityEngine;

/// <summary>
/// attached to the buy now buttons on rug pop ups
/// it opens a url of your choice
/// </summary>
[Serializable]
public partial class LoadURLFullScreenJS : MonoBehaviour
{
  /// <summary>
  /// A click or tap on this object's collider passes the url to the system, which opens it outside
  /// the app.
  /// </summary>
  public virtual void OnMouseDown () => Application.OpenURL(url);
  public virtual void Main () { }
  public string url;
}
