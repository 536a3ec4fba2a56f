using UnityEngine;
using System.Collections;
using UnityScript.Lang;
[System.Serializable]
[ExecuteInEditMode]
public class Radar : MonoBehaviour {
	
	public float native_width = 1280;
	public float native_height = 800;
	
	public Texture blip_ship;
	public Texture blip_enemy_ship;
	public Texture blip;
	public Texture radarBG;
	public Transform centerObject;
	public float mapScale=  0.3f;
	public int mapSizePercent = 15;
	public bool checkAIscript = true;

	private string enemyTag = "enemy_jet";
	public radarLocationValues radarLocation = radarLocationValues.bottomLeft;
	
	public float mapWidth;
	public float mapHeight;
	
	
	private Vector2 mapCenter;
	public Vector2 mapCenterCustom;
	
	
	private int counter=30;
	
	public virtual void  Start () {
		setMapLocation();
	}
	public virtual void  Update () {
		
		
	}
	
	public virtual void  OnGUI (){
		if (centerObject != null)
        {
			GUI.DrawTexture(new Rect(mapCenter.x-mapWidth/2, mapCenter.y-mapHeight/2, mapWidth, mapHeight), radarBG);    //Used to draw the background
            DrawBlipsForEnemies();   //Used to draw enemy blips
        }
	}
	
	
	public virtual void  drawBlip (GameObject go, Texture aTexture){
			Vector3 centerObjectPosition;
			Vector3 goPosition;
			float distanceToCenter = 0;  //Used to calculate distance between blip and player position
			float deltaX;  //Used to calculate the x separation between player position and blip position
			float deltaZ;   //Used to calculate the y separation between player position and blip position
			float angleV;
			float x=0;  //X coordinate of Blip  
			float z=0;   //Y-coordinate of Blip
			
			
			if (go != null)
			{
				centerObjectPosition = centerObject.position;
				goPosition= go.transform.position;
				distanceToCenter= Vector3.Distance(centerObjectPosition, goPosition);
				
				deltaX=centerObjectPosition.x-goPosition.x;
				deltaZ=centerObjectPosition.z-goPosition.z;
				
				// Atan2 gives the bearing from the blip to the player in degrees. Subtracting 270
				// and the player's yaw turns the radar so the player's heading points up on screen.
				angleV = (Mathf.Atan2(deltaX, deltaZ)*Mathf.Rad2Deg) - 270 - centerObject.eulerAngles.y; //Calculating angle needed for calculating (X,Z) coordinate of Blip
				x =  (distanceToCenter*Mathf.Cos(angleV*Mathf.Deg2Rad));    //X-coordinate of Blip
				z= (distanceToCenter*Mathf.Sin(angleV*Mathf.Deg2Rad));      //Z-coordinate of Blip
				//Multiplying by the scale factor
				x = x * this.mapScale;
	 			z = z * this.mapScale;
			}
				
			// Range test in world units. For example, with mapWidth 212 and mapScale 0.3, blips
			// farther than 212*0.5/0.3 = about 353 units are not drawn.
			if (distanceToCenter <= mapWidth * 0.5f / this.mapScale) //checks if blip is within radar range
			GUI.DrawTexture(new Rect(mapCenter.x + x , mapCenter.y + z-10, 8, 8), aTexture); //Drawing the blip

	}
	


	
	public  virtual void  DrawBlipsForEnemies (){
		Array enemy_jets;
		Array enemy_ships; 
		Array own_ships;
		GameObject[] radar_objects;
		enemy_jets = new Array((IEnumerable)GameObject.FindGameObjectsWithTag( enemyTag));
		
		//Getting all game objects tagged as "enemy_ship"
		enemy_ships = new Array((IEnumerable)GameObject.FindGameObjectsWithTag( "enemy_ship"));
		//Getting all game objects tagged as "ship"
		own_ships = new Array((IEnumerable)GameObject.FindGameObjectsWithTag( "ship"));
		//Getting game object tagged as "ally_jet"
		
		GameObject ally_jet = GameObject.FindGameObjectWithTag( "ally_jet");
		
		// Combines enemy jets, enemy ships, own ships and the single ally jet into one array.
		// ally_jet can be null when no ally jet exists, so null entries are skipped below.
		radar_objects = (GameObject[])enemy_jets.Concat( enemy_ships ).Concat( own_ships.Concat( new Array(new object[] { ally_jet }) ) ).ToBuiltin( typeof(GameObject));
		
		if (radar_objects != null)  //If there are enemies:
		{
			// The closest-object search here starts from the radar's own transform, not from
			// centerObject. Its result, ga, is not used in drawing.
			GameObject ga = GameObject.FindGameObjectWithTag( "ship");  //Used to calculate the shortest distance from player to enemy object
			float dist = Mathf.Infinity;  //It is initially infinty since there is no enemy yet
			Vector3 diff;  //Calculate the separation vector between player and enemies
			float curDist;  //Used to calculate the distance between two game objects (player and enemy object)
			Vector3 obj_pos = transform.position;  //Position of radar
			foreach( GameObject obj in radar_objects )  {
				if (obj == null)
					continue;
				diff = obj.transform.position - obj_pos;  //Calculating the difference between the radar and enemy; (x,y,z)

				curDist = diff.sqrMagnitude;  //Calculating the separation distance from (x, y, z)

				curDist=Mathf.Sqrt(curDist);  //The distance between player and current enemy object
				
				if (curDist < dist)  //Shortest distance between player and around enemies
					{
					ga = obj; //Closest game object around player
					dist = curDist;  //Shortest distance
				}
			}//foreach ending

			foreach( GameObject obj in radar_objects )  {  //for every enemy, we draw a blip
					Texture blipTextureEnemy = null;
					
				    // An object with none of these tags gets a null texture.
				    if (obj!=null && (obj.CompareTag("enemy_jet")))
						 blipTextureEnemy= blip;
					else if (obj!=null && obj.CompareTag("enemy_ship"))
						 blipTextureEnemy= blip_enemy_ship;
					else if (obj!=null && (obj.CompareTag("ship") || obj.CompareTag("ally_jet")))
						 blipTextureEnemy= blip_ship;

				
				
				if (obj != null)
				drawBlip(obj, blipTextureEnemy);}	
			
		}//if ending
		
		

	}
	
