/*
 * After the first five seconds of game time, this spawns walls at x 20 and a random y inside the
 * player's band. After each spawn it waits a random 0.5 to 0.8 seconds. Time accumulates during
 * the first five seconds, so the first spawn usually comes at once.
 */
using UnityEngine;

public class SpawnerScript : MonoBehaviour
{
    public GameObject blackWall;
    public GameObject whiteWall;
    public GameObject goldWall;
    private float time;
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if(time >= delay && Time.time > 5)
        {
            transform.position = new Vector3(20, Random.Range(-4.1f, 4.1f), 0);
            time = 0;
            // The integer r runs from 0 to 26: 0–12 spawns black, 14–25 spawns white, 26 spawns
            // gold, and 13 spawns nothing.
            int r = Random.Range(0, 27);

            if (r < 13)
            {
                Instantiate(blackWall, transform.position, transform.rotation);
            }
            else if (r > 13 && r < 26)
            {
                Instantiate(whiteWall, transform.position, transform.rotation);
            }
            else if(r == 26)
            {
                Instantiate(goldWall, transform.position, transform.rotation);
            }

            delay = Random.Range(0.5f, 0.8f);
        }
    }
}
