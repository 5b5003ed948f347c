using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// it causes it to spin in any direction
/// trigger is onMouseDown
/// </summary>
[Serializable]
public partial class SpinMe : MonoBehaviour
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
      // Mouse X is negated so that dragging sideways turns the object the matching way around the
      // camera's up axis.
      speed = new Vector3(- Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
      // avgSpeed follows the drag at rate 5 per second, so at 60 fps each frame moves it about 8%
      // toward the latest speed.
      avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
    } else {
      if (dragging == true) {
        // On release, the smoothed drag speed becomes the speed the object starts coasting at.
        speed = avgSpeed;
        dragging = false;
      }
      // With lerpSpeed 0.5 at 60 fps, each frame keeps about 99% of the speed, so the spin slows
      // gradually.
      speed = Vector3.Lerp(speed, Vector3.zero, Time.deltaTime * lerpSpeed);
    }
    // The axes come from the main camera, so the spin follows the viewer's view rather than the
    // object's own axes.
    transform.Rotate((Camera.main.transform.up* speed.x) * rotationSpeed, Space.World);
    transform.Rotate((Camera.main.transform.right* speed.y) * rotationSpeed, Space.World);
  }
  public virtual void Start ()
  {
    dragging = true;
    speed = new Vector3(55, 33, 0);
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
