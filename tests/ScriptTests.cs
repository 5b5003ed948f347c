/*
 * Drives the scripts directly rather than through the console loop. Each test builds a script and
 * calls its Start, OnMouseDown, OnMouseOver and Update handlers itself, setting the shared static
 * Input before Update frames. It then reads back either the device lines written to standard
 * output or the transform's up and right directions. The turn tests check a 10 degree step for one
 * drag frame, then that the turn carries on after release and finally stops.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time because Device swaps the process-wide Console.Out and Frames writes the
/// static Input fields, so parallel tests would mix their output and their inputs.
/// </summary>
public class ScriptTests
{
  /// <summary>What the device was told to do while the action ran, one line each.</summary>
  static string Device (Action action)
  {
    // Only lines written between the two SetOut calls land in lines, so a tap that opens a page
    // and then vibrates reads back as the two actions in order.
    var before = Console.Out;
    var lines = new StringWriter();
    Console.SetOut(lines);
    action();
    Console.SetOut(before);
    // Trim drops the final newline, and joining the lines with | lets one string compare a whole
    // sequence of device actions.
    return lines.ToString().Trim().ReplaceLineEndings("|");
  }

  /// <summary>Holds the left button (or lifts it) with the given mouse axes, for frames of Update.</summary>
  static void Frames (Action update, bool held, float mouseX, float mouseY, int frames)
  {
    // Input keeps these values after the call, so later handlers see them until they are set
    // again.
    Input.mouseButtons[0] = held;
    Input.axes["Mouse X"] = mouseX;
    Input.axes["Mouse Y"] = mouseY;
    for (var i = 0; i < frames; i++) update();
  }

  static void Near (float x, float y, float z, Vector3 v)
  {
    // Precision 3 rounds both values to three decimals before comparing, which absorbs float error
    // from quaternion turns; for example, Cos(10) is about 0.985.
    Assert.Equal(x, v.x, 3);
    Assert.Equal(y, v.y, 3);
    Assert.Equal(z, v.z, 3);
  }

  /// <summary>Long after the button is up, a second of frames leaves the direction where it was.</summary>
  static void ComesToRest (Action update, Func<Vector3> direction)
  {
    // 3000 frames, fifty seconds at the stub's deltaTime of 1/60, let any coasting die out, and
    // the next 60 frames must then leave every component unchanged.
    Frames(update, false, 0, 0, 3000);
    var before = direction();
    Frames(update, false, 0, 0, 60);
    Near(before.x, before.y, before.z, direction());
  }

  /// <summary>
  /// Angles are in degrees: Cos(330) is about 0.866 and Sin(330) about -0.5, the up direction of an
  /// object tilted 30 degrees about x.
  /// </summary>
  static float Cos (float degrees) => MathF.Cos(degrees * MathF.PI / 180);
  static float Sin (float degrees) => MathF.Sin(degrees * MathF.PI / 180);

  [Fact]
  public void LoadURLFullScreenJSOpensItsUrlOnTap ()
  {
    var script = new LoadURLFullScreenJS { url = "https://shop.example/rug" };
    Assert.Equal("open page https://shop.example/rug", Device(script.OnMouseDown));
  }

  [Fact]
  public void EachMovieScriptPlaysItsLinkWithItsOwnControls ()
  {
    Assert.Equal("play movie https://media.example/a.mp4 on RGBA(0, 0, 0, 1) with Full controls",
      Device(new PlayMyWebURLFullScreen { myWebURL = "https://media.example/a.mp4" }.OnMouseDown));
    Assert.Equal("play movie https://media.example/b.mp4 on RGBA(0, 0, 0, 1) with CancelOnInput controls",
      Device(new PlayMyWebURLFullScreenClickEnds { myWebURL = "https://media.example/b.mp4" }.OnMouseDown));
    Assert.Equal("play movie https://media.example/c.mp4 on RGBA(0, 0, 0, 1) with Full controls",
      Device(new PlayMyWebURLFullScreenFull { myWebURL = "https://media.example/c.mp4" }.OnMouseDown));
    Assert.Equal("play movie https://media.example/d.mp4 on RGBA(0, 0, 0, 1) with Minimal controls",
      Device(new PlayMyWebURLFullScreenMini { myWebURL = "https://media.example/d.mp4" }.OnMouseDown));
  }

  [Fact]
  public void SpinMeVibratesAndTurnsAnyWayAndKeepsTurning ()
  {
    var script = new SpinMe();
    var t = script.transform;
    script.Start();
    Near(1, 0, 0, t.right);
    Near(0, Cos(330), Sin(330), t.up);
    Assert.Equal("vibrate", Device(script.OnMouseDown));
    // One frame with Mouse Y at 1 moves up from 330 to 340 degrees, while right stays on x.
    Frames(script.Update, true, 0, 1, 1);
    Near(1, 0, 0, t.right);
    Near(0, Cos(340), Sin(340), t.up);
    Frames(script.Update, true, 1, 0, 1);
    Near(Cos(10), 0, Sin(10), t.right);
    Assert.Equal(Cos(340), t.up.y, 3);
    Frames(script.Update, false, 0, 0, 1);
    var right = t.right;
    Frames(script.Update, false, 0, 0, 30);
    // After release, 30 more frames must still change right.x at two decimals, so the turn keeps
    // going without input.
    Assert.NotEqual(right.x, t.right.x, 2);
    ComesToRest(script.Update, () => t.right);
  }

  [Fact]
  public void SpinMeHorizontalTurnsOnlyAboutTheCameraUpAxis ()
  {
    var script = new SpinMeHorizontal();
    var t = script.transform;
    script.Start();
    // Start leaves right at 550 degrees, which is 190. One frame with both axes at 1 brings it to
    // 540, turning only about up, which stays on y.
    Near(Cos(550), 0, -Sin(550), t.right);
    script.OnMouseDown();
    Frames(script.Update, true, 1, 1, 1);
    Near(Cos(540), 0, -Sin(540), t.right);
    Frames(script.Update, false, 0, 0, 30);
    Assert.NotEqual(-1, t.right.x, 2);
    Near(0, 1, 0, t.up);
    ComesToRest(script.Update, () => t.right);
  }

  [Fact]
  public void SpinMeVerticalTurnsOnlyAboutTheCameraRightAxis ()
  {
    var script = new SpinMeVertical();
    var t = script.transform;
    script.Start();
    Near(0, Cos(330), Sin(330), t.up);
    script.OnMouseDown();
    Frames(script.Update, true, 1, 1, 1);
    Near(0, Cos(340), Sin(340), t.up);
    Frames(script.Update, false, 0, 0, 30);
    Assert.NotEqual(Cos(340), t.up.y, 2);
    Near(1, 0, 0, t.right);
    ComesToRest(script.Update, () => t.up);
  }

  [Fact]
  public void VibandGoOpensItsLeadPageThenVibratesAndSpins ()
  {
    var script = new VibandGo();
    script.Start();
    Assert.Equal("open page http://media.example/video.html|vibrate", Device(script.OnMouseDown));
    Assert.Equal("vibrate", Device(script.OnMouseOver));
    Frames(script.Update, true, 1, 0, 1);
    Near(Cos(10), 0, Sin(10), script.transform.right);
    ComesToRest(script.Update, () => script.transform.up);
    var up = script.transform.up;
    Device(script.OnMouseDown);
    Frames(script.Update, true, 0, 1, 1);
    // Once the object has come to rest, a second tap must let a vertical drag turn it again.
    Assert.NotEqual(up.y, script.transform.up.y, 2);
  }
}
