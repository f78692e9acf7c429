/*
 * Watches the object named Player across scene loads: at zero health it is moved to respawnPoint,
 * healed and loses a life, and losing the last life resets lives to three and loads scene 2, where
 * this watcher destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RespawnPlayer : MonoBehaviour {

    public GameObject player;
    public Vector2 respawnPoint;

    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
        player = GameObject.Find("Player");
    }
	
	// Update is called once per frame
	void Update () {
	    if(Application.loadedLevel==2)
        {
            Destroy(gameObject);
        }
        // The null check stops Update from doing anything in scenes with no object named Player.
        if(player!=null && player.GetComponent<Player>().playerHealth<=0)
        {
            player.transform.position = respawnPoint;
            player.GetComponent<Player>().playerHealth = player.GetComponent<Player>().playerMaxHealth;
            player.GetComponent<Player>().playerLives--;
            if(player.GetComponent<Player>().playerLives<=0)
            {
                player.GetComponent<Player>().playerLives = 3;
                Application.LoadLevel(2);
            }
        }
	}
}
