using UnityEngine;



public class BarJump : MonoBehaviour
{

    GameObject player;
    UIGame ui;

    int hit;
    float fallTime;

    // Use this for initialization
    void Start()
    {

        player = Generator.player;
        ui = Generator.ui;


    }



    // Update is called once per frame
    void Update()
    {

        // hit is never reset once set, so after one second Complete(false, 0) repeats every frame.
        if (hit == 1)
        {

            player.GetComponent<Animator>().SetInteger("anim", 11);

            fallTime += Time.deltaTime;

            if (fallTime > 1f)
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

            hit = 1;

            player.GetComponent<Animator>().SetInteger("anim", 11);

        }

        // Untagged objects touching the bar are removed.
        if (col.gameObject.tag.Equals("Untagged"))
        {

            Destroy(col.gameObject);

        }

    }

}
