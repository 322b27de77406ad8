using UnityEngine;

public class spawner : MonoBehaviour
{
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        //Instantiate player at the set location 
          Instantiate(Player, new Vector3(-10, -3 , 0), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
