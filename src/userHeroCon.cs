using UnityEngine;

/// <summary>
/// Both methods are empty, so this component does nothing while attached.
/// </summary>
public class userHeroCon : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