	/// <summary>
	/// Called only from Start, so a later change of screen size or radarLocation has no effect
	/// until Start runs again.
	/// </summary>
	public virtual void  setMapLocation (){
		//Calculating radar custom size:
		this.mapWidth = (Screen.width * this.mapSizePercent / 100.0f) + 20;
		this.mapHeight = mapWidth;
		
		
		//Setting radar location:
		if (radarLocation == radarLocationValues.topLeft ) //Top left conner
			this.mapCenter = new Vector2(this.mapWidth/2, this.mapHeight / 2);

		else if ( radarLocation == radarLocationValues.topCenter  ) // top center conner
			this.mapCenter = new Vector2(Screen.width/2, mapHeight / 2);

		else if (radarLocation == radarLocationValues.topRight  ) //Top right conner
			this.mapCenter = new Vector2(Screen.width - (mapWidth/2), this.mapHeight / 2);


		else if ( radarLocation == radarLocationValues.middleLeft ) // middle left conner
			this.mapCenter = new Vector2(this.mapWidth/2, Screen.height/2);

		else if ( radarLocation == radarLocationValues.middleCenter  ) // middle center conner
			this.mapCenter = new Vector2(Screen.width/2, Screen.height/2);

		else if ( radarLocation == radarLocationValues.middleRight  ) // middle right conner
			this.mapCenter = new Vector2(Screen.width - (mapWidth/2), Screen.height/2);



		else if ( radarLocation == radarLocationValues.bottomLeft  ) // bottom left conner
			this.mapCenter = new Vector2(this.mapWidth/2, Screen.height - (mapHeight / 2));

		else if (radarLocation == radarLocationValues.bottomCenter  ) // bottom center conner
			this.mapCenter = new Vector2(Screen.width/2, Screen.height - (mapHeight / 2));

		else if ( radarLocation == radarLocationValues.bottomRight  ) // bottom right conner
			this.mapCenter = new Vector2(Screen.width - (mapWidth/2), Screen.height - (mapHeight / 2));



		else if (radarLocation == radarLocationValues.custom)  // custom conner
			this.mapCenter = mapCenterCustom;
		
	}//setMapLocation() ending
}
