/*
 * Repeatedly spawns an enemy tank at one of four random positions every instaEvery seconds. The
 * static count is shared by all spawners and stops new spawns once it reaches LimitedCount.
 */
using System;
using UnityEngine;

[Serializable]
public class insta2 : MonoBehaviour
{
    public GameObject enemyTank;

    public Transform[] positions;

    public int instaEvery; // = 20

    public int LimitedCount; // = 10

    [NonSerialized]
    public static int enemyTankCount; // = 0

    public insta2()
    {
        instaEvery = 20;
        LimitedCount = 10;
    }

    public virtual void Start()
    {
        // The first spawn comes instaEvery seconds after start, then the method reschedules itself.
        Invoke("CreateEnemy", instaEvery);
    }

    public virtual void CreateEnemy()
    {
        checked
        {
            // The loop runs exactly once per call, so each call spawns at most one tank.
            for (int i = 0; i < 1; i++)
            {
                if (enemyTankCount < LimitedCount)
                {
                    // The int overload of Random.Range excludes its maximum, giving an index of 0
                    // to 3, so positions needs at least four entries.
                    UnityEngine.Object.Instantiate(enemyTank, positions[UnityEngine.Random.Range(0, 4)].position, Quaternion.identity);
                    // Nothing here lowers this count, and checked makes an overflow throw.
                    enemyTankCount++;
                }
            }

            // The call is rescheduled even after the limit is hit, so the checks continue every
            // instaEvery seconds.
            Invoke("CreateEnemy", instaEvery);
        }
    }

    public virtual void Main()
    {
    }
}
