using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerDeath : MonoBehaviour
{
    public AudioSource deaths;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision){
        //death when hit by the spikes
        if(collision.gameObject.CompareTag("spike")){
            death();
        }
    }

    //play the death and freeze the character
    public void death (){
        deaths.Play();
        GetComponent<Animator>().SetTrigger("Death");
        // Static stops all movement and input effect while the death animation plays.
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
    }
    
    //restart the level after a death
    public void restartlevel(){
        // Reloads by name, so collected fruit and points reset with the level.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    
}
