/*
 * While a wave is running, spawns copies of the enemy prefab at random positions until count
 * reaches zero. Once every spawn has been used and no werewolf clone is left, it ends the wave. It
 * then applies one random difficulty increase and refills count from countStart.
 */
using UnityEngine;
using UnityEngine.AI;

public class summonEnemy : MonoBehaviour
{
    private float speed = 3.5f;
    private GameObject enem;
    public GameObject enemy;
    private int countStart = 3;
    public int count = 3;
    private int random;
    void Update()
    {
        if (GameObject.Find("Main Camera").GetComponent<game>().inGame)
        {
            // The roll is an integer from 0 to 199, so a spawn has a 1-in-200 chance each frame
            // and the spawn rate follows the frame rate.
            if (Random.Range(0, 200) == 50 && count > 0)
            {
                enem = Instantiate(enemy, new Vector3(Random.Range(-18, 16), Random.Range(-17, 17), 0), Quaternion.identity);
                enem.GetComponent<NavMeshAgent>().speed = speed;
                count--;
            }
            if (count == 0)
            {
                // This looks up the enemy by name, so it only finds spawned copies called
                // werewolf(Clone).
                if (!GameObject.Find("werewolf(Clone)"))
                {
                    GameObject.Find("Main Camera").GetComponent<game>().inGame = false;
                    // The roll is 1 to 4, each equally likely. It adds one enemy to later waves,
                    // adds 5 starting health, adds 0.1 speed, or raises the player's dam by one.
                    random = Random.Range(1, 5);
                    if (random == 1)
                        countStart++;
                    if (random == 2)
                        GameObject.Find("Main Camera").GetComponent<game>().healthStart += 5;
                    if (random == 3)
                        speed += 0.1f;
                    if (random == 4)
                        GameObject.Find("Player").GetComponent<playerStat>().dam++;
                    count = countStart;
                }
            }
        }
    }
}
