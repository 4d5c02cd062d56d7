/*
 * Moves the player vertically with the mouse and sets its colour with the Z, X and C keys. A wall
 * collision kills it unless its colour matches the wall. A gold wall instead gives a random black
 * or white colour for RCT seconds, counted down in Update, and the colour then reverts to red.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayerScript : MonoBehaviour
{
    public Sprite red;
    public Sprite black;
    public Sprite white;
    public SpriteRenderer spriteRenderer;

    private Sprite actualSprite;
    private float randomColorTime;
    private Vector2 yMotion;

    public float RCT;

    public AudioSource source;
    public AudioClip on;
    public AudioClip off;
    public AudioClip dead;

    public Text timeText;

    public CanvasGroup cnvs;
    public CanvasGroup cnvs2;
    // Start is called before the first frame update
    void Start()
    {
        // Red matches no wall, so at the start every black or white wall is fatal.
        actualSprite = red;
        source = GetComponentInParent<AudioSource>();
        source.volume = 0.2f;
        cnvs2.alpha = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timeText.text = System.Math.Round(randomColorTime, 1).ToString();
        if(randomColorTime > 0)
        {
            cnvs.alpha = 1;
        }
        else
        {
            cnvs.alpha = 0;
        }

        // The player follows the mouse only while the world y lies strictly between -4.1 and 4.1;
        // outside that band it keeps its last position.
        if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y < 4.1)
            if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -4.1)
            {

                transform.position = new Vector3(-6, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
            }

        if (randomColorTime > 0)
        {
            randomColorTime -= Time.deltaTime;
        }
        // -216 marks an expiry that has already been handled, so the off clip plays once. For
        // example, with RCT 3 the timer drops below 0 on one frame, the colour reverts to red, and
        // the timer then stays at -216 until the next gold wall.
        if (randomColorTime < 0 && randomColorTime != -216)
        {
            actualSprite = red;
            source.clip = off;
            source.Play();
            randomColorTime = -216;
        }

        if (Input.GetKeyDown(KeyCode.Z))
        {
            actualSprite = red;
        }

        if (Input.GetKeyDown(KeyCode.X))
        {
            actualSprite = black;
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            actualSprite = white;
        }

        spriteRenderer.sprite = actualSprite;
    }

    void OnCollisionEnter2D(Collision2D collider)
    {
        // Gold walls are removed and never kill the player, whatever its colour.
        if(collider.gameObject.name.StartsWith("goldWall"))
        {
            randomColor();
            Debug.Log("random");
            Destroy(collider.gameObject);

            return;
        }
        if(actualSprite == white && collider.gameObject.name.StartsWith("whiteWall"))
        {
            return;
        }
        if (actualSprite == black && collider.gameObject.name.StartsWith("blackWall"))
        {
            return;
        }
        source.clip = dead;
        source.Play();
        cnvs2.alpha = 1;
        cnvs.alpha = 0;
        Destroy(gameObject);

    }

    void randomColor()
    {
        // The integer overload excludes 2, so black and white each come up about half the time.
        switch (Random.Range(0, 2))
        {
            case 0:
                actualSprite = black;
                break;
            case 1:
                actualSprite = white;
                break;
        }
        randomColorTime = RCT;
        source.clip = on;
        source.Play();
    }
}
