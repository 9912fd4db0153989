// The start: does Unity's part (see README.md).
using System.Reflection;
using UnityEngine;

// Builds a player with a Rigidbody and a Movement script plus a platform with an Oscillator, then
// treats each input line as one frame and prints vertical velocity, Z rotation and platform
// height.
var player = new GameObject();
var body = player.AddComponent<Rigidbody>();
var movement = player.AddComponent<Movement>();
var platform = new GameObject().AddComponent<Oscillator>();
typeof(Oscillator).GetField("movementVector", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(platform, Vector3.up);
while (Console.ReadLine() is { } line) {
    // Each character is a held key, so an empty line releases every key.
    Input.Hold(line.Select(c => (KeyCode)c));
    if (line.Contains('g')) movement.SendMessage("OnCollisionEnter", new Collision(new() { layer = 6 }));
    MonoBehaviour.Step(movement, platform);
    Console.WriteLine($"{body.velocity.Y} {player.transform.rotation.eulerAngles.Z} {platform.transform.position.Y:0.00}");
}
