/*
 * When an infected object hits a Guy-tagged object that has no Virus, the other object gets Virus,
 * the same material and a recolor, and the parent Spawner shifts one from healthy to infected.
 */
using UnityEngine;

public class Virus : MonoBehaviour
{
    public Material virus;

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "Guy" && collision.transform.GetComponent<Virus>() == false)
        {
            collision.gameObject.AddComponent<Virus>();
            collision.transform.GetComponent<Virus>().virus = virus;
            collision.transform.GetComponent<MeshRenderer>().material = virus;
            transform.parent.GetComponent<Spawner>().HealthyChange(1);
        }
    }
}
