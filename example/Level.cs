/*
 * Builds a scene with a tagged player, a respawn point at (0, 1), a two-health slime at (6, 1) and
 * a ground box; Main then runs thirty 0.1-second frames, printing the slime's position after each.
 */
using System;
using UnityEngine;

public static class Level {

    public static void Build() {
        new GameObject("Player") { tag = "Player" }.AddComponent<Player>();
        new GameObject("Respawn").AddComponent<RespawnPlayer>().respawnPoint = new Vector2(0, 1);
        GameObject slime = new GameObject("Slime");
        slime.transform.position = new Vector3(6, 1);
        slime.AddComponent<SpriteRenderer>();
        slime.AddComponent<Controller2D>();
        slime.AddComponent<SlimeEnemyController>().enemyHealth = 2;
        // Centred on the origin and one unit tall, this box has its top face at y 0.5 for
        // Controller2D's vertical checks.
        new GameObject("Ground").AddComponent<BoxCollider2D>().transform.localScale = new Vector3(100, 1);
    }

    static void Main() {
        Build();
        Transform slime = GameObject.Find("Slime").transform;
        for (int frame = 1; frame <= 30; frame++) {
            Engine.Frame(.1f);
            Console.WriteLine(slime.position.x + ", " + slime.position.y);
        }
    }
}
