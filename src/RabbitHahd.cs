/*
 * Animates a rabbit ringing a bell while Game.RabitState is true, swapping four scene objects
 * between an up pose and a down pose every half second. It hides them when RabitState is false or
 * Game.brokenEgg is 3. Objects are hidden by scaling them to zero rather than by deactivating
 * them. The static count holds the animation phase, and leftTime counts down to the next pose
 * change.
 */
using UnityEngine;

public class RabbitHahd : MonoBehaviour
{
    public GameObject UpHand;
    public GameObject DownHand;
    public GameObject UpBell;
    public GameObject DownBell;
    private float leftTime = 0.5f;

    void Start()
    {
        // These lookups by name replace any references assigned in the Inspector.
        UpHand = GameObject.Find("RabbitHandUp");
        DownHand = GameObject.Find("RabbitHandDown");
        UpBell = GameObject.Find("BellUp");
        DownBell = GameObject.Find("BellDown");
    }

    /// <summary>
    /// Phase counter: 0 means not started, odd means the up pose is showing, and even nonzero means
    /// the down pose is showing.
    /// </summary>
    public static int count = 0;

    void FixedUpdate()
    {
        //  Необходимая функция таймера
        leftTime -= Time.deltaTime;

        if (Game.brokenEgg == 3)
        {
            count = 0;
            leftTime = 0.5f;
            UpHand.transform.localScale = new Vector3(0f, 0f, 0f);
            UpBell.transform.localScale = new Vector3(0f, 0f, 0f);
            DownHand.transform.localScale = new Vector3(0f, 0f, 0f);
            DownBell.transform.localScale = new Vector3(0f, 0f, 0f);
        }

        if ((Game.RabitState == true) && (Game.brokenEgg != 3))
        {
            //  анимация зайца 1
            if (count == 0)
            {
                UpHand.transform.localScale = new Vector3(0.068292f, 0.05f, 0.039282f);
                UpBell.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                count++;
                leftTime = 0.5f;
            }

            //  анимация зайца 2
            if ((count % 2 != 0) && (leftTime <= 0))
            {
                UpHand.transform.localScale = new Vector3(0f, 0f, 0f);
                UpBell.transform.localScale = new Vector3(0f, 0f, 0f);
                DownHand.transform.localScale = new Vector3(0.070624f, 1f, 0.038685f);
                DownBell.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                count++;
                leftTime = 0.5f;
            }

            //  анимация зайца 3
            if ((count % 2 == 0) && (leftTime <= 0))
            {
                UpHand.transform.localScale = new Vector3(0.068292f, 0.05f, 0.039282f);
                UpBell.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                DownHand.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
                DownBell.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
                count++;
                leftTime = 0.5f;
            }


        }

        if (Game.RabitState == false)
        {
            UpHand.transform.localScale = new Vector3(0f, 0f, 0f);
            UpBell.transform.localScale = new Vector3(0f, 0f, 0f);
            DownHand.transform.localScale = new Vector3(0f, 0f, 0f);
            DownBell.transform.localScale = new Vector3(0f, 0f, 0f);
            count = 0;
            leftTime = 0.5f;
        }
    }


}
