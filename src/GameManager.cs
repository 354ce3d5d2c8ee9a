/*
 * Runs a hair-salon sequence for the level saved in PlayerPrefs under "level": Start picks one of
 * five customer models and level1 walks it in and makes the stand clickable. Each tool step is a
 * coroutine (standbtn, level1spray, level1comb, level1scissor, level1hairDry, level1hairColor).
 * Each one removes helper components from the tool just used, moves that tool along iTween paths,
 * swaps the customer's hair objects, then attaches ButtonEffect and Drag to the next tool. The
 * order (stand, spray, comb, scissors, spray, dryer, color, spray, dryer) rests on the shared
 * countCheck, sprayCheck and status fields. finish hides the served customer. In levels with
 * several customers it also advances a per-level counter and starts level1 for the next one.
 * Update sets the camera zoom from whether any model is visible.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	//peaple
	public GameObject[] models ;
	/// <summary>
	/// Per-customer arrays are indexed like models (0 to 4). level1 hides modelWalkAnimation[i] and
	/// shows modelsBody[i] once customer i has arrived, and level1spray shows modelsWetHair[i].
	/// Update reads models[0] to models[4], so models needs at least five entries.
	/// </summary>
	public GameObject[] modelWalkAnimation ;
	public GameObject[] barber ;
	public GameObject[] modelsBody ;
	public GameObject[] modelsWetHair ;
	//hair
	public GameObject[] model1Hair ;
	/// <summary>
	/// modelNHair[0] is the starting hair, hidden by the first spray pass; modelNHair[1] is the
	/// finished hair, shown by the last dryer pass.
	/// </summary>
	public GameObject[] model2Hair ;
	public GameObject[] model3Hair ;
	public GameObject[] model4Hair ;
	public GameObject[] model5Hair ;
	//comb hair
	public GameObject[] model1CombHair ;
	/// <summary>
	/// Each set holds five strands: level1comb switches them on in groups of two, one and two, and
	/// level1scissor switches all five off.
	/// </summary>
	public GameObject[] model2CombHair ;
	public GameObject[] model3CombHair ;
	public GameObject[] model4CombHair ;
	public GameObject[] model5CombHair ;
	//Level
	public GameObject[] levels ;

	/// <summary>
	/// Stage looks per customer index, replacing one another in order: afterCutting (scissors),
	/// afterDry (first dryer), afterColor (color), afterSpray (final spray).
	/// </summary>
	public GameObject[]afterCutting;
	public GameObject[]afterDry;
	public GameObject[]afterColor;
	public GameObject[]afterSpray;
	public GameObject right ;
	public GameObject hairDry ;
	public GameObject scissor1 ;
	public GameObject waterBottle;
	public GameObject comb;
	public GameObject hairColor;
	public GameObject door;
	public GameObject stand ;
	public GameObject cover1 ;
	public GameObject cover2 ;
	public GameObject camera ;

	/// <summary>
	/// Works with countCheck to tell the three spray passes apart: true before the first spray,
	/// false once the comb is handed out, true after the second spray, false after the first dryer
	/// pass.
	/// </summary>
	private bool sprayCheck = true ;
	/// <summary>
	/// Stage code for the current customer: 1 on arrival, 5 once combing starts, 10 after the
	/// second spray, 15 after the first dryer pass; finish puts it back to 1 before a follow-up
	/// customer.
	/// </summary>
	private int countCheck = 0 ;
	/// <summary>
	/// Which customer of a multi-customer level is being served: level 8 counts 1 to 3, levels 9
	/// and 10 count 1 to 2; the hair-swap conditions read these to pick the hair set.
	/// </summary>
	private int level8Check = 1;
	private int level9Check = 1;
	private int level10Check = 1 ;

	/// <summary>
	/// False while the first of two customers in levels 4, 6 and 7 is served; finish sets it true
	/// just before starting the second.
	/// </summary>
	private bool level4check = false ;
	private bool level6Check = false ;
	private bool level7Check = false ;

	/// <summary>
	/// Set by the third spray pass (stage 15); it tells level1hairDry that its pass is the last one
	/// and should call finish.
	/// </summary>
	private bool status = false ;

	/// <summary>
	/// Customer currently served by level1; the after* swaps compare it by reference with models[i]
	/// to choose the index.
	/// </summary>
	private GameObject activeCharacter ;

	public GameObject smokePartical ;


	public GameObject water ;

	private Animation anim ;

	// Use this for initialization
	void Start () {

		// Level 1 shows levels[0] and every other level shows levels[1]. Customers by level:
		// 1→models[0], 2→1, 3→2, 4→3, 5→1, 6→0, 7→3, 8→4, 9→3, 10→4, and finish queues more in
		// levels 4 and 6 to 10. Any other value, including 0 for an unset key, starts no customer.
		right.SetActive(true);

		if(PlayerPrefs.GetInt ("level") == 1 ){
						levels[0].SetActive (true);
						countCheck = 1;
					StartCoroutine (level1 (models [0], modelWalkAnimation [0] , modelsBody[0]));
				}
		if(PlayerPrefs.GetInt ("level") == 2 ){
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1(models[1],modelWalkAnimation[1] , modelsBody [1]));
		}

		if(PlayerPrefs.GetInt ("level") == 3 ) {
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1(models[2],modelWalkAnimation[2] , modelsBody [2]));
		
		}

		if(PlayerPrefs.GetInt ("level") == 4 ) {
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1(models[3],modelWalkAnimation[3] , modelsBody[3]));
		}

		if(PlayerPrefs.GetInt ("level") == 5 ) {

			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine( level1(models[1] , modelWalkAnimation[1] , modelsBody[1]));
		}

		if(PlayerPrefs.GetInt ("level") == 6 ) {
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1(models[0] , modelWalkAnimation[0] , modelsBody[0]));

		
		}

		if(PlayerPrefs.GetInt ("level") == 7 ) {
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1 (models [3], modelWalkAnimation [3] , modelsBody[3]));
		
		}

		if(PlayerPrefs.GetInt ("level") == 8 ) {

			levels[1].SetActive (true);
			countCheck = 1;
		
			StartCoroutine(level1(models[4],modelWalkAnimation[4] , modelsBody[4]));
		}

		if(PlayerPrefs.GetInt ("level") == 9 ) {
			levels[1].SetActive (true);
			countCheck = 1;
			StartCoroutine(level1(models[3],modelWalkAnimation[3] , modelsBody[3]));
		
		}

		if(PlayerPrefs.GetInt ("level") == 10 ) {

			levels[1].SetActive (true);
			countCheck = 1;
		
			StartCoroutine(level1(models[4],modelWalkAnimation[4] , modelsBody[4]));
		}
	}

	/// <summary>
	/// Brings a customer in: activates it and both barbers, lowers it to its own local y over 1 s,
	/// swaps the walk animation for the body, slides it to local x 2.25 over 1.2 s, then restores
	/// the stand. Start and finish both use it, so it resets sprayCheck here, while countCheck and
	/// status are set by the caller.
	/// </summary>
	IEnumerator level1(GameObject character ,GameObject modelAnimaton , GameObject body ){

		right.SetActive(true);
		sprayCheck = true;
		

		activeCharacter = character;

		character.SetActive (true);
		barber [0].SetActive (true);
		barber [1].SetActive (true);
		door.SetActive(false) ;

		yield return new WaitForSeconds (1);
		character.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		// Checked by reference, so only the matching model moves; for example models[2] drops to
		// local y -2.38 and models[4] to -0.93.
		if(models[1] ==  character) {
			iTween.MoveTo (character, iTween.Hash ("y", -2.12f, "time" , 1f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		}
		if(models[0] ==  character ) {
			iTween.MoveTo (character, iTween.Hash ("y", -1.04f, "time" , 1f , "islocal" , true, "easetype" , iTween.EaseType.linear ));
		}
		if(models[2] ==  character) {
			iTween.MoveTo (character, iTween.Hash ("y", -2.38f, "time" , 1f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		}
		if(models[3] ==  character) {
			iTween.MoveTo (character, iTween.Hash ("y", -1.1f, "time" , 1f , "islocal" , true, "easetype" , iTween.EaseType.linear ));
		}
		if(models[4] == character) {
			iTween.MoveTo (character, iTween.Hash ("y", -0.93f, "time" , 1f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		}


		
		yield return new WaitForSeconds (1);
		character.GetComponent<tk2dSprite> ().color = new Color (255 , 255 , 255 , 255);
		modelAnimaton.SetActive(false);
		body.SetActive(true);
		right.SetActive(true);

		iTween.MoveTo (character, iTween.Hash("x" ,2.25f , "time" , 1.2f , "islocal" , true , "easetype" ,iTween.EaseType.linear));


		yield return new WaitForSeconds (1.2f);
		// The stand becomes clickable only after the 1.2 s slide to x = 2.25 has finished. Its
		// collider was removed while the previous customer was served, so it comes back here.
		if (!stand.GetComponent <BoxCollider2D> ()) stand.AddComponent <BoxCollider2D> ();
		// standbtn disables this tk2dButton and destroys the stand's ButtonEffect, so both are
		// restored here for each arriving customer.
		stand.GetComponent <tk2dButton> ().enabled = true ;
		stand.AddComponent <ButtonEffect> ();
	}

	/// <summary>
	/// One spray pass, run three times per customer. The spray travels path1 then path2 with the
	/// water particles playing. The wet-hair swap and the stage branch below then decide what this
	/// pass means from countCheck and sprayCheck.
	/// </summary>
	public IEnumerator level1spray(GameObject spray ){
		door.SetActive(true) ;
		Destroy (spray.GetComponent<ButtonEffect> ());
		Destroy (spray.GetComponent<iTween> ());
		// The stand's collider stays off for the rest of the customer; level1 adds it back on the
		// next arrival.
		Destroy (stand.GetComponent <BoxCollider2D> ());
		water.GetComponent <ParticleSystem>().Play();
		yield return new WaitForSeconds (0.4f);
		iTween.MoveTo(spray , iTween.Hash ("path" , iTweenPath.GetPath ("path1") , "time" , 1f ,"easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		iTween.MoveTo(spray , iTween.Hash ("path" , iTweenPath.GetPath ("path2") , "time" , 1f ,"easetype" ,iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		// Wet-hair swap, first pass only, since later passes see countCheck 5 or 15. Level plus
		// sub-customer flag selects the active model: level 8 with level8Check 2 serves models[2],
		// so the third block shows modelsWetHair[2] and hides model3Hair[0].
		if(PlayerPrefs.GetInt ("level") == 1 && countCheck == 1 || PlayerPrefs.GetInt("level") == 4 && level4check == true && countCheck == 1 || PlayerPrefs.GetInt ("level") == 6 && level6Check == false && countCheck == 1 || PlayerPrefs.GetInt("level") == 8 && level8Check == 3 && countCheck == 1 || PlayerPrefs.GetInt("level") == 10 && level10Check == 2 && countCheck ==1) {
						
						modelsWetHair [0].SetActive (true);
						model1Hair [0].SetActive (false);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 2 && countCheck == 1 || PlayerPrefs.GetInt ("level") == 5 && countCheck == 1 || PlayerPrefs.GetInt ("level") == 6 && countCheck == 1 && level6Check == true || PlayerPrefs.GetInt ("level") == 9 && countCheck == 1 && level9Check ==2 ) {
						
						modelsWetHair [1].SetActive (true);
						model2Hair [0].SetActive (false);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 3 && countCheck == 1 || PlayerPrefs.GetInt ("level") == 7 && countCheck == 1 && level7Check == true|| PlayerPrefs.GetInt("level") == 8 && countCheck == 1 && level8Check == 2) {
						
						modelsWetHair [2].SetActive (true);
						model3Hair [0].SetActive (false);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 4 && countCheck == 1 && level4check == false || PlayerPrefs.GetInt ("level") == 7 && countCheck == 1 && level7Check == false || PlayerPrefs.GetInt("level") == 9 && countCheck == 1 && level9Check == 1 ) {
						
						modelsWetHair [3].SetActive (true);
						model4Hair [0].SetActive (false);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 8 && countCheck == 1 && level8Check == 1 || PlayerPrefs.GetInt("level") == 10 && countCheck == 1 && level10Check == 1) {
						modelsWetHair [4].SetActive (true);
						model5Hair [0].SetActive (false);
						
				}

		// Parks the spray at local (2.75, 1.5) and stops the water; its Drag is removed only after
		// the 1.5 s wait.
		iTween.MoveTo(spray , iTween.Hash("x" ,2.75 ,"y" , 1.5 , "islocal" , true , "time" , 1f));
		water.GetComponent <ParticleSystem>().Stop();
		yield return new WaitForSeconds (1.5f);
		Destroy (spray.GetComponent<Drag> ());


	

		// Checked in the order 15, 5, 1 so a pass advances at most once; the 5 branch moves to 10,
		// which no later test matches. Pass 1 (1, true) arms the comb, pass 2 (5, false) arms the
		// dryer. Pass 3 (15, false) swaps afterColor for afterSpray, sets status and arms the
		// dryer a last time.
		if (countCheck == 15 && sprayCheck == false) {
			
			if(activeCharacter == models[0]) {
			
				afterColor [0].SetActive (false);
				afterSpray [0].SetActive (true);
			}
			if(activeCharacter == models[1]) {
				
				afterColor [1].SetActive (false);
				afterSpray [1].SetActive (true);
			}
			if(activeCharacter == models[2]) {
					
									
					afterColor [2].SetActive (false);
					afterSpray [2].SetActive (true);
				}
			if(activeCharacter == models[3]) {
		
					afterColor [3].SetActive (false);
					afterSpray [3].SetActive (true);
				}
				
				
			if(activeCharacter == models[4]) {
			
					afterColor [4].SetActive (false);
					afterSpray [4].SetActive (true);
				}

			status = true;
			// Rect1 is looked up by name with GameObject.Find each time a tool is armed, which
			// finds only active objects.
			hairDry.AddComponent<ButtonEffect>();
			hairDry.AddComponent<Drag> ();
			hairDry.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
			yield return new WaitForSeconds(1.1f);
		}

		if (countCheck == 5 && sprayCheck == false) {
			// After the scissors: stage 10 with sprayCheck true is the pair level1hairDry tests
			// for its first pass.
			countCheck = 10;
			sprayCheck = true;
			hairDry.AddComponent<ButtonEffect>();
			hairDry.AddComponent<Drag> ();
			hairDry.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
			yield return new WaitForSeconds(1.1f);
		}

			
		if(countCheck == 1 && sprayCheck == true ) {
			
			// Clearing sprayCheck keeps this branch from matching again; level1comb then moves
			// countCheck to 5.
			sprayCheck = false;
			comb.AddComponent<ButtonEffect>();
			comb.AddComponent<Drag> ();
			comb.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
			yield return new WaitForSeconds(1.1f);
		}

	}

	/// <summary>
	/// Sets countCheck to 5 before any wait, so the next spray pass takes the second-pass branch.
	/// The hair set is chosen by the same level and flag tests as the spray's wet-hair swap.
	/// Afterwards it parks the comb at local (4.8, 0.55) and attaches ButtonEffect and Drag to the
	/// scissors.
	/// </summary>
	public IEnumerator level1comb(GameObject comb1)
	{
		countCheck = 5 ;
		Destroy (comb1.GetComponent<ButtonEffect> ());
		Destroy (comb1.GetComponent<iTween>());
		Destroy (stand.GetComponent<BoxCollider2D>());
		if(PlayerPrefs.GetInt ("level") == 1 || PlayerPrefs.GetInt("level") == 4 && level4check == true || PlayerPrefs.GetInt ("level") == 6 && level6Check == false || PlayerPrefs.GetInt("level") == 8 && level8Check == 3 || PlayerPrefs.GetInt("level") == 10 && level10Check == 2) {
						
						// Each stroke is a 1 s path move; strands appear 0.6 s in and the next
						// stroke starts 0.9 s later. Three strokes (path3, path4, path5) take
						// about 4.5 s and show strands 0–1, then 2, then 3–4.
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path3") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model1CombHair[0].SetActive(true);
						model1CombHair[1].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path4") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model1CombHair[2].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path5") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model1CombHair[3].SetActive(true);
						model1CombHair[4].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 2 || PlayerPrefs.GetInt ("level") == 5 || PlayerPrefs.GetInt ("level") == 6 && level6Check == true || PlayerPrefs.GetInt ("level") == 9 && level9Check == 2) {
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path3") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model2CombHair[0].SetActive(true);
						model2CombHair[1].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path4") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model2CombHair[2].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path5") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model2CombHair[3].SetActive(true);
						model2CombHair[4].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 3 || PlayerPrefs.GetInt ("level") == 7 && level7Check == true || PlayerPrefs.GetInt("level") == 8 && level8Check == 2) {
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path3") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model3CombHair[0].SetActive(true);
						model3CombHair[1].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path4") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model3CombHair[2].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path5") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model3CombHair[3].SetActive(true);
						model3CombHair[4].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
				}
		
				if(PlayerPrefs.GetInt ("level") == 4 && level4check == false || PlayerPrefs.GetInt ("level") == 7 && level7Check == false || PlayerPrefs.GetInt ("level") == 9 && level9Check == 1) {
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path3") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model4CombHair[0].SetActive(true);
						model4CombHair[1].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path4") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model4CombHair[2].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path5") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model4CombHair[3].SetActive(true);
						model4CombHair[4].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
				}
		
				if(PlayerPrefs.GetInt("level") == 8 && level8Check == 1 || PlayerPrefs.GetInt("level") == 10 && level10Check == 1) {
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path3") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model5CombHair[0].SetActive(true);
						model5CombHair[1].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path4") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model5CombHair[2].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
						iTween.MoveTo(comb1 , iTween.Hash ("path" , iTweenPath.GetPath ("path5") , "time" , 1f , "easetype" , iTween.EaseType.linear));
						yield return new WaitForSeconds(0.6f);
						model5CombHair[3].SetActive(true);
						model5CombHair[4].SetActive(true);
						yield return new WaitForSeconds(0.9f);
						
				}

		// Every branch finishes before this, so the comb is parked and the scissors armed
		// whichever hair set was combed.
		iTween.MoveTo (comb1 ,iTween.Hash("x" , 4.8 , "y" , 0.55 , "islocal" , true , "time" ,1f));
		yield return new WaitForSeconds(1f);
		Destroy (comb1.GetComponent<Drag> ());
		scissor1.AddComponent<ButtonEffect>();
		scissor1.AddComponent<Drag> ();
		scissor1.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Runs the scissors along path1 and path2, then swaps the combed strands and wet hair for
	/// afterCutting. It parks the scissors at local (5.43, 0.83) and arms the water bottle.
	/// countCheck and sprayCheck stay unchanged, so the next spray sees 5 and false and takes the
	/// second-pass branch.
	/// </summary>
	public IEnumerator level1scissor()
	{
		Destroy (scissor1.GetComponent<ButtonEffect> ());
		Destroy (scissor1.GetComponent<iTween>());
		Destroy (stand.GetComponent <BoxCollider2D>());
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(scissor1 , iTween.Hash ("path" , iTweenPath.GetPath ("path1") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(scissor1 , iTween.Hash ("path" , iTweenPath.GetPath ("path2") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		
		// Same level and flag tests as level1comb, so the five strands switched on there are the
		// ones switched off here.
		if(PlayerPrefs.GetInt ("level") == 1 || PlayerPrefs.GetInt("level") == 4 && level4check == true || PlayerPrefs.GetInt ("level") == 6 && level6Check == false || PlayerPrefs.GetInt("level") == 8 && level8Check == 3 || PlayerPrefs.GetInt("level") == 10 && level10Check == 2) {
			model1CombHair [0].SetActive(false);
			model1CombHair [1].SetActive(false);
			model1CombHair [2].SetActive(false);
			model1CombHair [3].SetActive(false);
			model1CombHair [4].SetActive(false);
			modelsWetHair [0].SetActive(false);
			afterCutting [0].SetActive (true);
			
		}
		if(PlayerPrefs.GetInt ("level") == 2 || PlayerPrefs.GetInt ("level") == 5 || PlayerPrefs.GetInt ("level") == 6 && level6Check == true || PlayerPrefs.GetInt ("level") == 9 && level9Check == 2) {
			model2CombHair [0].SetActive(false);
			model2CombHair [1].SetActive(false);
			model2CombHair [2].SetActive(false);
			model2CombHair [3].SetActive(false);
			model2CombHair [4].SetActive(false);
			modelsWetHair [1].SetActive(false);
			afterCutting [1].SetActive (true);
			
		}
		if(PlayerPrefs.GetInt ("level") == 3  || PlayerPrefs.GetInt ("level") == 7 && level7Check == true || PlayerPrefs.GetInt("level") == 8 && level8Check == 2) {
			model3CombHair [0].SetActive(false);
			model3CombHair [1].SetActive(false);
			model3CombHair [2].SetActive(false);
			model3CombHair [3].SetActive(false);
			model3CombHair [4].SetActive(false);
			modelsWetHair [2].SetActive(false);
			afterCutting [2].SetActive (true);
			
		}
		if(PlayerPrefs.GetInt ("level") == 4 && level4check == false || PlayerPrefs.GetInt ("level") == 7 && level7Check == false || PlayerPrefs.GetInt("level") == 9 && level9Check == 1){
			model4CombHair [0].SetActive(false);
			model4CombHair [1].SetActive(false);
			model4CombHair [2].SetActive(false);
			model4CombHair [3].SetActive(false);
			model4CombHair [4].SetActive(false);
			modelsWetHair [3].SetActive(false);
			afterCutting [3].SetActive (true);
		}
		if(PlayerPrefs.GetInt ("level") == 8 && level8Check == 1 || PlayerPrefs.GetInt ("level") == 10 && level10Check == 1){
			model5CombHair [0].SetActive(false);
			model5CombHair [1].SetActive(false);
			model5CombHair [2].SetActive(false);
			model5CombHair [3].SetActive(false);
			model5CombHair [4].SetActive(false);
			modelsWetHair [4].SetActive(false);
			afterCutting [4].SetActive (true);
			
		}

		iTween.MoveTo(scissor1 , iTween.Hash ("x" , 5.43 , "y" , 0.83 ,"islocal" , true , "time" , 1f));
		yield return new WaitForSeconds(1f);
		Destroy (scissor1.GetComponent<Drag> ());
		waterBottle.AddComponent<ButtonEffect>();
		waterBottle.AddComponent<Drag> ();
		waterBottle.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
	}

	/// <summary>
	/// Dryer pass, run twice per customer, with the smoke particles playing along path1 and path2.
	/// After the final spray (status set) it shows modelNHair[1] and calls finish after 1 s. After
	/// the second spray (10, true) it swaps afterCutting for afterDry, moves to stage 15 and arms
	/// the hair color.
	/// </summary>
	public IEnumerator level1hairDry() {
		smokePartical.GetComponent <ParticleSystem> ().Play ();
		Destroy (hairDry.GetComponent<ButtonEffect> ());
		Destroy (hairDry.GetComponent<iTween>());
		Destroy (hairDry.GetComponent<Drag>());
		yield return new WaitForSeconds (0.4f);
		iTween.MoveTo(hairDry , iTween.Hash ("path" , iTweenPath.GetPath ("path1") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(hairDry , iTween.Hash ("path" , iTweenPath.GetPath ("path2") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (hairDry , iTween.Hash ("x" , 1.3 , "y" , 0.75, "islocal" , true , "time" , 1f));
		smokePartical.GetComponent <ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (1);

		Destroy (hairDry.GetComponent<Drag>());

		// The finishing branch runs first. finish either leaves countCheck at 15 or resets it to 1
		// for the next customer, and neither matches the stage-10 test below.
		if(status == true ) {
						
						if(activeCharacter == models[0]) {
				
								afterSpray [0].SetActive (false);
								model1Hair[1].SetActive(true);
						}
						if(activeCharacter == models[1]) {
								
								afterSpray [1].SetActive (false);
								model2Hair[1].SetActive(true);
						}
						if(activeCharacter == models[2]) {
				
								afterSpray [2].SetActive (false);
								model3Hair[1].SetActive(true);
						}
						if(activeCharacter == models[3]) {
								
								afterSpray [3].SetActive (false);
								model4Hair[1].SetActive(true);
						}
						if(activeCharacter == models[4]) {
								
								afterSpray [4].SetActive (false);
								model5Hair[1].SetActive(true);
						}
				yield return new WaitForSeconds (1);
						finish();
				}

		if(countCheck == 10 && sprayCheck == true) {
						
						if(activeCharacter == models[0]) {
				
								afterDry [0].SetActive (true);
								afterCutting [0].SetActive (false);
						}
						if(activeCharacter == models[1]) {
								
								afterDry [1].SetActive (true);
								afterCutting [1].SetActive(false);
						}
						if(activeCharacter == models[2]) {
				
								afterDry [2].SetActive (true);
								afterCutting [2].SetActive(false);
						}
						if(activeCharacter == models[3]) {
								
								afterDry [3].SetActive (true);
								afterCutting [3].SetActive(false);
						}
						if(activeCharacter == models[4]) {
								
								afterDry [4].SetActive (true);
								afterCutting [4].SetActive(false);
						}

			// Stage 15 with sprayCheck false is the pair the third spray pass tests for.
			countCheck = 15;
			sprayCheck = false;
			hairColor.AddComponent<ButtonEffect>();
			hairColor.AddComponent<Drag> ();
			hairColor.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
		}
	}

	/// <summary>
	/// Runs the color bottle along path51 and path52 and parks it at local (7.8, 1.85). It then
	/// swaps afterDry for afterColor on the active customer and arms the water bottle for the third
	/// spray; countCheck stays at 15 from the dryer pass.
	/// </summary>
	IEnumerator level1hairColor() {
		Destroy (hairColor.GetComponent<ButtonEffect> ());
		Destroy (hairColor.GetComponent<iTween>());
		Destroy (hairColor.GetComponent<Drag>());
		yield return new WaitForSeconds (0.4f);
		iTween.MoveTo(hairColor , iTween.Hash ("path" , iTweenPath.GetPath ("path51") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		iTween.MoveTo(hairColor , iTween.Hash ("path" , iTweenPath.GetPath ("path52") , "time" , 1f , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		iTween.MoveTo (hairColor , iTween.Hash ("x" , 7.8 , "y" , 1.85 , "islocal" ,true ,"time" , 1f));
		yield return new WaitForSeconds (1);

		if(activeCharacter == models[0]) {
			
			afterDry [0].SetActive (false);
			afterColor [0].SetActive (true);
		}
		if(activeCharacter == models[1]) {
			
			afterDry [1].SetActive (false);
			afterColor [1].SetActive(true);
		}
		if(activeCharacter == models[2]) {
			
			afterDry [2].SetActive (false);
			afterColor [2].SetActive(true);
		}
		if(activeCharacter == models[3]) {
			
			afterDry [3].SetActive (false);
			afterColor [3].SetActive(true);
		}
		if(activeCharacter == models[4]) {
			
			afterDry [4].SetActive (false);
			afterColor [4].SetActive(true);
		}

		Destroy (hairDry.GetComponent<Drag>());
		waterBottle.AddComponent<ButtonEffect>();
		waterBottle.AddComponent<Drag> ();
		waterBottle.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");

	}

	/// <summary>
	/// Runs after a 0.5 s delay. It strips the stand's ButtonEffect, iTween and collider and
	/// disables its tk2dButton, all of which level1 restores for the next customer. cover1 then
	/// slides to local (4.11, -2.45) over 1.5 s, and 1 s later the water bottle is armed for the
	/// first spray.
	/// </summary>
	IEnumerator standbtn() {
		yield return new WaitForSeconds(0.5f);
		Destroy (stand.GetComponent<ButtonEffect> ());
		Destroy (stand.GetComponent<iTween>());
		Destroy (stand.GetComponent<BoxCollider2D>());
		stand.GetComponent <tk2dButton> ().enabled = false ;
		cover1.SetActive(true);
		iTween.MoveTo (cover1 , iTween.Hash ("x" , 4.11f , "y" , -2.45 , "time" , 1.5f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		// Update rewrites ZoomFactor every frame from model visibility, so this value holds only
		// until the next Update.
		camera.GetComponent <tk2dCamera> ().ZoomFactor = 1.35f;
		yield return new WaitForSeconds (1);
		waterBottle.AddComponent<ButtonEffect>();
		waterBottle.AddComponent<Drag> ();
		waterBottle.GetComponent<Drag> ().Rect1 = GameObject.Find ("rect");
	}

	/// <summary>
	/// Ends the current customer: hides that model and cover1 and moves cover1 back to world
	/// (-9.88, -2.45). On a level's last customer it also hides right. Otherwise it advances the
	/// level's flag, sets countCheck to 1 and status to false, and starts level1 for the next
	/// customer, which sets sprayCheck back to true.
	/// </summary>
	void finish() {
		if(PlayerPrefs.GetInt ("level") == 1 ) {	
			models [0].SetActive (false);
			cover1.SetActive (false);
			cover1.transform.position = new Vector2 (-9.88f , -2.45f);
			right.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("level") == 2 ) {
			models [1].SetActive (false);
			cover1.SetActive (false);
			cover1.transform.position = new Vector2 (-9.88f , -2.45f);
			right.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("level") == 3 ) {
			models [2].SetActive (false);
			cover1.SetActive (false);
			cover1.transform.position = new Vector2 (-9.88f , -2.45f);
			right.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("level") == 4 ) {
			// Level 4 serves models[3] first, then models[0]; level4check selects the hair set for
			// both in the tool coroutines.
			if(level4check == false ) {
				level4check = true;
				models [3].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				status = false;
				StartCoroutine( level1(models[0] , modelWalkAnimation[0] , modelsBody[0]));
			} 
			else if(level4check == true ) {
				models [0].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			} 

		}
		if(PlayerPrefs.GetInt ("level") == 5 ) {
			models [1].SetActive (false);
			cover1.SetActive (false);
			cover1.transform.position = new Vector2 (-9.88f , -2.45f);
			right.SetActive(false);

		}
		if(PlayerPrefs.GetInt ("level") == 6 ) {
			if(level6Check == false ) {
				models [0].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				level6Check = true ;
				status = false;
				StartCoroutine(level1(models[1] , modelWalkAnimation[1] , modelsBody[1]));
			} 
			else if(level6Check == true ) {
				models [1].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			}
			
		}
		if(PlayerPrefs.GetInt ("level") == 7 ) {
			if(level7Check == false ) {
				models [3].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				level7Check = true ;
				status = false;
				StartCoroutine(level1(models[2] , modelWalkAnimation[2] , modelsBody[2]));
			} 
			else if(level7Check == true ) {
				models [2].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			}
			
		}
		if(PlayerPrefs.GetInt ("level") == 8 ) {
			// The end test (3) sits above the advance tests, so moving 1→2 or 2→3 cannot also end
			// the level in the same call. Level 8 serves models[4], then models[2], then
			// models[0].
			if(level8Check == 3) {
				models[0].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			}
			if(level8Check == 1) {
				level8Check = 2;
				models[4].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				status = false;
				StartCoroutine( level1(models[2] , modelWalkAnimation[2] , modelsBody[2]));
			} else if (level8Check == 2) {

				level8Check = 3 ;
				models[2].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				status = false;
				StartCoroutine( level1(models[0] , modelWalkAnimation[0] , modelsBody[0]));
			}

		}
		if(PlayerPrefs.GetInt ("level") == 9 ) {
			// As in level 8, the end test (2) comes before the advance, so setting level9Check to
			// 2 only queues models[1] after models[3].
			if(level9Check == 2) {
				models[1].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			}
			if(level9Check == 1) {
				models[3].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				level9Check = 2 ;
				countCheck = 1 ;
				status = false;
				StartCoroutine( level1(models[1] , modelWalkAnimation[1] , modelsBody[1]));
			} 
			
		}
		if(PlayerPrefs.GetInt ("level") == 10 ) {
			// Level 10 serves models[4] then models[0], with the end test placed first for the
			// same reason.
			if(level10Check == 2) {
				models[0].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				right.SetActive(false);
			}
			if(level10Check == 1) {
				models[4].SetActive(false);
				cover1.SetActive (false);
				cover1.transform.position = new Vector2 (-9.88f , -2.45f);
				countCheck = 1 ;
				level10Check = 2 ;
				status = false;
				StartCoroutine( level1(models[0] , modelWalkAnimation[0] , modelsBody[0]));
			} 
			
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Logs the stage pair every frame.
		Debug.Log (countCheck);
		Debug.Log (sprayCheck);
		// Zoom is 1.35 while any customer is active and 1 once finish hides the last one. Between
		// customers, finish starts level1 right after hiding a model, and level1 activates the
		// next model before its first yield, so the zoom does not drop.
		if(models [0].activeSelf || models [1].activeSelf || models [2].activeSelf || models [3].activeSelf || models [4].activeSelf ) {
		
			camera.GetComponent<tk2dCamera> ().ZoomFactor = 1.35f;
		} else {
			camera.GetComponent<tk2dCamera> ().ZoomFactor = 1;
		}
	}
}
