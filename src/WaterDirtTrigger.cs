/*
 * Marks wheels as being in a muddy water zone. Placed on a trigger collider, it sets the static
 * WaterDirtON flags of ManagerWaterDirt_WH_4 for wheel colliders named Koleso1 to Koleso6 and
 * records the zone's own height as PoswatY. Enter switches a wheel's flag on, Stay keeps it in
 * line with the vehicle speed the manager samples, and Exit switches it off. The manager then
 * plays or stops the matching PS_WATER_DIRT emitter at its next 10-frame check.
 */
using UnityEngine;

public class WaterDirtTrigger : MonoBehaviour {


	void  Start () 
	{
	
		 // Resets all six flags, as the manager's Awake does; every zone that has this script
		 // repeats the reset.
		 ManagerWaterDirt_WH_4.WaterDirtON=false;
		 ManagerWaterDirt_WH_4.WaterDirtON2=false;
		 ManagerWaterDirt_WH_4.WaterDirtON3=false;
		 ManagerWaterDirt_WH_4.WaterDirtON4=false;
		 ManagerWaterDirt_WH_4.WaterDirtON5=false;
		 ManagerWaterDirt_WH_4.WaterDirtON6=false;
	} 


	
	void  LateUpdate () 
	{

	}


 	/// <summary>
 	/// Matching uses the exact GameObject name of the collider, so renamed wheel objects never
 	/// trigger; on entry the flag is set regardless of speed.
 	/// </summary>
 	void  OnTriggerEnter ( Collider trigerrrr   ) 
	{

if(trigerrrr.gameObject.name == "Koleso1")
{
	ManagerWaterDirt_WH_4.WaterDirtON=true;
	 // The zone's transform y, not the wheel's, becomes the splash height for all wheels.
	 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;


}else if(trigerrrr.gameObject.name == "Koleso2")
		{
		ManagerWaterDirt_WH_4.WaterDirtON2=true;
			 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

		}else if(trigerrrr.gameObject.name == "Koleso3")
		{
		ManagerWaterDirt_WH_4.WaterDirtON3=true;
			 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

		}else if(trigerrrr.gameObject.name == "Koleso4")
		{
		ManagerWaterDirt_WH_4.WaterDirtON4=true;
			 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

		}else if(trigerrrr.gameObject.name == "Koleso5")
		{
		ManagerWaterDirt_WH_4.WaterDirtON5=true;
			 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

		}else if(trigerrrr.gameObject.name == "Koleso6")
		{
		ManagerWaterDirt_WH_4.WaterDirtON6=true;
			 ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

		}



	}





 	/// <summary>
 	/// Runs every physics step while a wheel stays inside, and the speed read here can be up to 15
 	/// frames old.
 	/// </summary>
 	void  OnTriggerStay ( Collider trigerrrr   ) 
	{


if(trigerrrr.gameObject.name == "Koleso1")
{
ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
		// A speed of exactly 1 takes this branch, so the flag is on at 1 and above and off below
		// 1.
		if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
ManagerWaterDirt_WH_4.WaterDirtON=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON=false;

              }
 

}else if(trigerrrr.gameObject.name == "Koleso2")
		{
			ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
 if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
		ManagerWaterDirt_WH_4.WaterDirtON2=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON2=false;

              }

		}else if(trigerrrr.gameObject.name == "Koleso3")
		{
		ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
			 if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
		ManagerWaterDirt_WH_4.WaterDirtON3=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON3=false;

              }

		}else if(trigerrrr.gameObject.name == "Koleso4")
		{
		ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
		 if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
		ManagerWaterDirt_WH_4.WaterDirtON4=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON4=false;

              }

		}else if(trigerrrr.gameObject.name == "Koleso5")
		{
		ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
			 if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
		ManagerWaterDirt_WH_4.WaterDirtON5=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON5=false;

              }

		}else if(trigerrrr.gameObject.name == "Koleso6")
		{
		ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
	 if(ManagerWaterDirt_WH_4.Player_speedw4>=1)
		{
		ManagerWaterDirt_WH_4.WaterDirtON6=true;


        }else if (ManagerWaterDirt_WH_4.Player_speedw4<=1)
              {
	ManagerWaterDirt_WH_4.WaterDirtON6=false;

              }

		}



	}



 	/// <summary>
 	/// Flags are shared by all zones, so leaving any zone clears that wheel's flag even if the
 	/// wheel is still inside another zone.
 	/// </summary>
 	void  OnTriggerExit ( Collider trigerrrr   ) 
	{

if(trigerrrr.gameObject.name == "Koleso1")
{
ManagerWaterDirt_WH_4.WaterDirtON=false;

}else if(trigerrrr.gameObject.name == "Koleso2")
		{
		ManagerWaterDirt_WH_4.WaterDirtON2=false;

		}else if(trigerrrr.gameObject.name == "Koleso3")
		{
		ManagerWaterDirt_WH_4.WaterDirtON3=false;

		}else if(trigerrrr.gameObject.name == "Koleso4")
		{
		ManagerWaterDirt_WH_4.WaterDirtON4=false;

		}else if(trigerrrr.gameObject.name == "Koleso5")
		{
		ManagerWaterDirt_WH_4.WaterDirtON5=false;

		}else if(trigerrrr.gameObject.name == "Koleso6")
		{
		ManagerWaterDirt_WH_4.WaterDirtON6=false;

		}



	}







}
