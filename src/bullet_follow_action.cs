/*
 * Drives a fired bullet and its cinematic camera. Start faces the bullet at the muzzle target,
 * shows the gun and muzzle chosen by the PlayerPrefs "gun" index, and turns slow motion on. After
 * that, StepCamera runs every 0.02 s to move BulletCamera. Update lerps the bullet toward the
 * target in unscaled time; on arrival it notifies mission_initial_work once and invokes the
 * level's DoThis method. Trigger hits on floor or Criminal objects damage the target, and some set
 * a and DeadFlag to freeze the bullet and switch the camera move.
 */
using UnityEngine;
using UnityEngine.UI;

public class bullet_follow_action : MonoBehaviour

{
 /// <summary>
 /// The target the bullet flies toward and faces; if it is not assigned, Awake takes the object
 /// tagged "love".
 /// </summary>
 public GameObject muzzle;
    private RaycastHit hit;
	private float distance;
	/// <summary>
	/// 0 while the bullet is still approaching; the hit handlers set it to 1, which freezes both
	/// position and distance.
	/// </summary>
	public int a;
	/// <summary>
	/// True until the bullet arrives within 0.5 units; it makes the mission call and the DoThis
	/// invoke happen only once.
	/// </summary>
	public bool flag;
	public GameObject GunToBeShownOnFire;
	public GameObject BulletToBeShown;
	public GameObject BulletCamera;
	public GameObject[] MuzzleTobeShownOnFire;
	
	public float DummyX;
	
	public float DummyY;
	
	public float DummyZ;
	
	public float DummyX2;
	
	public float DummyY2;
	
	public float DummyZ2;
	
	
	 private string InnocentName;
	
	 /// <summary>
	 /// True selects the forward camera move in StepCamera; the hit handlers clear it to select the
	 /// pull-back move.
	 /// </summary>
	 public bool DeadFlag;
	 
	 public GameObject Clot;
	 /// <summary>
	 /// Lerp rate per unscaled second. Start sets 0.005, and Update raises it to 5 inside 30 units.
	 /// While DeadFlag is true, StepCamera adds 0.009 per step: from 0.005 it stops after 83 steps
	 /// at about 0.752.
	 /// </summary>
	 public float smoothSpeed = 1f;
	 
	private float DecalSize = 2f;
	
	public Texture2D Decal;
	
	public Color decalcolor;
	
	float third_temp;
	
	 void Awake()
    {
      
      if (muzzle==null)
      {
          muzzle = GameObject.FindGameObjectWithTag("love");
      }
    }
  
    void Start ()
    {
		int       a =0;
        flag = true;
		DeadFlag=true;
        transform.LookAt(muzzle.transform.position);
		 // The "gun" index (default 0) selects both a child of GunToBeShownOnFire and an entry of
		 // MuzzleTobeShownOnFire, so both must share the same order and have at least gun+1
		 // entries.
		 GunToBeShownOnFire.transform.GetChild(PlayerPrefs.GetInt("gun",0)).gameObject.SetActive(true);
		// Detaching the gun leaves it at its world position, so it does not follow the bullet.
		GunToBeShownOnFire.transform.parent=null;
		MuzzleTobeShownOnFire[PlayerPrefs.GetInt("gun",0)].SetActive(true);
		BulletToBeShown.SetActive(true);
		
		         smoothSpeed = 0.005f;
		
		// Needs an object named GunView that has a Camera.
		GameObject.Find("GunView").GetComponent<Camera>().enabled = false;
       // Slow motion starts here; StepCamera puts timeScale back to 1 about 1.5 s later through
       // GunParentNull.
       Time.timeScale=0.3f;
		// Invoke counts this delay in scaled time, so at timeScale 0.3 it spans about 5 s of
		// unscaled time.
		Invoke("GunParentNull",1.5f);

    }
 
