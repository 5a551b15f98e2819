// Tests of the outbreak and the camera, through the example.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void OutbreakStopsAllOnceNoneIsHealthy()
    {
        // Sorting on "has no Virus" puts infected Guys first, since false orders before true, so
        // guys[0] is ill.
        Guy[] guys = Program.Spawn().GetComponentsInChildren<Guy>().OrderBy(g => !g.GetComponent<Virus>()).ToArray();
        // The wall's object has no components, so Bump invokes nothing on its side.
        var wall = new GameObject().transform;
        Program.Bump(guys[0], wall);
        Assert.False(wall.GetComponent<Virus>());
        Program.Bump(guys[0], guys[1]);
        Assert.Equal(2, guys.Count(g => g.GetComponent<Virus>()));
        Array.ForEach(guys, g => Program.Bump(guys[0], g));
        Assert.All(guys, g => Assert.Equal(Vector3.zero, g.GetComponent<Rigidbody>().velocity));
    }

    [Fact]
    public void CameraLooksAndFlies()
    {
        // Cursor.lockState is static, so the next assertion sees whatever the camera's Start or
        // Update left there.
        Assert.Equal(17.36f, Program.Fly(9, -20, KeyCode.W).position.x, 0.01f);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }
}
