/*
 * Randomises the look of the shared male and female character materials once on Start. It picks a
 * skin, an outfit with a matching female top, and one visible female hair model. The textures are
 * written into Material assets, so every renderer using those materials shows the change.
 */
using UnityEngine;

public class CustomAleatorio : MonoBehaviour {

	public Texture[] SkinMale;
	public Texture[] SkinFemale;
	public Texture[] OutfitMale;
	public Texture[] OutfitFemale;
	public Texture[] OutfitFemaleTop;

	public GameObject[] HairsMale;
	public GameObject[] HairsFemale;

	public Material SkinMaterialMale;
	public Material SkinMaterialFemale;

	public Material OutfitMaterialMale;
	public Material OutfitMaterialFemale;
	public Material OutfitMaterialFemaleTop;


	void Start () {
		ChangeSkin ();
		ChangeOutfit ();
		ChangeHair ();
	}
	
	private void ChangeSkin(){
		// Range with int arguments excludes the upper bound, so indexes run 0 to 2 and both skin
		// arrays need at least three entries.
		int maleSkin = UnityEngine.Random.Range (0, 3);
		SkinMaterialMale.SetTexture ("_MainTex", SkinMale [maleSkin]);

		int femaleSkin = UnityEngine.Random.Range (0, 3);
		SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [femaleSkin]);
	}

	private void ChangeOutfit(){
		int maleOutfit = UnityEngine.Random.Range (0, 9);
		OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [maleOutfit]);

		// One index serves both the female outfit and the top so they stay a matching set; both
		// arrays need nine entries.
		int femaleOutfit = UnityEngine.Random.Range (0, 9);
		OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [femaleOutfit]);
		OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [femaleOutfit]);
	}

	private void ChangeHair(){
		int hair = UnityEngine.Random.Range (0, 4);

		for (int i = 0; i<HairsFemale.Length; i++) {
			HairsFemale[i].SetActive(false);
		}

		HairsFemale[hair].SetActive (true);
	}
}
