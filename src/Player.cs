/*
 * Player health, maximum health and lives, each starting at three.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    public int playerHealth = 3;
    public int playerMaxHealth = 3;
    public int playerLives = 3;
}
