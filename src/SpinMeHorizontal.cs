/*
 * Spins the object about the camera's up axis in response to horizontal drags, then lets it coast
 * to a stop. OnMouseDown and OnMouseOver set dragging; while the button is held, Update smooths
 * the drag into avgSpeed. On release, that smoothed value becomes speed, which then decays toward
 * zero.
 */
using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it causes it to spin side to side
/// trigger is onMouseDown
/// </summary>
[Serializable]
public partial class SpinMeHorizontal : MonoBehaviour
{
  public virtual void OnMouseDown ()
  {
    Handheld.Vibrate();
    dragging = true;
  }
  public virtual void OnMouseOver () => dragging = true;
  public virtual void Update ()
  {
    if (Input.GetMouseButton(0) == true && dragging == true) {
      speed = new Vector3(- Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
      avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
    } else {
      if (dragging == true) {
        speed = avgSpeed;
        dragging = false;
      }
      // At 60 frames per second t is about 0.5 × 0.0167 ≈ 0.008, so speed keeps roughly 99% of
      // itself each frame.
      speed = Vector3.Lerp(speed, Vector3.zero, Time.deltaTime * lerpSpeed);
    }
    transform.Rotate((Camera.main.transform.up* speed.x) * rotationSpeed, Space.World);
  }
  public virtual void Start ()
  {
    dragging = true;
    speed = new Vector3(55, 33, 0);
    transform.Rotate((Camera.main.transform.up* speed.x) * rotationSpeed, Space.World);
  }
  public virtual void Main () { }
  float rotationSpeed = 10f;
  float lerpSpeed = 0.5f;
  Vector3 speed = new Vector3();
  Vector3 avgSpeed = new Vector3();
  Vector3 targetSpeedX = new Vector3();
  bool dragging = false;
}
