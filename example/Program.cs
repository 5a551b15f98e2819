// Plays the scene, doing Unity's part for it.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds a template object tagged "Guy" with Rigidbody, MeshRenderer and Guy components, hands
    /// it and a new Material to a fresh Spawner, then sends Start first to the spawner's object and
    /// then to each Guy returned from under it.
    /// </summary>
    public static Spawner Spawn()
    {
        var guy = new GameObject { tag = "Guy" };
        guy.AddComponent<Rigidbody>();
        guy.AddComponent<MeshRenderer>();
        guy.AddComponent<Guy>();
        var spawner = new GameObject().AddComponent<Spawner>();
        spawner.guy = guy;
        spawner.virusMaterial = new Material();
        spawner.gameObject.SendMessage("Start");
        // The Guys are gathered after the spawner's Start has run, so this reaches only those
        // found under the spawner's transform at that point; the template itself is not one of its
        // children here.
        Array.ForEach(spawner.GetComponentsInChildren<Guy>(), g => g.gameObject.SendMessage("Start"));
        return spawner;
    }

    /// <summary>
    /// Calls OnCollisionEnter on both objects, each with a Collision naming the other; a's handlers
    /// run before b's.
    /// </summary>
    public static void Bump(Component a, Component b)
    {
        a.gameObject.SendMessage("OnCollisionEnter", new Collision(b.gameObject));
        b.gameObject.SendMessage("OnCollisionEnter", new Collision(a.gameObject));
    }

    public static Transform Fly(float mouseX, float mouseY, KeyCode key)
    {
        var camera = new GameObject();
        Camera.main = camera.AddComponent<Camera>();
        camera.AddComponent<CameraController>();
        camera.SendMessage("Start");
        // "Mouse X" reads as mouseX and any other axis name as mouseY, and only the given key
        // counts as held; these static delegates stay set after Fly returns.
        Input.GetAxis = axisName => axisName == "Mouse X" ? mouseX : mouseY;
        Input.GetKey = held => held == key;
        Time.deltaTime = 0.1f;
        camera.SendMessage("Update");
        return camera.transform;
    }

    public static void Main()
    {
        Guy[] guys = Spawn().GetComponentsInChildren<Guy>();
        // First throws if no Guy has a Virus; a null component converts to false.
        Guy ill = guys.First(g => g.GetComponent<Virus>());
        // Bumps the ill Guy with every Guy, itself included.
        Array.ForEach(guys, g => Bump(ill, g));
        Console.WriteLine($"ill: {guys.Count(g => g.GetComponent<Virus>())} of {guys.Length}; first's velocity: {guys[0].GetComponent<Rigidbody>().velocity}");
        Console.WriteLine($"camera: {Fly(9, -20, KeyCode.W).position}; cursor: {Cursor.lockState}");
    }
}
