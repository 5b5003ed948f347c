using System;
using UnityEngine;

/// <summary>
/// SetPersistantExterdedTrackingOn is attached to the logo game object that goes on our paper works in a tracked poition around our vuforia tagrets
/// </summary>
[Serializable]
public class SetPersistantExterdedTrackingOn : MonoBehaviour
{
  /// <summary>
  /// Every handler here is empty, so attaching this component has no effect on tracking or anything
  /// else at run time.
  /// </summary>
  public virtual void Start () { }
  public virtual void Update () { }
  public virtual void Main () { }
}
