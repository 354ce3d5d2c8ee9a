/*
 * Runs a hairdressing sequence in a Unity scene, driven by the level number stored in PlayerPrefs
 * under "level". Start picks a customer model for levels 2 to 10 and launches level1, which walks
 * the customer in and enables the stand. Each tool coroutine then moves a tool along iTween paths
 * and swaps which hair GameObjects are visible. It then arms the next tool by adding ButtonEffect
 * and Drag2, with rect2 found by name. The shared count field and status flag record how far the
 * current customer has got, so the water-bottle and dryer coroutines act differently on their
 * first and later uses. finish either ends the level or resets that state and starts level1 for
 * the next customer.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Holds scene references set in the inspector plus the per-customer progress state that the
/// coroutines below read and advance.
/// </summary>
public class GameManager2 : MonoBehaviour
{
	/// <summary>
	/// Five customer roots, indexed 0 to 4. modelWalkAnimation, modelsBody, modelsWetHair,
	/// afterCutting, afterDry, afterColor and afterSpray are all read with the same index for the
	/// same customer, so their inspector order must match this array.
	/// </summary>
	public GameObject[] models;

	public GameObject[] modelWalkAnimation;

	public GameObject[] barber;

	public GameObject[] modelsBody;

	public GameObject[] modelsWetHair;

	/// <summary>
	/// Element 0 is the starting hair of models[0], hidden when the first spray wets it. Element 1
	/// is the finished hair shown by the final dryer pass. model2Hair to model5Hair follow the same
	/// pattern for models[1] to models[4].
	/// </summary>
	public GameObject[] model1Hair;

	public GameObject[] model2Hair;

	public GameObject[] model3Hair;

	public GameObject[] model4Hair;

	public GameObject[] model5Hair;

	/// <summary>
	/// Five layers for models[0], revealed during combing two, then one, then two. The scissors
	/// hide all of them again. The other CombHair arrays do the same for their customer.
	/// </summary>
	public GameObject[] model1CombHair;

	public GameObject[] model2CombHair;

	public GameObject[] model3CombHair;

	public GameObject[] model4CombHair;

	public GameObject[] model5CombHair;

	/// <summary>
	/// Only element 1 is used here; it is switched on for every level from 2 to 10.
	/// </summary>
	public GameObject[] levels;

	public GameObject[] afterCutting;

	public GameObject[] afterDry;

	public GameObject[] afterColor;

	public GameObject[] afterSpray;

	public GameObject hairDry;

	public GameObject scissor1;

	public GameObject left;

	public GameObject waterBottle;

	public GameObject comb;

	public GameObject hairColor;

	public GameObject door;

	public GameObject stand;

	public GameObject cover2;

	public GameObject camera;

	/// <summary>
	/// Progress of the current customer: 1 before combing, 5 after combing, 10 once the second
	/// spray has armed the dryer, 15 once drying has armed the colour tool. level1spray and
	/// level1hairDry branch on it. Any other value, such as the 0 left when Start matches no level,
	/// makes those branches do nothing.
	/// </summary>
	private int count;

	/// <summary>
	/// Set by the spray that runs at count 15, so the next dryer pass shows finished hair and calls
	/// finish. finish clears it before starting another customer.
	/// </summary>
	private bool status;

	/// <summary>
	/// For the two-customer levels 5, 6 and 7: false while serving the first customer and true for
	/// the second. finish flips it.
	/// </summary>
	private bool level5Check;

	private bool level6Check;

	private bool level7Check;

	/// <summary>
	/// For levels 8, 9 and 10, the number of the customer being served, starting at 1. Level 9 goes
	/// up to 3; levels 8 and 10 stop at 2.
	/// </summary>
	private int level8Check = 1;

	private int level9Check = 1;

	private int level10Check = 1;

	/// <summary>
	/// Customer started by the latest level1 call. The spray, dryer and colour steps compare it
	/// with the models entries to pick which after-stage objects to swap.
	/// </summary>
	private GameObject activeCharacter;

	/// <summary>
	/// Particle system played for the length of each dryer pass.
	/// </summary>
	public GameObject smokePartical;

	/// <summary>
	/// Particle system played while the water bottle moves along its paths.
	/// </summary>
	public GameObject water;

	/// <summary>
	/// Each level maps to one starting customer. Levels 2, 5, 7 and 9 use models[0]; 8 and 10 use
	/// models[1]; 4 and 6 use models[2]; 3 uses models[3]. Setting count to 1 is what lets the
	/// first spray wet the hair and arm the comb. A level outside 2 to 10 starts nothing.
	/// </summary>
	private void Start()
	{
		this.left.SetActive(true);
		if (PlayerPrefs.GetInt("level") == 2)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[0], this.modelWalkAnimation[0], this.modelsBody[0]));
		}
		if (PlayerPrefs.GetInt("level") == 3)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[3], this.modelWalkAnimation[3], this.modelsBody[3]));
		}
		if (PlayerPrefs.GetInt("level") == 4)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[2], this.modelWalkAnimation[2], this.modelsBody[2]));
		}
		if (PlayerPrefs.GetInt("level") == 5)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[0], this.modelWalkAnimation[0], this.modelsBody[0]));
		}
		if (PlayerPrefs.GetInt("level") == 6)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[2], this.modelWalkAnimation[2], this.modelsBody[2]));
		}
		if (PlayerPrefs.GetInt("level") == 7)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[0], this.modelWalkAnimation[0], this.modelsBody[0]));
		}
		if (PlayerPrefs.GetInt("level") == 8)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[1], this.modelWalkAnimation[1], this.modelsBody[1]));
		}
		if (PlayerPrefs.GetInt("level") == 9)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[0], this.modelWalkAnimation[0], this.modelsBody[0]));
		}
		if (PlayerPrefs.GetInt("level") == 10)
		{
			this.levels[1].SetActive(true);
			this.count = 1;
			StartCoroutine(this.level1(this.models[1], this.modelWalkAnimation[1], this.modelsBody[1]));
		}
	}

	/// <summary>
	/// Walks a customer in. It shows the customer and both barbers, hides the door, and slides the
	/// customer down to a per-model local y. It then swaps the walk animation for the static body
	/// and slides the customer to local x -2.25. The 1.2-second waits let each tween finish before
	/// the next begins. finish also calls this to bring in the next customer.
	/// </summary>
	private IEnumerator level1(GameObject character, GameObject modelAnimaton, GameObject body)
	{
		this.left.SetActive(true);
		this.activeCharacter = character;
		character.SetActive(true);
		this.barber[0].SetActive(true);
		this.barber[1].SetActive(true);
		this.door.SetActive(false);
		yield return new WaitForSeconds(1f);
		character.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		// The target y differs per model, for example -1.04 for models[0] and -2.38 for models[2].
		// A character not found in models gets no vertical move.
		if (this.models[1] == character)
		{
			iTween.MoveTo(character, iTween.Hash(
				"y",
				-2f,
				"time",
				1,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			));
		}
		if (this.models[0] == character)
		{
			iTween.MoveTo(character, iTween.Hash(
				"y",
				-1.04f,
				"time",
				1,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			));
		}
		if (this.models[2] == character)
		{
			iTween.MoveTo(character, iTween.Hash(
				"y",
				-2.38f,
				"time",
				1,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			));
		}
		if (this.models[3] == character)
		{
			iTween.MoveTo(character, iTween.Hash(
				"y",
				-1.15f,
				"time",
				1,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			));
		}
		if (this.models[4] == character)
		{
			iTween.MoveTo(character, iTween.Hash(
				"y",
				-0.93f,
				"time",
				1,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			));
		}
		yield return new WaitForSeconds(1.2f);
		character.GetComponent<tk2dSprite>().color = new Color(255f, 255f, 255f, 255f);
		modelAnimaton.SetActive(false);
		body.SetActive(true);
		this.left.SetActive(true);
		iTween.MoveTo(character, iTween.Hash(
			"x",
			-2.25f,
			"time",
			1.2f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.2f);
		// The spray, comb, scissor and stand steps destroy the stand's BoxCollider2D. For a second
		// customer the collider therefore has to be added again here before the tk2dButton is
		// re-enabled.
		if (!this.stand.GetComponent<BoxCollider2D>()) this.stand.AddComponent<BoxCollider2D>();
		this.stand.GetComponent<tk2dButton>().enabled = true;
		this.stand.AddComponent<ButtonEffect>();
	}

	/// <summary>
	/// Water-bottle step, run three times per customer. It plays the water particles and moves the
	/// bottle along path6 then path7, then acts on count. At 1 it swaps the original hair for wet
	/// hair and arms the comb. At 5 it sets count to 10 and arms the dryer. At 15 it swaps the
	/// colour stage for the spray stage, sets status and arms the dryer for the final pass.
	/// </summary>
	public IEnumerator level1spray(GameObject spray)
	{
		this.door.SetActive(true);
		// Removing ButtonEffect and any running iTween keeps the idle effect from competing with
		// the path tweens below.
		Destroy(spray.GetComponent<ButtonEffect>());
		Destroy(spray.GetComponent<iTween>());
		Destroy(this.stand.GetComponent<BoxCollider2D>());
		this.water.GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(spray, iTween.Hash(
			"path",
			iTweenPath.GetPath("path6"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo(spray, iTween.Hash(
			"path",
			iTweenPath.GetPath("path7"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1f);
		// Each block picks the customer being served from the level and its check flag. For
		// example, level 9 with level9Check 2 is models[4], so modelsWetHair[4] appears and
		// model5Hair[0] hides. The count == 1 term limits wetting to the first spray.
		if ((PlayerPrefs.GetInt("level") == 2 && this.count == 1) || (PlayerPrefs.GetInt("level") == 5 && this.count == 1 && !this.level5Check) || (PlayerPrefs.GetInt("level") == 7 && this.count == 1 && !this.level7Check) || (PlayerPrefs.GetInt("level") == 9 && this.count == 1 && this.level9Check == 1))
		{
			this.modelsWetHair[0].SetActive(true);
			this.model1Hair[0].SetActive(false);
		}
		if ((PlayerPrefs.GetInt("level") == 3 && this.count == 1) || (PlayerPrefs.GetInt("level") == 6 && this.level6Check && this.count == 1) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 2 && this.count == 1) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 2 && this.count == 1))
		{
			this.modelsWetHair[3].SetActive(true);
			this.model4Hair[0].SetActive(false);
		}
		if ((PlayerPrefs.GetInt("level") == 4 && this.count == 1) || (PlayerPrefs.GetInt("level") == 6 && !this.level6Check && this.count == 1) || (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 3 && this.count == 1))
		{
			this.modelsWetHair[2].SetActive(true);
			this.model3Hair[0].SetActive(false);
		}
		if ((PlayerPrefs.GetInt("level") == 5 && this.level5Check && this.count == 1) || (PlayerPrefs.GetInt("level") == 7 && this.level7Check && this.count == 1) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 1 && this.count == 1) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 1 && this.count == 1))
		{
			this.modelsWetHair[1].SetActive(true);
			this.model2Hair[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt("level") == 9 && this.count == 1 && this.level9Check == 2)
		{
			this.modelsWetHair[4].SetActive(true);
			this.model5Hair[0].SetActive(false);
		}
		// Parks the bottle at local (-3.16, 1.57) and stops the water.
		iTween.MoveTo(spray, iTween.Hash(
			"x",
			-3.16,
			"y",
			1.57,
			"islocal",
			true,
			"time",
			1
		));
		this.water.GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1.5f);
		Destroy(spray.GetComponent<Drag2>());
		// The checks run in the order 15, 5, 1, and each arms a different tool. count changes only
		// inside the 5 branch, to 10, so a single call never enters two of them.
		if (this.count == 15)
		{
			if (this.activeCharacter == this.models[0])
			{
				this.afterColor[0].SetActive(false);
				this.afterSpray[0].SetActive(true);
			}
			if (this.activeCharacter == this.models[1])
			{
				this.afterColor[1].SetActive(false);
				this.afterSpray[1].SetActive(true);
			}
			if (this.activeCharacter == this.models[2])
			{
				this.afterColor[2].SetActive(false);
				this.afterSpray[2].SetActive(true);
			}
			if (this.activeCharacter == this.models[3])
			{
				this.afterColor[3].SetActive(false);
				this.afterSpray[3].SetActive(true);
			}
			if (this.activeCharacter == this.models[4])
			{
				this.afterColor[4].SetActive(false);
				this.afterSpray[4].SetActive(true);
			}
			this.status = true;
			this.hairDry.AddComponent<ButtonEffect>();
			this.hairDry.AddComponent<Drag2>();
			this.hairDry.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
			yield return new WaitForSeconds(1f);
		}
		if (this.count == 5)
		{
			this.count = 10;
			this.hairDry.AddComponent<ButtonEffect>();
			this.hairDry.AddComponent<Drag2>();
			this.hairDry.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
			yield return new WaitForSeconds(1f);
		}
		if (this.count == 1)
		{
			this.comb.AddComponent<ButtonEffect>();
			this.comb.AddComponent<Drag2>();
			this.comb.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Setting count to 5 first means the next spray takes the dryer branch. The comb then runs
	/// along path8, path9 and path10 over the current customer, revealing that customer's comb-hair
	/// layers along the way. Finally it parks and arms the scissors.
	/// </summary>
	public IEnumerator level1comb(GameObject comb1)
	{
		this.count = 5;
		Destroy(comb1.GetComponent<ButtonEffect>());
		Destroy(comb1.GetComponent<iTween>());
		Destroy(this.stand.GetComponent<BoxCollider2D>());
		// Same customer selection as the wet-hair blocks in level1spray, without the count term.
		// For each level and flag value that finish can produce, exactly one of the five blocks
		// matches.
		if (PlayerPrefs.GetInt("level") == 2 || (PlayerPrefs.GetInt("level") == 5 && !this.level5Check) || (PlayerPrefs.GetInt("level") == 7 && !this.level7Check) || (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 1))
		{
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path8"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			// The 0.9-second and 0.6-second waits place the layer reveals partway along each
			// one-second path.
			yield return new WaitForSeconds(0.9f);
			this.model1CombHair[0].SetActive(true);
			this.model1CombHair[1].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path9"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model1CombHair[2].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path10"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model1CombHair[3].SetActive(true);
			this.model1CombHair[4].SetActive(true);
			yield return new WaitForSeconds(0.9f);
		}
		if (PlayerPrefs.GetInt("level") == 3 || (PlayerPrefs.GetInt("level") == 6 && this.level6Check) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 2) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 2))
		{
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path8"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.9f);
			this.model4CombHair[0].SetActive(true);
			this.model4CombHair[1].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path9"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model4CombHair[2].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path10"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model4CombHair[3].SetActive(true);
			this.model4CombHair[4].SetActive(true);
			yield return new WaitForSeconds(0.9f);
		}
		if (PlayerPrefs.GetInt("level") == 4 || (PlayerPrefs.GetInt("level") == 6 && !this.level6Check) || (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 3))
		{
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path8"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.9f);
			this.model3CombHair[0].SetActive(true);
			this.model3CombHair[1].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path9"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model3CombHair[2].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path10"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model3CombHair[3].SetActive(true);
			this.model3CombHair[4].SetActive(true);
			yield return new WaitForSeconds(0.9f);
		}
		if ((PlayerPrefs.GetInt("level") == 5 && this.level5Check) || (PlayerPrefs.GetInt("level") == 7 && this.level7Check) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 1) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 1))
		{
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path8"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.9f);
			this.model2CombHair[0].SetActive(true);
			this.model2CombHair[1].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path9"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model2CombHair[2].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path10"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model2CombHair[3].SetActive(true);
			this.model2CombHair[4].SetActive(true);
			yield return new WaitForSeconds(0.9f);
		}
		if (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 2)
		{
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path8"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.9f);
			this.model5CombHair[0].SetActive(true);
			this.model5CombHair[1].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path9"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model5CombHair[2].SetActive(true);
			yield return new WaitForSeconds(0.9f);
			iTween.MoveTo(comb1, iTween.Hash(
				"path",
				iTweenPath.GetPath("path10"),
				"time",
				1,
				"easetype",
				iTween.EaseType.linear
			));
			yield return new WaitForSeconds(0.6f);
			this.model5CombHair[3].SetActive(true);
			this.model5CombHair[4].SetActive(true);
			yield return new WaitForSeconds(0.9f);
		}
		// Parks the comb at local (-5.57, 0.76).
		iTween.MoveTo(comb1, iTween.Hash(
			"x",
			-5.57,
			"y",
			0.76,
			"islocal",
			true,
			"time",
			1
		));
		// Removing Drag2 stops the comb from being dragged. The scissors get the same ButtonEffect
		// and Drag2 setup, with rect2 located by name.
		Destroy(comb1.GetComponent<Drag2>());
		this.scissor1.AddComponent<ButtonEffect>();
		this.scissor1.AddComponent<Drag2>();
		this.scissor1.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Moves the scissors along path6 and path7, as the spray does. It then hides the current
	/// customer's five comb layers and wet hair and shows the cut hair. Last, it re-arms the water
	/// bottle; count is still 5, so that spray arms the dryer.
	/// </summary>
	public IEnumerator level1scissor()
	{
		Destroy(this.scissor1.GetComponent<ButtonEffect>());
		Destroy(this.scissor1.GetComponent<iTween>());
		Destroy(this.stand.GetComponent<BoxCollider2D>());
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(this.scissor1, iTween.Hash(
			"path",
			iTweenPath.GetPath("path6"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo(this.scissor1, iTween.Hash(
			"path",
			iTweenPath.GetPath("path7"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.1f);
		// Same five-way customer selection as in level1comb, so the layers hidden here are the
		// ones the comb revealed.
		if (PlayerPrefs.GetInt("level") == 2 || (PlayerPrefs.GetInt("level") == 5 && !this.level5Check) || (PlayerPrefs.GetInt("level") == 7 && !this.level7Check) || (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 1))
		{
			this.model1CombHair[0].SetActive(false);
			this.model1CombHair[1].SetActive(false);
			this.model1CombHair[2].SetActive(false);
			this.model1CombHair[3].SetActive(false);
			this.model1CombHair[4].SetActive(false);
			this.modelsWetHair[0].SetActive(false);
			this.afterCutting[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt("level") == 3 || (PlayerPrefs.GetInt("level") == 6 && this.level6Check) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 2) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 2))
		{
			this.model4CombHair[0].SetActive(false);
			this.model4CombHair[1].SetActive(false);
			this.model4CombHair[2].SetActive(false);
			this.model4CombHair[3].SetActive(false);
			this.model4CombHair[4].SetActive(false);
			this.modelsWetHair[3].SetActive(false);
			this.afterCutting[3].SetActive(true);
		}
		if (PlayerPrefs.GetInt("level") == 4 || (PlayerPrefs.GetInt("level") == 6 && !this.level6Check) || (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 3))
		{
			this.model3CombHair[0].SetActive(false);
			this.model3CombHair[1].SetActive(false);
			this.model3CombHair[2].SetActive(false);
			this.model3CombHair[3].SetActive(false);
			this.model3CombHair[4].SetActive(false);
			this.modelsWetHair[2].SetActive(false);
			this.afterCutting[2].SetActive(true);
		}
		if ((PlayerPrefs.GetInt("level") == 5 && this.level5Check) || (PlayerPrefs.GetInt("level") == 7 && this.level7Check) || (PlayerPrefs.GetInt("level") == 8 && this.level8Check == 1) || (PlayerPrefs.GetInt("level") == 10 && this.level10Check == 1))
		{
			this.model2CombHair[0].SetActive(false);
			this.model2CombHair[1].SetActive(false);
			this.model2CombHair[2].SetActive(false);
			this.model2CombHair[3].SetActive(false);
			this.model2CombHair[4].SetActive(false);
			this.modelsWetHair[1].SetActive(false);
			this.afterCutting[1].SetActive(true);
		}
		if (PlayerPrefs.GetInt("level") == 9 && this.level9Check == 2)
		{
			this.model5CombHair[0].SetActive(false);
			this.model5CombHair[1].SetActive(false);
			this.model5CombHair[2].SetActive(false);
			this.model5CombHair[3].SetActive(false);
			this.model5CombHair[4].SetActive(false);
			this.modelsWetHair[4].SetActive(false);
			this.afterCutting[4].SetActive(true);
		}
		// Parks the scissors at local (-4.9, 0.5).
		iTween.MoveTo(this.scissor1, iTween.Hash(
			"x",
			-4.9,
			"y",
			0.5,
			"islocal",
			true,
			"time",
			1
		));
		Destroy(this.scissor1.GetComponent<Drag2>());
		this.waterBottle.AddComponent<ButtonEffect>();
		this.waterBottle.AddComponent<Drag2>();
		this.waterBottle.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
	}

	/// <summary>
	/// Plays smoke and moves the dryer along path53 and path54, then parks it. With status set this
	/// is the final pass: it shows finished hair, waits a second and calls finish. With count at 10
	/// it is the first pass: it replaces cut hair with dried hair, sets count to 15 and arms the
	/// colour tool.
	/// </summary>
	public IEnumerator level1hairDry()
	{
		this.smokePartical.GetComponent<ParticleSystem>().Play();
		Destroy(this.hairDry.GetComponent<ButtonEffect>());
		Destroy(this.hairDry.GetComponent<iTween>());
		Destroy(this.hairDry.GetComponent<Drag2>());
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(this.hairDry, iTween.Hash(
			"path",
			iTweenPath.GetPath("path53"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo(this.hairDry, iTween.Hash(
			"path",
			iTweenPath.GetPath("path54"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.1f);
		iTween.MoveTo(this.hairDry, iTween.Hash(
			"x",
			-1.4,
			"y",
			0.75,
			"islocal",
			true,
			"time",
			1
		));
		this.smokePartical.GetComponent<ParticleSystem>().Stop();
		Destroy(this.hairDry.GetComponent<Drag2>());
		// status is tested before count. A finishing pass leaves count at 15, or finish resets it
		// to 1 for the next customer, so the count == 10 block never runs after finishing.
		if (this.status)
		{
			if (this.activeCharacter == this.models[0])
			{
				this.afterSpray[0].SetActive(false);
				this.model1Hair[1].SetActive(true);
			}
			if (this.activeCharacter == this.models[1])
			{
				this.afterSpray[1].SetActive(false);
				this.model2Hair[1].SetActive(true);
			}
			if (this.activeCharacter == this.models[2])
			{
				this.afterSpray[2].SetActive(false);
				this.model3Hair[1].SetActive(true);
			}
			if (this.activeCharacter == this.models[3])
			{
				this.afterSpray[3].SetActive(false);
				this.model4Hair[1].SetActive(true);
			}
			if (this.activeCharacter == this.models[4])
			{
				this.afterSpray[4].SetActive(false);
				this.model5Hair[1].SetActive(true);
			}
			yield return new WaitForSeconds(1f);
			this.finish();
		}
		if (this.count == 10)
		{
			if (this.activeCharacter == this.models[0])
			{
				this.afterDry[0].SetActive(true);
				this.afterCutting[0].SetActive(false);
			}
			if (this.activeCharacter == this.models[1])
			{
				this.afterDry[1].SetActive(true);
				this.afterCutting[1].SetActive(false);
			}
			if (this.activeCharacter == this.models[2])
			{
				this.afterDry[2].SetActive(true);
				this.afterCutting[2].SetActive(false);
			}
			if (this.activeCharacter == this.models[3])
			{
				this.afterDry[3].SetActive(true);
				this.afterCutting[3].SetActive(false);
			}
			if (this.activeCharacter == this.models[4])
			{
				this.afterDry[4].SetActive(true);
				this.afterCutting[4].SetActive(false);
			}
			// Moving to 15 means the spray that follows colouring takes its final branch.
			this.count = 15;
			this.hairColor.AddComponent<ButtonEffect>();
			this.hairColor.AddComponent<Drag2>();
			this.hairColor.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
		}
	}

	/// <summary>
	/// Uses the same path6 then path7 motion, then parks the colour tool at local (-7.75, 1.9). It
	/// swaps dried hair for coloured hair on the current customer. It then re-arms the water
	/// bottle, whose next run with count 15 is the final spray.
	/// </summary>
	private IEnumerator level1hairColor()
	{
		Destroy(this.hairColor.GetComponent<ButtonEffect>());
		Destroy(this.hairColor.GetComponent<iTween>());
		Destroy(this.hairColor.GetComponent<Drag2>());
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(this.hairColor, iTween.Hash(
			"path",
			iTweenPath.GetPath("path6"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.hairColor, iTween.Hash(
			"path",
			iTweenPath.GetPath("path7"),
			"time",
			1,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.hairColor, iTween.Hash(
			"x",
			-7.75,
			"y",
			1.9,
			"islocal",
			true,
			"time",
			1
		));
		if (this.activeCharacter == this.models[0])
		{
			this.afterDry[0].SetActive(false);
			this.afterColor[0].SetActive(true);
		}
		if (this.activeCharacter == this.models[1])
		{
			this.afterDry[1].SetActive(false);
			this.afterColor[1].SetActive(true);
		}
		if (this.activeCharacter == this.models[2])
		{
			this.afterDry[2].SetActive(false);
			this.afterColor[2].SetActive(true);
		}
		if (this.activeCharacter == this.models[3])
		{
			this.afterDry[3].SetActive(false);
			this.afterColor[3].SetActive(true);
		}
		if (this.activeCharacter == this.models[4])
		{
			this.afterDry[4].SetActive(false);
			this.afterColor[4].SetActive(true);
		}
		Destroy(this.hairDry.GetComponent<Drag2>());
		this.waterBottle.AddComponent<ButtonEffect>();
		this.waterBottle.AddComponent<Drag2>();
		this.waterBottle.GetComponent<Drag2>().rect2 = GameObject.Find("rect2");
	}

	/// <summary>
	/// A shorter entrance. It shows the barbers and the character and slides the character to local
	/// y -1.15, then shows the door again. It swaps the walk animation and body at index 1 and
	/// slides models[0] to local x 2.25. Last, it enables the stand button without adding a
	/// BoxCollider2D.
	/// </summary>
	private IEnumerator level2(GameObject character, GameObject modelAnimaton, GameObject body)
	{
		this.barber[0].SetActive(true);
		this.barber[1].SetActive(true);
		this.door.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		character.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(character, iTween.Hash(
			"y",
			-1.15f,
			"time",
			1.2f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.2f);
		this.door.SetActive(true);
		character.GetComponent<tk2dSprite>().color = new Color(255f, 255f, 255f, 255f);
		this.modelWalkAnimation[1].SetActive(false);
		this.modelsBody[1].SetActive(true);
		iTween.MoveTo(this.models[0], iTween.Hash(
			"x",
			2.25f,
			"time",
			1.2f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		));
		yield return new WaitForSeconds(1.3f);
		this.stand.GetComponent<tk2dButton>().enabled = true;
		this.stand.AddComponent<ButtonEffect>();
	}

	/// <summary>
	/// After a half-second delay, it removes the button setup that level1 put on the stand and
	/// slides cover2 into place. It zooms the tk2dCamera to 1.35 and arms the water bottle. With
	/// count at 1, that spray wets the hair and arms the comb.
	/// </summary>
	private IEnumerator standbtn()
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(this.stand.GetComponent<ButtonEffect>());
		Destroy(this.stand.GetComponent<iTween>());
		Destroy(this.stand.GetComponent<BoxCollider2D>());
		this.stand.GetComponent<tk2dButton>().enabled = false;
		this.cover2.SetActive(true);
		iTween.MoveTo(this.cover2, iTween.Hash(
			"x",
			-3.6f,
			"y",
			-2.45,
			"time",
			1.5f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		));
		this.camera.GetComponent<tk2dCamera>().ZoomFactor = 1.35f;
		yield return new WaitForSeconds(1f);
		this.waterBottle.AddComponent<ButtonEffect>();
		// AddComponent returns the new Drag2, so rect2 is set on it in the same statement.
		this.waterBottle.AddComponent<Drag2>().rect2 = GameObject.Find("rect2");
	}

	/// <summary>
	/// Ends the current customer. It hides the customer's model and cover2 and moves cover2 back to
	/// (-9.88, -2.45), the position the next standbtn tween starts from. On the last customer of a
	/// level it hides left. Otherwise it resets count to 1, clears status, advances the level's
	/// check flag and starts level1 for the next model.
	/// </summary>
	private void finish()
	{
		if (PlayerPrefs.GetInt("level") == 2)
		{
			this.models[0].SetActive(false);
			this.cover2.SetActive(false);
			this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
			this.left.SetActive(false);
		}
		if (PlayerPrefs.GetInt("level") == 3)
		{
			this.models[3].SetActive(false);
			this.cover2.SetActive(false);
			this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
			this.left.SetActive(false);
		}
		if (PlayerPrefs.GetInt("level") == 4)
		{
			this.models[2].SetActive(false);
			this.cover2.SetActive(false);
			this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
			this.left.SetActive(false);
		}
		// Level 5 serves models[0] and then models[1]. The true case is tested first, so flipping
		// level5Check to true in the second block does not also end the level in the same call.
		if (PlayerPrefs.GetInt("level") == 5)
		{
			if (this.level5Check)
			{
				this.models[1].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
			if (!this.level5Check)
			{
				this.models[0].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.level5Check = true;
				this.status = false;
				StartCoroutine(this.level1(this.models[1], this.modelWalkAnimation[1], this.modelsBody[1]));
			}
		}
		// Level 6 serves models[2] and then models[3], switched by level6Check.
		if (PlayerPrefs.GetInt("level") == 6)
		{
			if (!this.level6Check)
			{
				this.models[2].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.status = false;
				this.level6Check = true;
				StartCoroutine(this.level1(this.models[3], this.modelWalkAnimation[3], this.modelsBody[3]));
			}
			else if (this.level6Check)
			{
				this.models[3].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
		}
		// Level 7 serves models[0] and then models[1], switched by level7Check.
		if (PlayerPrefs.GetInt("level") == 7)
		{
			if (!this.level7Check)
			{
				this.models[0].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.status = false;
				this.level7Check = true;
				StartCoroutine(this.level1(this.models[1], this.modelWalkAnimation[1], this.modelsBody[1]));
			}
			else if (this.level7Check)
			{
				this.models[1].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
		}
		// Level 8 serves models[1] and then models[3]. The else-if keeps the change of level8Check
		// from 1 to 2 from ending the level in the same call.
		if (PlayerPrefs.GetInt("level") == 8)
		{
			if (this.level8Check == 1)
			{
				this.level8Check = 2;
				this.models[1].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.status = false;
				StartCoroutine(this.level1(this.models[3], this.modelWalkAnimation[3], this.modelsBody[3]));
			}
			else if (this.level8Check == 2)
			{
				this.models[3].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("level") == 9)
		{
			// Level 9 serves models[0], models[4], then models[2]. The level9Check == 3 test comes
			// before the 1 and 2 branches, so when the else-if moves 2 to 3 in this call, the
			// level does not also end.
			if (this.level9Check == 3)
			{
				this.models[2].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
			if (this.level9Check == 1)
			{
				this.models[0].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.level9Check = 2;
				this.status = false;
				StartCoroutine(this.level1(this.models[4], this.modelWalkAnimation[4], this.modelsBody[4]));
			}
			else if (this.level9Check == 2)
			{
				this.models[4].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.count = 1;
				this.level9Check = 3;
				this.status = false;
				StartCoroutine(this.level1(this.models[2], this.modelWalkAnimation[2], this.modelsBody[2]));
			}
		}
		if (PlayerPrefs.GetInt("level") == 10)
		{
			// Level 10 serves models[1] and then models[3]. Testing 2 before 1 keeps the switch to
			// the second customer from ending the level in the same call.
			if (this.level10Check == 2)
			{
				this.models[3].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.left.SetActive(false);
			}
			if (this.level10Check == 1)
			{
				this.models[1].SetActive(false);
				this.cover2.SetActive(false);
				this.cover2.transform.position = new Vector2(-9.88f, -2.45f);
				this.level10Check = 2;
				this.count = 1;
				this.status = false;
				StartCoroutine(this.level1(this.models[3], this.modelWalkAnimation[3], this.modelsBody[3]));
			}
		}
	}

	/// <summary>
	/// Logs count every frame.
	/// </summary>
	private void Update()
	{
		Debug.Log(this.count);
	}
}
