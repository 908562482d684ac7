/*
 * Drives a sprite HUD built from tk2dSprite digits: three glove icons that show a count from 0 to
 * 3, a mm:ss clock counted from a stored start time, and a three-digit score. Each display method
 * finds its sprites by scene object name on every call, then picks frames by name: "0" to "9" for
 * the clock, and the same digits with an "_R" suffix for the score. setDecalatge must run first so
 * the clock starts from zero. resetTime and resetPoints reuse the cached sprite fields, so
 * gestioTemps or gestioPunts, or inspector values, must have filled those fields first.
 */
using UnityEngine;

[System.Serializable]
public class PointsControl : MonoBehaviour {

	public GameObject mainObj;
	public tk2dSprite vides1;
	public tk2dSprite vides2;
	public tk2dSprite vides3;
	public tk2dSprite uniPunts;
	public tk2dSprite decPunts;
	public tk2dSprite centPunts;

	public tk2dSprite minDecTemps;
	public tk2dSprite minUniTemps;
	public tk2dSprite secDecTemps;
	public tk2dSprite secUniTemps;

	public double decalatge;
	public double temps;

	virtual public void Start() {
		mainObj = GameObject.Find("Main");
	}

	/// <summary>
	/// num is the number of filled gloves, counted from the left. Any value other than exactly 0,
	/// 1, 2 or 3, fractions included, leaves every glove as it was.
	/// </summary>
	virtual public void gestioVides(double num){
		vides1 = GameObject.Find ("vides1").GetComponent <tk2dSprite>();
		vides2 = GameObject.Find ("vides2").GetComponent <tk2dSprite>();
		vides3 = GameObject.Find ("vides3").GetComponent <tk2dSprite>();
		if (num == 0){
			vides1.spriteId = vides1.GetSpriteIdByName ("guante_sin");
			vides2.spriteId = vides2.GetSpriteIdByName ("guante_sin");
			vides3.spriteId = vides3.GetSpriteIdByName ("guante_sin");
		} else if (num == 1){
			vides1.spriteId = vides1.GetSpriteIdByName ("guante_con");
			vides2.spriteId = vides2.GetSpriteIdByName ("guante_sin");
			vides3.spriteId = vides3.GetSpriteIdByName ("guante_sin");
		} else if (num == 2){
			vides1.spriteId = vides1.GetSpriteIdByName ("guante_con");
			vides2.spriteId = vides2.GetSpriteIdByName ("guante_con");
			vides3.spriteId = vides3.GetSpriteIdByName ("guante_sin");
		} else if (num == 3){
			vides1.spriteId = vides1.GetSpriteIdByName ("guante_con");
			vides2.spriteId = vides2.GetSpriteIdByName ("guante_con");
			vides3.spriteId = vides3.GetSpriteIdByName ("guante_con");
		}
	}

		virtual public void gestioTemps(){
		// Elapsed seconds since the last setDecalatge, kept in temps for getTemps. For example,
		// temps 125.7 gives minutes 2 and segundos floor(125.7 - 120) = 5.
		temps = Time.time - decalatge;
		double minutes = Mathf.Floor((float)(temps/60));
		double segundos = Mathf.Floor((float)(temps - (minutes*60)));
		
		minDecTemps = (tk2dSprite)GameObject.Find("minDecTemps").GetComponent("tk2dSprite");
		minUniTemps = (tk2dSprite)GameObject.Find("minUniTemps").GetComponent("tk2dSprite");
		secDecTemps = (tk2dSprite)GameObject.Find("secDecTemps").GetComponent("tk2dSprite");
		secUniTemps = (tk2dSprite)GameObject.Find("secUniTemps").GetComponent("tk2dSprite");

		// Under ten seconds the tens digit is a fixed "0".
		if(segundos < 10){
			
			secUniTemps.spriteId = secDecTemps.GetSpriteIdByName( segundos.ToString());
			secDecTemps.spriteId = secUniTemps.GetSpriteIdByName( "0");
			
		}else if(segundos < 60){
			
			// Worked case: segundos 47 gives decSegundos 4 and uniSegundos 7, so the sprite frames
			// "4" and "7" are used.
			float decSegundos = Mathf.Floor((float)( segundos / 10));
			double uniSegundos = segundos- (decSegundos*10);
			secUniTemps.spriteId = secUniTemps.GetSpriteIdByName( uniSegundos.ToString());
			secDecTemps.spriteId = secDecTemps.GetSpriteIdByName( decSegundos.ToString());
			
		}
		
		// At 100 minutes or more neither branch matches, so the minute digits stay as last drawn.
		if(minutes < 10){
			minUniTemps.spriteId = minDecTemps.GetSpriteIdByName( minutes.ToString());
			minDecTemps.spriteId = minUniTemps.GetSpriteIdByName( "0");
		}else if(minutes < 100){
			// Worked case: minutes 12 splits into the frames "1" and "2".
			float decMinuts = Mathf.Floor((float)( minutes/ 10));
			double uniMinuts = minutes - (decMinuts*10);
			Debug.Log("decMin "+decMinuts+" uniMin "+uniMinuts);
			minDecTemps.spriteId = minDecTemps.GetSpriteIdByName( decMinuts.ToString());
			minUniTemps.spriteId = minUniTemps.GetSpriteIdByName( uniMinuts.ToString());
			
		}
		}
		
