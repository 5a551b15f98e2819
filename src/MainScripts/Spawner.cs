/*
 * Spawns startingPeople copies of the guy prefab as children of this object at random points in a
 * square of half-width promienMapy, then infects startingWithVirus of them by adding Virus and
 * swapping their material. Infected guys call HealthyChange on this parent when they infect
 * another guy. When the healthy count reaches zero, every child's Rigidbody stops.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    [Header("Spawning")]
    public int startingPeople = 10;
    public int startingWithVirus = 1;
    [Header("Map")]
    public int promienMapy=47;
    public GameObject guy;
    public Material virusMaterial;
    private int healthy;
    private int withVirus;

    public void HealthyChange(int amount)
    {
        healthy -= amount;
        withVirus += amount;

        // Tested with ==, so this runs only on the change that brings healthy to exactly zero.
        if (healthy == 0)
        {
            foreach (Guy g in GetComponentsInChildren<Guy>())
            {
                g.transform.GetComponent<Rigidbody>().velocity = Vector3.zero;
            }
        }
    }
    void Start()
    {
        healthy = startingPeople - startingWithVirus;
        withVirus = startingWithVirus;

        for (int i = 0; i < startingPeople; i++)
        {
            Vector3 pos = new Vector3(Random.Range(-promienMapy, promienMapy), 0.48f, Random.Range(-promienMapy, promienMapy));
            Instantiate(guy, pos, Quaternion.identity, transform);
        }

        // Only this spawner's children are collected, so infection targets come from the guys just
        // created.
        Guy[] guys = GetComponentsInChildren<Guy>();
        for (int i = 0; i < startingWithVirus; i++)
        {
            int losowanyNumer= Random.Range(0, guys.Length);
            guys[losowanyNumer].gameObject.AddComponent<Virus>();
            guys[losowanyNumer].transform.GetComponent<Virus>().virus = virusMaterial;
            guys[losowanyNumer].transform.GetComponent<MeshRenderer>().material = virusMaterial;
        }
    }
}
