/*
 * Spawns one of three obstacle prefabs ahead of this trigger when the player passes through it,
 * and destroys it after 5.4 seconds of unpaused time. Pause and resume arrive through
 * NotificationCenter, which calls PauseGame and ReturnGame by the names registered in Start.
 */
using UnityEngine;

public class ObstacleCreator : MonoBehaviour {
	public GameObject obstacle;
	private float existLife;
	private bool existStart;
	private bool paues = false;
	private NotificationCenter pauseCenter;
	// Use this for initialization
	void Start () {
        //使用通知中心监听游戏的暂停和继续
        pauseCenter = NotificationCenter.DefaultCenter;
        pauseCenter.AddObserver(this, "PauseGame");
        pauseCenter.AddObserver(this, "ReturnGame");
    }

    // Update is called once per frame
    void Update () {
        if (existStart && (paues == false)) {

			existLife += (Time.deltaTime);
			if(existLife >= 5.4f)
			{
				Debug.Log ("Destroy obsticle！");
				existLife = 0f;
				GameObject.Destroy(obstacle);
			}

		}
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PlayerNoumenon") {
			existStart = true;
			existLife = 0f;
			Debug.Log ("start creat");
			if(obstacle != null)
			{
				GameObject.Destroy(obstacle);
			}

			// The integer overload excludes the upper bound, so obstacleNumber is 1, 2 or 3.
			int obstacleNumber =Random.Range(1,4);
			if(obstacleNumber == 1)
			{
				obstacle =(GameObject)Instantiate(Resources.Load("Obstacle_1"));
			}
			else if(obstacleNumber == 2)
			{
				obstacle =(GameObject)Instantiate(Resources.Load("Obstacle_2"));
			}
			else if(obstacleNumber == 3)
			{
				obstacle =(GameObject)Instantiate(Resources.Load("Obstacle_3"));
			}

			// The obstacle keeps the trigger's x and sits 20 units further along z, at height -1.
			obstacle.transform.position = new Vector3(transform.position.x,-1,transform.position.z+20);
		}
	}
    //收到继续暂停的通知后的处理
    void ReturnGame()
    {
        paues = false;
    }

    void PauseGame()
    {
        paues = true;
    }
}
