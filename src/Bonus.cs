/*
 * When the player touches the trigger, the bonus spawns an effect, counts a star, raises the score
 * flag, plays a sound and destroys the bonus object. Each frame it also destroys itself if any
 * "Dangerous" object is within 5 units, and it destroys "Untagged" objects that stay in contact
 * with it.
 */
using UnityEngine;



public class Bonus : MonoBehaviour
{

    public GameObject bonus, anim;
    public AudioSource piu;
    GameObject[] dangers;

    int schet;
    float distance;
    /// <summary>
    /// Set on pickup and cleared in Start; it is static, so all bonuses share one value.
    /// </summary>
    public static bool flagScore;

    /// <summary>
    /// Start does not reset this, so it keeps counting across every instance.
    /// </summary>
    public static int starscount = 0;



    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag.Equals("Player"))
        {

            Vector3 effectPosition = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z + 2);

            GameObject effect = Instantiate(anim, effectPosition, transform.rotation);

            Destroy(effect, 1f);

            starscount++;

            flagScore = true;

            piu.Play();

            Destroy(bonus);

        }


    }



    void OnCollisionStay(Collision col)
    {

        if (col.gameObject.tag.Equals("Untagged"))
        {

            Destroy(col.gameObject);

        }


    }



    // Use this for initialization
    void Start()
    {

        flagScore = false;

    }




    // Update is called once per frame
    void Update()
    {


        //ищем все объекты с тегом Dangerous
        dangers = GameObject.FindGameObjectsWithTag("Dangerous");


        //если дистанция между бонусом и препятствием не больше 5 юнитов, бонус самоуничтожается
        foreach (GameObject anydanger in dangers)
        {


            distance = Vector3.Distance(gameObject.transform.position, anydanger.transform.position);


            // A Dangerous object 4 units away destroys the bonus; one 5.1 units away does not.
            if (distance <= 5)
            {

                Destroy(gameObject);

            }


        }


    }


}
