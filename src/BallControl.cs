/*
 * Each frame while a "Ball"-tagged collider is inside this object's trigger, the assigned Ball is
 * pulled toward a point two units ahead of it on z.
 */
using UnityEngine;



public class BallControl : MonoBehaviour
{

    public GameObject Ball;
    /// <summary>
    /// This flag is static, so all instances share it, and Start sets it back to false.
    /// </summary>
    public static bool BallPlayer = false;




    // Use this for initialization
    void Start()
    {

        BallPlayer = false;


    }



    // Update is called once per frame
    void Update()
    {

        if (BallPlayer == true)
        {

            // The factor 20 * deltaTime is about 0.33 at 60 fps, so a third of the gap closes each
            // frame.
            Ball.transform.position = Vector3.Lerp(Ball.transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z + 2), 20 * Time.deltaTime);

        }

    }



    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag.Equals("Ball"))
        {

            BallPlayer = true;

        }

    }



    void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag.Equals("Ball"))
        {

            BallPlayer = false;

        }

    }




}
