/// <summary>
/// Spawns one enemyTank at this object's position every five seconds and counts the spawns.
/// </summary>
[System.Serializable]
public class TimerInsta : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform enemyTank;

	public float Timer;

	public int enemyTankcount;

	public TimerInsta()
	{
	}

	public virtual void Update()
	{
		this.Timer += UnityEngine.Time.deltaTime;
		// Timer returns to 0 rather than dropping by 5, so overshoot is lost: 5.01 seconds starts
		// the next wait from 0.
		if (!(this.Timer < 5)) {
			this.Esna3();
			this.Timer = 0;
		}
		// While the count is 5 or more, each frame queues another reset for 30 seconds later.
		if (this.enemyTankcount >= 5)
			this.Invoke("ResetEnemyCount", 30);
	}

	public virtual void Esna3()
	{
		UnityEngine.Object.Instantiate(this.enemyTank, this.transform.position, UnityEngine.Quaternion.identity);
		this.enemyTankcount++;
	}

	public virtual void ResetEnemyCount()
	{
		this.enemyTankcount = 0;
	}

	public virtual void Main()
	{
	}
}
