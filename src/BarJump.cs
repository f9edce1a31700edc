using UnityEngine;



public class BarJump : MonoBehaviour
{

    GameObject player;
    UIGame ui;

    int ii;
    float vr;

    // Use this for initialization
    void Start()
    {

        player = Generator.player;
        ui = Generator.ui;


    }



    // Update is called once per frame
    void Update()
    {

        // ii is never reset once set, so after one second Complete(false, 0) repeats every frame.
        if (ii == 1)
        {

            player.GetComponent<Animator>().SetInteger("anim", 11);

            vr += Time.deltaTime;

            if (vr > 1f)
            {

                ui.Complete(false, 0);

            }

        }

    }


    void OnTriggerEnter(Collider col)
    {

        // Contact fails the jump only when the Animator's "anim" is not 2.
        if (col.gameObject.tag.Equals("Player") && player.GetComponent<Animator>().GetInteger("anim") != 2)
        {

            ii = 1;

            player.GetComponent<Animator>().SetInteger("anim", 11);

        }

        // Untagged objects touching the bar are removed.
        if (col.gameObject.tag.Equals("Untagged"))
        {

            Destroy(col.gameObject);

        }

    }

}