    void Update ()
    {
       if(a==0)
        {   distance = Vector3.Distance(transform.position, muzzle.transform.position);}
        if(a==0)
        {
      
        // This is an exponential approach: at speed 5 and a 0.016 s frame, each frame closes 8% of
        // the gap, so 20 units becomes 18.4.
        transform.position = Vector3.Lerp(transform.position, muzzle.transform.position, Time.unscaledDeltaTime * smoothSpeed);
        
        }

        Physics.Raycast(this.transform.position, this.transform.forward, out hit, 5);
        
        if (distance < 0.5f && flag)
        {
            gameObject.transform.GetChild(3).gameObject.SetActive(true);
			flag=false;
            mission_initial_work.instance.wait_for_bullet_hit_fun();
            // level_num1 is stored zero-based; a stored 0 invokes DoThis1 after 0.5 s.
            int levelNumber = PlayerPrefs.GetInt("level_num1",0)+1;
            Invoke("DoThis"+levelNumber.ToString(),0.5f);
			
        }
		 if (distance <30)
        {
            smoothSpeed = 5f;
			
        }
       
             

       }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "floor" )
       
        {
			// Only a collider whose exact type is BoxCollider calls head_shot_responsive; other
			// collider types on the same object skip it.
			if (col.GetType()==typeof(BoxCollider)) { 
			Gun.instance.head_shot_responsive();
			}
            // Setting a to 1 stops the approach in Update, and clearing DeadFlag switches StepCamera
            // to the pull-back camera move.
            a = 1;
			// After 1 s, CameraOff enables the AudioSource on "Weltarex Script".
			Invoke("CameraOff",1f);
            GetComponent<Animator>().enabled = false;
			BulletCamera.GetComponent<CameraShake>().enabled=true;
			// These index paths assume a fixed prefab layout: child 0/0 holds three mesh children
			// and child 0/1 one more object, so reordering the prefab breaks them.
			gameObject.transform.GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().enabled=false;
	
			gameObject.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().enabled=false;
			gameObject.transform.GetChild(0).GetChild(0).GetChild(2).gameObject.GetComponent<MeshRenderer>().enabled=false;
		    gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
		    gameObject.transform.GetChild(0).gameObject.GetComponent<AudioSource>().enabled=false;
			// Disabling the struck collider keeps the same hit from registering again.
			col.enabled=false;
			// Floor-tagged hits take 100 hp; Criminal hits below take 201.
			col.gameObject.GetComponent<DamageManager>().hp=col.gameObject.GetComponent<DamageManager>().hp-100;
			DeadFlag=false;
        }
        if(col.gameObject.tag=="Criminal")
        {

            // The bullet only freezes, hides and switches the camera when one enemy remains or
            // total_score has reached score_required_val; otherwise it keeps flying while damage
            // still applies.
            if (GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies == 1 || PlayerPrefs.GetInt("total_score") >= mission_initial_work.instance.score_required_val)
            {
                a = 1;
                gameObject.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().enabled = false;
                GetComponent<Animator>().enabled = false;
                BulletCamera.GetComponent<CameraShake>().enabled = true;
                gameObject.transform.GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().enabled = false;
                gameObject.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().enabled = false;
                gameObject.transform.GetChild(0).GetChild(0).GetChild(2).gameObject.GetComponent<MeshRenderer>().enabled = false;
                
                gameObject.transform.GetChild(1).gameObject.SetActive(false);
                gameObject.transform.GetChild(0).gameObject.GetComponent<AudioSource>().enabled = false;
                DeadFlag = false;
                
            }
             // These steps run on every Criminal hit, whether or not the bullet stopped above.
             GetComponent<AudioSource>().enabled=false;
             col.enabled=false;

             col.gameObject.GetComponent<DamageManager>().hp=col.gameObject.GetComponent<DamageManager>().hp-201;
             
             if (col.GetType()==typeof(BoxCollider)) { 
               Gun.instance.head_shot_responsive();
               }
        }



    }
    void CameraOff()
    {
       GameObject.Find("Weltarex Script").GetComponent<AudioSource>().enabled = true;
    }
    /// <summary>
    /// The DoThis methods are called by name through the Invoke in Update, so renaming one stops it
    /// from running for its level.
    /// </summary>
    void DoThis1()
    { 
      mission_initial_work.instance.run_fun();
    }
    
    
    void DoThis2()
    {
        
    }
    void DoThis3()
    { 
      mission_initial_work.instance.run_fun();
    }
         void DoThis4()
    { 
      mission_initial_work.instance.run_fun();
    }
     	
       void DoThis5()
    {
        
    }
    
     void DoThis6()
    { 
      mission_initial_work.instance.run_fun();
    }
    
     void DoThis7()
    { 
      mission_initial_work.instance.run_fun();
    }
    
     void DoThis8()
    {
        
    }
    
    
     	    void DoThis10()
    { 
      mission_initial_work.instance.run_fun();
    }
    
    
        void DoThis11()
                {
        
                }
                void DoThis11_2()
                {
        
                }
                void DoThis12()
                {
        
                }
                void DoThis12_2()
                {
        
                }
                void DoThis13()
                {
        
                }
                void DoThis13_2()
                {
        
                }
                void DoThis14()
                {
        
                }
                void DoThis14_2()
                {
        
                }
                void DoThis15()
                { 
                  mission_initial_work.instance.run_fun();
                }
                void DoThis15_2()
                {
        
                }
                void DoThis16()
                {
                  mission_initial_work.instance.run_fun();
                }
                void DoThis16_2()
                {
        
                }
                void DoThis17()
                {
        
                }
                void DoThis17_2()
                {
        
                }
                void DoThis18()
                { 
                  mission_initial_work.instance.run_fun();
                }
                void DoThis18_2()
                {
        
                }
                void DoThis19()
                {
        
                }
                void DoThis19_2()
                {
        
                }
                   void DoThis20()
                { 
                  mission_initial_work.instance.run_fun();
                  // Only when Gun.ShotResult is 1 does the SportBike tip over half a second after the
                  // run starts.
                  if (Gun.ShotResult ==1)
                  {
                    Invoke("BikeFall",0.5f);
         
                  }
                  
                }
                /// <summary>
                /// Needs an object named SportBike with a TweenRotation component.
                /// </summary>
                void BikeFall()
                {
                  GameObject.Find("SportBike").GetComponent<TweenRotation>().enabled=true;
                }

                void DoThis20_2()
                {
        
                }
                void DoThis21()
                { GameObject g1 = GameObject.Find("Paths Run");
                  
                }
                void DoThis22()
                {
                  GameObject g1 = GameObject.Find("Paths Run");
                } 

                  void DoThis22_2()
                {
        
                }
                void DoThis23()
                  { 
                    mission_initial_work.instance.run_fun();
                  }
                    void DoThis23_2()
                {
        
                }
                  void DoThis24()
                  { 
                    mission_initial_work.instance.run_fun();
                    
                  }
                    void DoThis25()
                  { 
                    // panic_fun is called before run_fun for this level.
                    mission_initial_work.instance.panic_fun();
                    mission_initial_work.instance.run_fun();

                    
                  }
                    void DoThis25_2()
                {
        
                }
                void DoThis26()
                {
        
                }
                void DoThis26_2()
                {
        
                }
                    void DoThis32()
                  { 
                    mission_initial_work.instance.run_fun();
                    
                  }
                void DoThis33()
                {
        
                }
                void DoThis34()
                {
        
                }
                void DoThis35()
                {
        
                }

    void GunParentNull()
    {
        StartCameraSteps();

    }
    void StartCameraSteps()
{
   // Repeats every 0.02 s after a 0.001 s start and keeps going until it is cancelled or the
   // behaviour is disabled.
   InvokeRepeating("StepCamera",0.001f,0.02f);
}

