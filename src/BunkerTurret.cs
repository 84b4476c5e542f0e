/*
 * Turns toward a target transform and fires shells at it while it stays inside a square around the
 * turret. Each frame, shootable recomputes tankInRange from the x/z offsets. Update then slerps
 * the rotation toward the target and, on odd whole seconds, calls AttackTank. AttackTank fires at
 * most once per second by storing the last second fired in entazer.
 */
using System;
using UnityEngine;

[Serializable]
public class BunkerTurret : MonoBehaviour
{
    public Transform myTank;

    public Transform qazifaPrefab;

    public bool tankInRange;

    public int qwatdaf3; // = 6000

    public object reloaded;

    public int entazer;

    public int shotTime;

    public float ta25eer; // = 0.10

    public int chkdistX;

    public int chkdistZ;

    public float speed; // = 1

    public BunkerTurret()
    {
        qwatdaf3 = 6000;
        ta25eer = 0.1f;
        speed = 1;
    }

    public virtual void Update()
    {
        shootable();
        if (tankInRange)
        {
            Quaternion towardTank = Quaternion.LookRotation(myTank.position - transform.position);
            // The factor is 10 × deltaTime × 0.1, which is just deltaTime, so at 60 fps the turret
            // closes about 1/60 of the remaining angle each frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, towardTank, 10 * Time.deltaTime * ta25eer);
            shotTime = (int)Time.time;
            // For example, second 7 gives 1 and allows a shot, while second 8 gives 0, so shots
            // fall at most every other second.
            reloaded = shotTime % 2;
            if ((int)reloaded != 0)
            {
                AttackTank(shotTime);

                tankInRange = false;
            }
        }
    }

    public virtual void Awake()
    {
        reloaded = true;
    }

    public virtual void shootable()
    {
        chkdistX = (int)(myTank.position.x - transform.position.x);
        chkdistZ = (int)(myTank.position.z - transform.position.z);
        // The offsets are truncated to int first, so 58.9 becomes 58 and is in range, while 59.2
        // becomes 59 and is not.
        if (chkdistX < 59 && chkdistZ < 59 && chkdistX > -59 && chkdistZ > -59)
        {
            tankInRange = true;
        }
        else
        {
            tankInRange = false;
        }
    }

    public virtual void AttackTank(object shotTime)
    {
        if (myTank && tankInRange)
        {
            // Both values are boxed ints compared by value, so later frames within the same second
            // skip firing.
            if (!shotTime.Equals(entazer))
            {
                Transform shell = UnityEngine.Object.Instantiate(qazifaPrefab, transform.Find("madfa3").position, Quaternion.identity);
                // The shell spawns with identity rotation, so its relative force acts along the
                // turret's world forward.
                shell.GetComponent<Rigidbody>().AddRelativeForce(transform.forward * qwatdaf3);
                entazer = (int)shotTime;
            }
        }
    }

    public virtual void Main()
    {
    }
}
