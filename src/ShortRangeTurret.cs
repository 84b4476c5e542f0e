using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ShortRangeTurret : MonoBehaviour
{
    public Transform myTank;

    public Transform qazifaPrefab;

    public bool tankInRange;

    public int qwatdaf3; // = 4000

    public object reloaded;

    public int entazer;

    public int shotTime;

    public float ta25eer; // = 0.10

    public int chkdistX;

    public int chkdistZ;

    public float speed; // = 1

    public ShortRangeTurret()
    {
        qwatdaf3 = 4000;
        ta25eer = 0.1f;
        speed = 1;
    }

    public virtual void Update()
    {
        shootable();
        if (tankInRange)
        {
            Quaternion a = Quaternion.LookRotation(((Component)myTank).transform.position - ((Component)this).transform.position);
            ((Component)this).transform.rotation = Quaternion.Slerp(((Component)this).transform.rotation, a, (float)10 * Time.deltaTime * ta25eer);
            shotTime = (int)Time.time;
            // Firing is allowed only in odd whole seconds of game time.
            reloaded = System.Convert.ToInt32(shotTime % 2);
            if (RuntimeServices.ToBool(reloaded))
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
        float x = ((Component)this).transform.position.x;
        float z = ((Component)this).transform.position.z;
        float x2 = ((Component)myTank).transform.position.x;
        float z2 = ((Component)myTank).transform.position.z;
        chkdistX = (int)(x2 - x);
        chkdistZ = (int)(z2 - z);
        // The range box is uneven: z passes only from -19 to 10, while x runs from -19 to 19 in
        // whole units.
        if (chkdistX < 19 && chkdistZ < 10 && chkdistX > -19 && chkdistZ > -19)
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
        if ((bool)myTank && tankInRange)
        {
            // entazer holds the second of the last shot, so at most one shell leaves per second.
            if (!RuntimeServices.EqualityOperator(shotTime, entazer))
            {
                // Needs a child named "madfa3" and a prefab with a Rigidbody, or this line throws.
                Transform val = UnityEngine.Object.Instantiate(qazifaPrefab, ((Component)((Component)((Component)this).transform.Find("madfa3")).transform).transform.position, Quaternion.identity);
                ((Rigidbody)((Component)val).GetComponent(typeof(Rigidbody))).AddRelativeForce(((Component)this).transform.forward * (float)qwatdaf3);
                entazer = RuntimeServices.UnboxInt32(shotTime);
            }
        }
    }

    public virtual void Main()
    {
    }
}
