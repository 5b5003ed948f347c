/*
 * Spins the object about the camera's right axis in response to vertical drags, then lets it coast
 * to a stop. OnMouseDown and OnMouseOver set dragging, and Update smooths the held drag into
 * avgSpeed. On release, that value becomes speed, which decays toward zero.
 */
using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it causes it to spin up or down
/// trigger is onMouseDown
/// </summary>
[Serializable]
public partial class SpinMeVertical : MonoBehaviour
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
      speed = Vector3.Lerp(speed, Vector3.zero, Time.deltaTime * lerpSpeed);
    }
    transform.Rotate((Camera.main.transform.right* speed.y) * rotationSpeed, Space.World);
  }
  public virtual void Start ()
  {
    dragging = true;
    speed = new Vector3(55, 33, 0);
    // This turns the object once by 33 × 10 = 330 degrees; the first Update with no button held
    // replaces speed with the still-zero avgSpeed.
    transform.Rotate((Camera.main.transform.right* speed.y) * rotationSpeed, Space.World);
  }
  public virtual void Main () { }
  float rotationSpeed = 10f;
  float lerpSpeed = 0.5f;
  Vector3 speed = new Vector3();
  Vector3 avgSpeed = new Vector3();
  Vector3 targetSpeedX = new Vector3();
  bool dragging = false;
}