		virtual public void resetTime(){
		// Only the digits are redrawn. decalatge is untouched, so the next gestioTemps call shows
		// the true elapsed time again unless setDecalatge also runs.
		secUniTemps.spriteId = secUniTemps.GetSpriteIdByName( "0");
		secDecTemps.spriteId = secDecTemps.GetSpriteIdByName( "0");
		minUniTemps.spriteId = minUniTemps.GetSpriteIdByName( "0");
		minDecTemps.spriteId = minDecTemps.GetSpriteIdByName( "0");
	}
	virtual public void resetPoints(){
		uniPunts.spriteId = uniPunts.GetSpriteIdByName("0_R");
		decPunts.spriteId = decPunts.GetSpriteIdByName("0_R");
		centPunts.spriteId = centPunts.GetSpriteIdByName("0_R");

	}
		
		virtual public void setDecalatge(){
		decalatge = Time.time;
	}
	virtual public void gestioPunts(double points){
		/* gestió sprites punts*/
		float punts_cent = Mathf.Floor((float)( points / 100));
		float punts_dec = Mathf.Floor((float)( (points-(punts_cent*100))/10));
		double punts_uni = points-(punts_cent*100) - (punts_dec*10);
		
		
		uniPunts = (tk2dSprite)GameObject.Find("uniPunts").GetComponent("tk2dSprite");
		decPunts = (tk2dSprite)GameObject.Find("decPunts").GetComponent("tk2dSprite");
		centPunts = (tk2dSprite)GameObject.Find("centPunts").GetComponent("tk2dSprite");
		
		// A zero or negative score shows "0_R" in all three places.
		if(points <= 0)resetPoints();
		if(points < 10 && points > 0){
			uniPunts.spriteId = uniPunts.GetSpriteIdByName( points.ToString()+"_R");
			decPunts.spriteId = decPunts.GetSpriteIdByName("0_R");
			centPunts.spriteId = centPunts.GetSpriteIdByName("0_R");
		}
		if(points >= 10 && points < 100){
			
			uniPunts.spriteId = uniPunts.GetSpriteIdByName(punts_uni.ToString()+"_R");
			decPunts.spriteId = decPunts.GetSpriteIdByName(punts_dec.ToString()+"_R");
			centPunts.spriteId = centPunts.GetSpriteIdByName("0_R");
		}
		// A score of 1000 or more matches no branch and keeps the previous digits.
		if(points >= 100 && points < 1000){
			
			uniPunts.spriteId = uniPunts.GetSpriteIdByName(punts_uni.ToString()+"_R");
			decPunts.spriteId = decPunts.GetSpriteIdByName(punts_dec.ToString()+"_R");
			centPunts.spriteId = centPunts.GetSpriteIdByName(punts_cent.ToString()+"_R");
		}
	}
		
		/// <summary>
		/// Returns the value stored by the last gestioTemps call, not a fresh reading of the clock.
		/// </summary>
		virtual public double getTemps(){
			return temps;
		}
}
