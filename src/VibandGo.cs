using System;
using UnityEngine;

/// <summary>
/// Attaches to an object in the pop up panel
/// spins, vibrates and opens the lead gen page
/// trigger is onMouseDown
/// </summary>
[Serializable]
public partial class VibandGo : MonoBehaviour
{
  public virtual void OnMouseDown ()
  {
    // The fixed page opens first, then the device vibrates.
    Application.OpenURL("http://media.example/video.html");
    Handheld.Vibrate();
    dragging = true;
  }
  /// <summary>
  /// The device vibrates on every frame that the pointer stays over the collider.
  /// </summary>
  public virtual void OnMouseOver () => Handheld.Vibrate();
  public virtual void Start ()
  {
    dragging = true;
    speed = new Vector3(55, 33, 0);
    // At start the object gets a single turn of 33 × 10 = 330 degrees around the camera's right
    // axis.
    transform.Rotate((Camera.main.transform.right* speed.y) * rotationSpeed, Space.World);
  }
  public virtual void Update ()
  {
    if (Input.GetMouseButton(0) == true && dragging == true) {
      speed = new Vector3(- Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
      // avgSpeed follows the drag at rate 5 per second, giving a smoothed speed to start coasting
      // at after release.
      avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
    } else {
      if (dragging == true) {
        speed = avgSpeed;
        dragging = false;
      }
      speed = Vector3.Lerp(speed, Vector3.zero, Time.deltaTime * lerpSpeed);
    }
    // The axes come from the main camera, so the spin follows the viewer's view.
    transform.Rotate((Camera.main.transform.up* speed.x) * rotationSpeed, Space.World);
    transform.Rotate((Camera.main.transform.right* speed.y) * rotationSpeed, Space.World);
  }
  public virtual void Main () { }
  float rotSpeed = 10f;
  float rotationSpeed = 10f;
  float lerpSpeed = 0.5f;
  Vector3 speed = new Vector3();
  Vector3 avgSpeed = new Vector3();
  Vector3 targetSpeedX = new Vector3();
  bool dragging = false;
}
