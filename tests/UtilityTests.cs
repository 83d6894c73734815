/*
 * Builds one-off scenes with Host.Start(Action) to check three small behaviours: destruction after
 * a set time, handing children on before destruction, and the ammo spin.
 */
using UnityEngine;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void DestroyAfterRemovesItsObjectOnceItsTimeHasPassed()
    {
        Host.Start(() => new GameObject("Timed").AddComponent<DestroyAfter>().destroyAfter = 2);
        Host.Run("wait 1.9");
        Assert.NotNull(GameObject.Find("Timed"));
        Host.Run("wait 0.2");
        // The object is removed at two seconds, which falls between the 1.9 and 2.1 checks.
        Assert.Null(GameObject.Find("Timed"));
    }

    [Fact]
    public void DetachChildrenAndDestroyHandsTheChildrenToTheParentOrMakesThemRoots()
    {
        Host.Start(() =>
        {
            var holder = new GameObject("Holder");
            // One wreck sits under Holder and the other is a root, and each has a single child.
            foreach (var (name, parent) in new[] { ("Held", holder.transform), ("Loose", null) })
            {
                var wreck = new GameObject(name);
                wreck.transform.parent = parent;
                new GameObject(name + " Part").transform.parent = wreck.transform;
                wreck.AddComponent<DetachChildrenAndDestroy>();
            }
        });
        Host.Run("wait 0.02");
        Assert.Null(GameObject.Find("Held"));
        Assert.Null(GameObject.Find("Loose"));
        Assert.Same(GameObject.Find("Holder").transform, GameObject.Find("Held Part").transform.parent);
        // After one step, the held part belongs to Holder and the loose part has no parent.
        Assert.Null(GameObject.Find("Loose Part").transform.parent);
    }

    [Fact]
    public void RotateAmmoTurnsAboutYTwentyDegreesASecondWithXAt270AndZAt0()
    {
        Host.Start(() =>
        {
            var ammo = new GameObject("Ammo");
            ammo.transform.eulerAngles = new Vector3(10, 0, 5);
            ammo.AddComponent<RotateAmmo>();
        });
        Host.Run("wait 1.5");
        var angles = GameObject.Find("Ammo").transform.eulerAngles;
        // 1.5 seconds at 20 degrees a second gives y 30. x and z are forced to 270 and 0 even
        // though the object started at (10, 0, 5).
        Assert.Equal(30, angles.y, 2);
        Assert.Equal(270, angles.x);
        Assert.Equal(0, angles.z);
    }
}
