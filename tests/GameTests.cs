/*
 * xUnit tests that rebuild the example level and drive it with the stub frame loop, checking
 * death, respawn and game over, the slime's hit feedback and removal, and the slime's movement and
 * facing toward the player. xUnit makes a new instance for each test, so this constructor's setup
 * runs before every test.
 */
using UnityEngine;
using Xunit;

public class GameTests {

    public GameTests() {
        Engine.scene.Clear();
        // The scene is already empty here, so this call only resets the loaded level index to
        // zero.
        Application.LoadLevel(0);
        Level.Build();
        // One frame runs every behaviour's Start, because the stub starts each behaviour on the
        // first frame it sees it.
        Engine.Frame(.1f);
    }

    [Fact]
    public void DeathRespawnsWithALifeLessAndTheLastLoadsGameOver() {
        Player player = GameObject.Find("Player").GetComponent<Player>();
        player.playerHealth = 0;
        Engine.Frame(.1f);
        Assert.Equal(new Vector3(0, 1), player.transform.position);
        Assert.Equal(3, player.playerHealth);
        Assert.Equal(2, player.playerLives);
        player.playerLives = 1;
        player.playerHealth = 0;
        Engine.Frame(.1f);
        Assert.Equal(3, player.playerLives);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void HitTurnsSlimeRedForHalfASecondAndTheLastRemovesIt() {
        SlimeEnemyController slime = GameObject.Find("Slime").GetComponent<SlimeEnemyController>();
        slime.decrementHealth(1);
        Assert.Equal(Color.red, slime.GetComponent<SpriteRenderer>().color);
        // Half a second of game time lets invokes due by then run after this frame's updates.
        Engine.Frame(.5f);
        Assert.Equal(Color.white, slime.GetComponent<SpriteRenderer>().color);
        // The slime was built with 2 health, so this second hit should remove it from the scene.
        slime.decrementHealth(1);
        Assert.Null(GameObject.Find("Slime"));
    }

    [Fact]
    public void SlimeLandsJumpsAndChasesThePlayerFacingIt() {
        for (int frame = 1; frame < 4; frame++) {
            Engine.Frame(.1f);
        }
        GameObject slime = GameObject.Find("Slime");
        Assert.Equal(new Vector3(4, .9f), slime.transform.position);
        GameObject.Find("Player").transform.position = new Vector3(9, 0);
        Engine.Frame(.1f);
        Assert.Equal(-1, slime.transform.localScale.x);
    }
}
