/*
 * Plays a four-frame chicken run once each time the static go is set to 1, showing one frame every
 * 0.15 seconds by scaling the current frame up and the previous one to zero. When the last frame
 * is hidden it resets count and go and clears Game.RabitState, which the rabbit animation reads to
 * hide itself. Update separately hides all frames whenever Game.brokenEgg is 0.
 */
using UnityEngine;

public class RunChickenRight : MonoBehaviour
{
    public GameObject RunChiken1R;
    public GameObject RunChiken2R;
    public GameObject RunChiken3R;
    public GameObject RunChiken4R;
    /// <summary>
    /// Index of the next frame step, static and so shared by every instance.
    /// </summary>
    public static int count;
    private float leftTime = 0.15f;

    void Start()
    {
        RunChiken1R = GameObject.Find("ChickenRun1R");
        RunChiken2R = GameObject.Find("ChickenRun2R");
        RunChiken3R = GameObject.Find("ChickenRun3R");
        RunChiken4R = GameObject.Find("ChickenRun4R");
    }

    public static int go = 0;

    void Update()
    {
        if (Game.brokenEgg == 0)
        {
            RunChiken1R.transform.localScale = new Vector3(0f, 0f, 0f);
            RunChiken2R.transform.localScale = new Vector3(0f, 0f, 0f);
            RunChiken3R.transform.localScale = new Vector3(0f, 0f, 0f);
            RunChiken4R.transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    void FixedUpdate()
    {
        //  Необходимая функция таймера
        leftTime -= Time.deltaTime;

        if (go == 1)
        {
            // Frame 1 appears at once, and its leftTime reset keeps the count==1 block from
            // running in the same step. Frames 2, 3 and 4 then follow at roughly 0.15, 0.30 and
            // 0.45 seconds, and everything is hidden around 0.60 seconds.
            if (count == 0)
            {
                RunChiken1R.transform.localScale = new Vector3(0.05909043f, 0.1f, 0.04993849f);
                count++;
                leftTime = 0.15f;
            }

            if ((count == 1) && (leftTime <= 0))
            {
                RunChiken1R.transform.localScale = new Vector3(0f, 0f, 0f);
                RunChiken2R.transform.localScale = new Vector3(0.03420367f, 1f, 0.0419149f);
                count++;
                leftTime = 0.15f;
            }

            if ((count == 2) && (leftTime <= 0))
            {
                RunChiken2R.transform.localScale = new Vector3(0f, 0f, 0f);
                RunChiken3R.transform.localScale = new Vector3(0.04053638f, 1f, 0.04945028f);
                count++;
                leftTime = 0.15f;
            }

            if ((count == 3) && (leftTime <= 0))
            {
                RunChiken3R.transform.localScale = new Vector3(0f, 0f, 0f);
                RunChiken4R.transform.localScale = new Vector3(0.04000516f, 1f, 0.0518003f);
                count++;
                leftTime = 0.15f;
            }

            if ((count == 4) && (leftTime <= 0))
            {
                RunChiken4R.transform.localScale = new Vector3(0f, 0f, 0f);
                count=0;
                go = 0;
                leftTime = 0.15f;
                Game.RabitState = false;
            }


        }
    }
}