void StepCamera()
{
	// Setting timeScale on every step ends the slow motion and holds it at normal speed from then
	// on.
	Time.timeScale = 1f;
	
	if  ( DeadFlag == true )
	{
		if(smoothSpeed<=0.75f)
		{smoothSpeed += 0.009f;}
	DummyX = BulletCamera.transform.localPosition.x;
	
	DummyY = BulletCamera.transform.localPosition.y;
	
	DummyZ = BulletCamera.transform.localPosition.z;
	
	// Each step eases the camera forward: x rises by 0.0025 while it is at or below -0.28; from
	// -0.5 that takes 89 steps, ending at -0.2775.
	if(DummyX<=-0.28f)
	{
		DummyX += 0.0025f;
	}
	if(DummyZ<=-1.18F)
	{
		DummyZ += 0.01f;
	}
	
	BulletCamera.transform.localPosition = new Vector3(DummyX,DummyY,DummyZ);
	
	}
	else if (DeadFlag == false )
	{
		// Pull-back move: each step x rises by 0.005 up to about 2.21 and z falls by 0.05 down to
		// about -11.69; y is not changed.
		DummyX = BulletCamera.transform.localPosition.x;
	
	DummyY = BulletCamera.transform.localPosition.y;
	
	DummyZ = BulletCamera.transform.localPosition.z;
	
	if(DummyX<=2.21f)
	{
		DummyX += 0.005f;
	}
	if(DummyZ>=-11.69F)
	{
		DummyZ -= 0.05f;
	}
	
	BulletCamera.transform.localPosition = new Vector3(DummyX,DummyY,DummyZ);
	}
}

void Set_Clot()
{
    // Reparents Clot under the object tagged Ragdoll so it moves with that object.
    Clot.transform.parent=GameObject.FindGameObjectWithTag("Ragdoll").transform;
}
}
