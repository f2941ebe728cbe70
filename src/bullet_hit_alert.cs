using UnityEngine;

/// <summary>
/// Trigger zone that alerts the assigned enemy when a bullet passes through it.
/// </summary>
public class bullet_hit_alert : MonoBehaviour
{
    public GameObject enemy;
    // Start is called before the first frame update
    void Start()
    {
        
    }
 
    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Bullet")
        {
            enemy.GetComponent<Enemy>().AlertEnemy();
        }
    }
}
