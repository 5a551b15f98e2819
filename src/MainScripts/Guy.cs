/*
 * On start, gives this object a random horizontal velocity and sets its height to 0.48.
 */
using UnityEngine;

public class Guy : MonoBehaviour
{
    public float maxSpeed = 40f;
    public float minSpeed = 10f;
    void Start()
    {
        // Integer Random.Range excludes 5, so each axis is -5 to 4.
        GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-5, 5), 0, Random.Range(-5, 5)) * Random.Range(minSpeed, maxSpeed);
        transform.position = new Vector3(transform.position.x, 0.48f, transform.position.z);
    }
}
