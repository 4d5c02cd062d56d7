using UnityEngine;

public class WallScript : MonoBehaviour
{
    private float time;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Speed rises with play time. At 50 s it is 15 + 5 = 20 units/s.
        speed = 15+ Time.time / 10;
        time += Time.deltaTime;
        transform.position += new Vector3(-speed*Time.deltaTime, 0, 0);
        // Ten seconds is enough to travel from x=20 past x=-6.
        if (time > 10)
        {
            Destroy(gameObject);
        }
    }
}
