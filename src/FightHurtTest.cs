using UnityEngine;

public class FightHurtTest : MonoBehaviour
{
    public GameObject hurtList;

	// Use this for initialization
	void Start ()
    {
        // Spawns one hurtList copy under this object at once, then every 5 seconds.
        InvokeRepeating("changeNum",0,5);
	}

    public void changeNum()
    {
        GameObject child1 = NGUITools.AddChild(this.gameObject, hurtList);
        // Each spawned copy gets its own FightHurtNumber component.
        child1.AddComponent<FightHurtNumber>();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
