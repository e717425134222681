/*
 * Holds game state that persists across scene loads. Awake keeps the object alive when scenes
 * change, so other scripts can find it with FindObjectOfType. Update copies ten saved star values
 * from PlayerPrefs into fields every frame.
 */
using System;
[Serializable]
public class BrainScript : UnityEngine.MonoBehaviour
{
    public int selectedPlayerCar;
    public int MoneyCount;
    public int selectedrace;
    public int type;
    public int starr1;
    public int starr2;
    public int starr3;
    public int starr4;
    public int starr5;
    public int starr6;
    public int starr7;
    public int starr8;
    public int starr9;
    public int starr10;
    public virtual new void Awake()
{
// Without this call the selected car, money and race would be lost on the next LoadLevel.
UnityEngine.Object.DontDestroyOnLoad(this);
}
    public virtual new void Update()
{
// GetInt returns 0 for a key that was never saved, so a missing star reads as zero.
starr1 = UnityEngine.PlayerPrefs.GetInt("star1");
starr2 = UnityEngine.PlayerPrefs.GetInt("star2");
starr3 = UnityEngine.PlayerPrefs.GetInt("star3");
starr4 = UnityEngine.PlayerPrefs.GetInt("star4");
starr5 = UnityEngine.PlayerPrefs.GetInt("star5");
starr6 = UnityEngine.PlayerPrefs.GetInt("star6");
starr7 = UnityEngine.PlayerPrefs.GetInt("star7");
starr8 = UnityEngine.PlayerPrefs.GetInt("star8");
starr9 = UnityEngine.PlayerPrefs.GetInt("star9");
starr10 = UnityEngine.PlayerPrefs.GetInt("star10");
}
    public virtual new void Main()
{
}
}
