/*
 * Moves a 2D character from keyboard input, lets it jump only when a box cast finds ground beneath
 * it, and counts collected pickups. Start caches the physics body and collider, which the movement
 * code and the ground check then use every frame. Trigger contacts with tagged objects raise the
 * score and refresh the on-screen text. Touching the trophy with exactly six points loads the next
 * scene in build order.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    private SpriteRenderer _spriteRenderer;
    private Rigidbody2D _Rigidbody;
    private BoxCollider2D _Collider;
    public LayerMask ground;
    public int points;
    public AudioSource jumper;
    public AudioSource point_gain;
    public TextMeshProUGUI pointsUpdater;

    // Start is called before the first frame update
    void Start(){
        _Rigidbody = GetComponent<Rigidbody2D>();
        _Collider = GetComponent<BoxCollider2D>();
    }

    void Awake(){
        
        
    }

    // Update is called once per frame
    void Update()
    {   
        
        Player_Movement();
    }

    private void Player_Movement(){
        //if you hit a jump key while on the ground
        if (Input.GetKeyDown("space") || Input.GetKeyDown("w") || Input.GetKeyDown("up")){
            if (isGrounded()){
                // Keeps the current horizontal speed and replaces only the vertical one, so a jump
                // pressed mid-run keeps its momentum.
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, 14f);
                jumper.Play();
            }
        }
        float x =  Input.GetAxis("Horizontal");
        // if you move horizontal
        if (x != 0){
            GetComponent<Animator>().SetBool("Running",true);
        }
        else{
            GetComponent<Animator>().SetBool("Running",false);

        }
        // GetAxis ranges from -1 to 1, so horizontal speed tops out at 7 units per second in
        // either direction.
        _Rigidbody.velocity = new Vector2(x * 7f, _Rigidbody.velocity.y);
        // flip to other sides 
        if (x < 0){
            // Zero input matches neither branch, so the sprite keeps facing its last direction.
            GetComponent<SpriteRenderer>().flipX = true;
        }
        else if (x > 0){
            GetComponent<SpriteRenderer>().flipX = false;
        }
    }

    private bool isGrounded(){
        // Sweeps the collider's own box 0.1 units downward, testing only the ground layers.
        return Physics2D.BoxCast(_Collider.bounds.center, _Collider.bounds.size,0f, Vector2.down, .1f,ground);

    }

    //collecting items
    private void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("Kiwi")){
            Destroy(collision.gameObject);
            points++;
            point_gain.Play();
            pointsUpdater.text = string.Format("Points: {0}", points);
        }
        if (collision.gameObject.CompareTag("Trophy") && points == 6){
            winScreen();
        }
    }

    

    public void winScreen (){
        int nextSceneNo = SceneManager.GetActiveScene().buildIndex+1;
        SceneManager.LoadScene(nextSceneNo);
    }
}
