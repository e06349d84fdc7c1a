/*
 * Turns this object to face the nearest of up to six targets until no objects tagged "RescuePoint"
 * remain, then faces objComplete and makes sure it is active. Other scripts steer it through two
 * fields: yes, which drops obj1 from the search, and objComplete, which sets the final target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class pointAtNearest : MonoBehaviour {

public GameObject obj1    ;
public GameObject obj2    ;
public GameObject obj3    ;
public GameObject obj4    ;
public GameObject obj5    ;
public GameObject obj6    ;
public GameObject objComplete;
public float distance1     ;
public float distance2     ;
public float distance3     ;
public float distance4     ;
public float distance5     ;
public float distance6     ;
public float nearest       ;
public bool objDoneTog     ;
public GameObject[] points ;
 public bool yes;

	// Use this for initialization
	void Start () {
        yes = false;
        objDoneTog = false;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
      // Once objDoneTog is true it stays true, because only Start clears it.
      checkForCompletion();
      if (!objDoneTog)
      {

          // nearest is read from the distances stored on the previous frame, before this frame
          // measures new ones.
          nearest = Mathf.Min(distance1,distance2,distance3,distance4,distance5,distance6);
          // A missing target, or obj1 while yes is set, gets a distance of 9999, which takes it
          // out of the nearest choice.
          if (obj1 != null && yes == false)
          {
              
              distance1 = Vector3.Distance(this.transform.position, obj1.transform.position);
          }
          else
              distance1 = 9999;
	   
	         if (obj2 != null)
	         {   
	                distance2 = Vector3.Distance(this.transform.position, obj2.transform.position);
	         }
	         else distance2 = 9999;

	         if (obj3 != null)
	         {
	                distance3 = Vector3.Distance(this.transform.position, obj3.transform.position);
	         }
	         else distance3 = 9999;

	         if (obj4!= null)
	         {
	                distance4 = Vector3.Distance(this.transform.position, obj4.transform.position);
	         }
	         else distance4 = 9999;

	         if (obj5 != null)
	         {
	                distance5 = Vector3.Distance(this.transform.position, obj5.transform.position);
	           
	         }
	         else
	             distance5 = 9999;	       	
            if (obj6 != null)
	         {
	             distance6 = Vector3.Distance(this.transform.position, obj6.transform.position);
	         }
	         else
	             distance6 =9999;
	        // Values are compared after rounding to whole units. For example, with distances of
	        // 12.4 and 30, nearest rounds to 12, matches distance1, and obj1 is chosen. When two
	        // targets round to the same value, the lower-numbered one wins.
	        if (Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance1))
	        {
	            this.transform.LookAt(obj1.transform.position);

	        }
	        else if(Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance2))
	        {
	            this.transform.LookAt(obj2.transform.position);
	        }
	        else if (Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance3))
	        {
	            this.transform.LookAt(obj3.transform.position);
	        }
	        else if (Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance4))
	        {
	            this.transform.LookAt(obj4.transform.position);
	        }
	        else if (Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance5))
	        {
	            this.transform.LookAt(obj5.transform.position);
	        }
	        else if (Mathf.RoundToInt(nearest) == Mathf.RoundToInt(distance6))
	        {
	            this.transform.LookAt(obj6.transform.position);
	        }
	      }
          else if (objDoneTog)
	      {
              if (objComplete.activeInHierarchy == false)
              {
                  objComplete.SetActive(true); 
              }
	          this.transform.LookAt(objComplete.transform.position);
	       }

	}
    private void checkForCompletion(){
    
        // The scene is searched by tag every frame, and the point counts as complete when the
        // result is empty.
        points = GameObject.FindGameObjectsWithTag ("RescuePoint");
        if (points.Length == 0)
        {
            objDoneTog = true;
         
        }
   }
}
