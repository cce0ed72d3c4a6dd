/*
 * Writes one high-score row into three labels using bracketed hex color tags, and a score of -1
 * shows dashes. Example: place 2 and score 150 give "#2 : [00FF80]name[-]" and "Score :
 * [FF0080]150[-]".
 */
using UnityEngine;

public class ItemHighScore : MonoBehaviour {

	public UILabel LabelDate;
	public UILabel LabelName;
	public UILabel LabelScore;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setHighscoreItem(int _place, string _name, int _score, string _date)
	{
		LabelName.text = "#" + _place + " : [00FF80]" + _name + "[-]";
		
		if(_score == -1){
			LabelScore.text = "Score : ---";
		}else{
			LabelScore.text = "Score : [FF0080]" + _score + "[-]";
		}
		LabelDate.text = "Date : " + _date;
	}
}
