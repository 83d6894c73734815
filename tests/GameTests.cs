/*
 * Drives scene 3 through Host with taps on the fire, pause and panel buttons and timed waits, then
 * checks the drawn HUD, logged sounds, animation states and the game's statics. Each test begins
 * with Host.Start(3), which sets health to 100 and the kill count to 0, so every run starts at
 * full health with no kills. A zombie's hit points are 70 after one shot and 40 after two, so each
 * shot takes 30 and a fourth shot takes it from 10 to below zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 3: the level. The fire button is at (1180, 560), pause at (1230, 40); the pause and
/// game-over panels have menu at (400, 470), restart at (850, 470), resume at (640, 360).</summary>
public class GameTests
{
    /// <summary>
    /// A zombie's animations are on the model that its ZombiesDamage points to, not on the zombie
    /// object itself.
    /// </summary>
    static Animation ModelAnimation(GameObject zombie) => zombie.GetComponent<ZombiesDamage>().model.GetComponent<Animation>();

    [Fact]
    public void HudShowsTheHealthBarAndTheAmmoCounter()
    {
        Host.Start(3);
        Host.Run("wait 0.05");
        Assert.True(Host.Drew("30/5") && Host.Drew("bulletCounterTexture") && Host.Drew("pauseTexture") && Host.Drew("healthBGTexture"));
        // 239 / 1.23 + 5 is about 199.31, and the width is compared to one decimal place.
        Assert.Equal(239 / 1.23f + 5, Host.Rect("healthFGTexture").width, 1);
    }

    [Fact]
    public void AmbientLoopsPlayEachAtItsOwnVolume()
    {
        Host.Start(3);
        var sounds = Host.Run("wait 2");
        // The random source is seeded with 0, so the picks repeat from run to run. Each group must
        // yield exactly one sound, logged at the product of the listener, source and one-shot
        // volumes.
        Assert.Single(sounds, l => new[] { "bird", "windStret", "crow", "wolf" }.Any(c => l == $"sound {c}Sound volume 0.7"));
        Assert.Single(sounds, l => new[] { "longWolf", "dog4", "woldfHowl", "windStart", "templeWind", "dog5", "winderShort" }.Any(c => l == $"sound {c}Sound volume 1"));
        Assert.Single(sounds, l => new[] { "zombieHorrer", "nightInsect", "nightmareSewer" }.Any(c => l == $"sound {c}Sound volume 2"));
    }

    [Fact]
    public void FireButtonShootsAndPlaysTheBreath()
    {
        Host.Start(3);
        Host.Shoot(1);
        Assert.True(Host.Drew("29/5"));
        Assert.True(GameObject.Find("BreathAnim").GetComponent<Animation>().IsPlaying("Breath2"));
        Assert.Equal(70, GameObject.Find("Zombie").GetComponent<ZombiesDamage>().hitPoints);
    }

    [Fact]
    public void WeaponFiresOncePerIntervalRefillsFromAMagazineAndStopsWhenNoneAreLeft()
    {
        Host.Start(3);
        var weapon = GameObject.Find("Main Camera").GetComponent<WeaponScript>();
        var zombie = GameObject.Find("Zombie").GetComponent<ZombiesDamage>();
        // Two taps with no wait between them fire only once, which leaves 29.
        Host.Run("tap 1180 560", "tap 1180 560", "wait 0.1");
        Assert.Equal(29, weapon.bulletsLeft);
        weapon.bulletsLeft = 1;
        weapon.magazines = 1;
        Host.Shoot(1);
        // Firing the last round reloads a full 30 from the one magazine left.
        Assert.Equal((30, 0), (weapon.bulletsLeft, weapon.magazines));
        weapon.bulletsLeft = 0;
        Host.Shoot(1);
        // The first two shots took the zombie to 40. It stays there because the third shot found
        // no rounds and no magazine.
        Assert.Equal(40, zombie.hitPoints);
    }

    [Fact]
    public void ZombiesWalkToThePlayerAttackAndLowerTheHealthBar()
    {
        Host.Start(3);
        var zombie = GameObject.Find("Zombie").transform;
        Host.Run("wait 3");
        // After three seconds the zombie has stopped between z 4.8 and 5 and is playing its attack
        // clip.
        Assert.InRange(zombie.position.z, 4.8f, 5);
        Assert.True(ModelAnimation(zombie.gameObject).IsPlaying("attack1"));
        Assert.InRange(GameController.maxHealth, 1, 99);
        Assert.True(Host.Rect("healthFGTexture").width < 239 / 1.23f);
    }

    [Fact]
    public void FourHitsKillAZombieWhichGoesAndCountsAfterItsDieClip()
    {
        Host.Start(3);
        var zombie = GameObject.Find("Zombie");
        Host.Shoot(3);
        // Three hits leave 10 hit points, so the die clip has not begun yet.
        Assert.False(ModelAnimation(zombie).IsPlaying("die"));
        var output = Host.Run("tap 1180 560");
        Assert.True(ModelAnimation(zombie).IsPlaying("die"));
        Assert.Single(output, l => l.StartsWith("sound zombieDie"));
        Host.Run("wait 0.85");
        // The zombie still exists 0.85 seconds into its die clip and is gone 0.1 seconds later,
        // and only then is the kill counted.
        Assert.True(zombie);
        Host.Run("wait 0.1");
        Assert.False(zombie);
        Assert.Equal(1, GameController.NUMBER_OF_ENEMY_KILL);
    }

    [Fact]
    public void ClearingAPackWalksThePlayerToTheNextWaypointWithTheControlsHidden()
    {
        Host.Start(3);
        Host.Shoot(4);
        Host.Run("wait 1");
        Host.Shoot(4);
        Assert.Contains("Point 1:", Host.Run("wait 1"));
        var lastZombie = GameObject.Find("Zombie").transform;
        float z = lastZombie.position.z;
        Host.Run("wait 1");
        Assert.True(GameObject.Find("Player").GetComponent<Animation>().IsPlaying("Waypoint1"));
        // While the player walks to the waypoint, the fire button is removed, the pause and ammo
        // icons are not drawn, and the remaining zombie holds its z.
        Assert.Null(GameObject.Find("FireButton"));
        Assert.False(Host.Drew("pauseTexture") || Host.Drew("bulletCounterTexture"));
        Assert.Equal(z, lastZombie.position.z);
        Host.Run("wait 2");
        Assert.NotNull(GameObject.Find("FireButton"));
        Assert.True(Host.Drew("pauseTexture") && PlayerAutoMove.isRotationComplete);
        // Two seconds later the controls are back and the zombie has moved closer.
        Assert.True(lastZombie.position.z < z);
    }

    [Fact]
    public void PausePanelResumesRestartsAndGoesToTheMenu()
    {
        Host.Start(3);
        Host.Run("tap 1230 40", "wait 0.02");
        Assert.True(GameController.isPause && Host.Drew("pauseBgTexture"));
        Assert.Equal(0, AudioListener.volume);
        Host.Run("tap 640 360", "wait 0.02");
        Assert.False(GameController.isPause || Host.Drew("pauseBgTexture"));
        Assert.Equal(1, AudioListener.volume);
        var breath = GameObject.Find("BreathAnim");
        Assert.Contains("loaded scene 3", Host.Run("tap 1230 40", "tap 850 470", "wait 0.02"));
        // Assert.False on the old BreathAnim shows that the restart destroyed the objects of the
        // earlier load.
        Assert.False(breath);
        Assert.False(GameController.isPause);
        Host.Run("tap 1230 40", "tap 400 470");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void BreathCuesComeAt82And40Health()
    {
        Host.Start(3);
        float first = 0, second = 0;
        // The loop runs at most 1800 waits of 0.02 seconds and ends once the second cue has
        // sounded.
        for (int i = 0; i < 60 * 30 && second == 0; i++)
        {
            var output = Host.Run("wait 0.02");
            if (output.Contains("sound breath1Sound volume 5")) first = GameController.maxHealth;
            if (output.Contains("sound breath2Sound volume 5")) second = GameController.maxHealth;
        }
        // Health is read at the step each cue sounded, so it has just dropped past 82 and past 40.
        Assert.InRange(first, 80.1f, 82);
        Assert.InRange(second, 38.5f, 40);
    }

    [Fact]
    public void AtNoHealthTheCameraTiltsAndTheGameOverPanelCountsTheKillsAndMenuKeepsThem()
    {
        Host.Start(3);
        Host.Shoot(4);
        // Four shots kill one zombie, and the others are left to attack for twenty seconds.
        Host.Run("wait 20");
        Assert.True(GameController.maxHealth <= 0);
        Assert.Equal(60, GameObject.Find("MainCameraRoot").transform.eulerAngles.x);
        Assert.True(Host.Drew("overBgTexture") && Host.Drew("Zombies killed") && Host.Drew("1"));
        Host.Run("tap 400 470");
        // Going to the menu sets health back to 100 but keeps the one kill. Restart, in the next
        // test, clears the kill count instead.
        Assert.Equal((0, 100f, 1f), (Application.loadedLevel, GameController.maxHealth, GameController.NUMBER_OF_ENEMY_KILL));
    }

    [Fact]
    public void GameOverRestartReloadsTheLevelAndClearsTheKillCount()
    {
        Host.Start(3);
        Host.Shoot(4);
        Host.Run("wait 20");
        Assert.Contains("loaded scene 3", Host.Run("tap 850 470"));
        Assert.Equal((100f, 0f), (GameController.maxHealth, GameController.NUMBER_OF_ENEMY_KILL));
    }
}
