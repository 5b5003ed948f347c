using System;
using UnityEngine;

/// <summary>
/// Attaches to an object at object, these exist on investor packets, etc
/// </summary>
[Serializable]
public class VibeOnTarget : MonoBehaviour
{
  /// <summary>
  /// Every handler here is empty, so attaching this component changes nothing at run time.
  /// </summary>
  public virtual void Start () { }
  public virtual void Update () { }
  public virtual void Main () { }
}
