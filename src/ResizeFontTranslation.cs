/*
 * Shrinks an object's local scale once at start according to the current language. Each language
 * has its own percentage field, which defaults to 100. The x and y scale are multiplied by that
 * percentage over 100, while z is kept. Languages with no branch here, such as en, es or no, leave
 * the scale unchanged.
 */
using UnityEngine;

public class ResizeFontTranslation : MonoBehaviour {

    public float JapaneseResize = 100f;
    public float KoreanResize = 100f;
    public float ChineseResize = 100f;
    public float LithuanianResize = 100f;
    public float PortugueseResize = 100f;
    public float ItalianResize = 100f;
    public float CzechResize = 100f;
    public float GermanResize = 100f;
    public float PolishResize = 100f;
    public float RussianResize = 100f;
    public float SerboCroatianResize = 100f;
    public float FrenchResize = 100f;

    /// <summary>
    /// The change is applied once, in Start, and multiplies the scale the object already has, so it
    /// is relative to the scale set in the scene.
    /// </summary>
    void Start()
    {
        // The language code comes from TextManager, which creates itself and loads its text file
        // on first use.
        if (TextManager.GetLang() == "ja")
        {
            // Only values below 100 are applied, so the scale can shrink but never grow, and a
            // value of 120 is ignored. Example: 80 turns a scale of (2, 2, 1) into (1.6, 1.6, 1).
            if (JapaneseResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (JapaneseResize / 100), transform.localScale.y * (JapaneseResize / 100), transform.localScale.z);
        }
        else if(TextManager.GetLang() == "ko"){
            if (KoreanResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (KoreanResize / 100), transform.localScale.y * (KoreanResize / 100), transform.localScale.z);
        }
        else if(TextManager.GetLang() == "zhcn"){
            // zhcn is the only code TextManager produces for Chinese.
            if (ChineseResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (ChineseResize / 100), transform.localScale.y * (ChineseResize / 100), transform.localScale.z);
        }
        else if(TextManager.GetLang() == "lt"){
            if (LithuanianResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (LithuanianResize / 100), transform.localScale.y * (LithuanianResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "ptbr")
        {
            // ptbr is the code TextManager gives any Portuguese system language.
            if (PortugueseResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (PortugueseResize / 100), transform.localScale.y * (PortugueseResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "it")
        {
            if (ItalianResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (ItalianResize / 100), transform.localScale.y * (ItalianResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "cs")
        {
            if (CzechResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (CzechResize / 100), transform.localScale.y * (CzechResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "de")
        {
            if (GermanResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (GermanResize / 100), transform.localScale.y * (GermanResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "pl")
        {
            if (PolishResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (PolishResize / 100), transform.localScale.y * (PolishResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "ru")
        {
            // Only the upper bound is checked, so 0 collapses x and y to zero and a negative value
            // mirrors the object.
            if (RussianResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (RussianResize / 100), transform.localScale.y * (RussianResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "sr")
        {
            // sr is the code TextManager gives SerboCroatian.
            if (SerboCroatianResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (SerboCroatianResize / 100), transform.localScale.y * (SerboCroatianResize / 100), transform.localScale.z);
        }
        else if (TextManager.GetLang() == "fr")
        {
            if (FrenchResize < 100)
                transform.localScale = new Vector3(transform.localScale.x * (FrenchResize / 100), transform.localScale.y * (FrenchResize / 100), transform.localScale.z);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
