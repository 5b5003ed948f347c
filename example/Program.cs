// Plays Unity's part for one object: reads one gesture a line from standard input and sends the
// attached script the messages that Unity would.
using System;
using UnityEngine;

object script = null;
string line;
while ((line = Console.ReadLine()) != null) {
  var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
  if (words.Length == 0) continue;
  switch (words[0]) {
    case "attach":
      var type = typeof(SpinMe).Assembly.GetType(words[1]);
      if (type == null) {
        Console.WriteLine($"no script named {words[1]}");
        continue;
      }
      script = Activator.CreateInstance(type);
      foreach (var pair in words[2..]) {
        var field = pair.Split('=', 2);
        type.GetField(field[0])?.SetValue(script, field[1]);
      }
      Send("Start");
      break;
    case "tap": Send("OnMouseDown"); break;
    case "hover": Send("OnMouseOver"); break;
    case "drag": Frames(true, float.Parse(words[1]), float.Parse(words[2]), int.Parse(words[3])); break;
    case "release": Frames(false, 0, 0, int.Parse(words[1])); break;
  }
  if (script is MonoBehaviour behaviour) Console.WriteLine($"up {behaviour.transform.up} right {behaviour.transform.right}");
}

// As in Unity, a message goes only to a script that has that handler.
void Send (string message) => script?.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(script, null);

void Frames (bool held, float mouseX, float mouseY, int frames)
{
  Input.mouseButtons[0] = held;
  Input.axes["Mouse X"] = mouseX;
  Input.axes["Mouse Y"] = mouseY;
  for (var i = 0; i < frames; i++) Send("Update");
}
