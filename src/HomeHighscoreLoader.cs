/*
 * Fills a grid with high-score rows built from a prefab. HomeManager calls loadHighScores each
 * time the high-score panel is shown. The method destroys the rows from the previous call, adds
 * one row per stored score, then pads with placeholder rows up to twenty.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeHighscoreLoader : MonoBehaviour {

    public UIGrid           grid;
    public GameObject       itemGridPrefab;

    private List<GameObject> items;


	// Use this for initialization
	void Start () {
        // loadHighScores may already have filled the list, when it ran before this Start.
        if(items == null)
        {
            items = new List<GameObject>();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void loadHighScores()
	{
        // The list can still be null if this runs before Start, so it is created here too.
        if(items != null)
        {
        	if (items.Count > 0) 
        	{
            	for (int i=0; i<items.Count; i++ )
            	{
                	GameObject.Destroy(items[i]);
            	}
            	items.Clear();
        	}
        }
        else{
            items = new List<GameObject>();
        }

        List<ScoreTop> scores = HighScoreManager._instance.GetHighScore();
        for (int i = 0; i < scores.Count; i++)
        {
            GameObject item = GameObject.Instantiate(itemGridPrefab) as GameObject;
            ItemHighScore itemScript = item.GetComponent<ItemHighScore>();
            // A null entry still gets a row, which keeps the prefab's own label text.
            if(scores[i] != null)
            {
                itemScript.setHighscoreItem(i + 1, scores[i].name, scores[i].score, scores[i].date);
            }
            itemScript.transform.parent = grid.transform;
            // Setting a parent keeps the world scale, so the local scale is reset to make the row
            // take the grid's scale.
            itemScript.transform.localScale = new Vector3(1, 1, 1);
            itemScript.name = "itmHighScore" + Common.int2String0000(i);
            items.Add(item);
        }
        
        // Example: 3 scores fill places 1 to 3, then i runs from 4 to 20, adding 17 placeholders
        // with score -1, which ItemHighScore shows as dashes; 20 or more scores add none.
        if(scores.Count < 20){
            for(int i = scores.Count+1; i < 21; i++){
                GameObject item = GameObject.Instantiate(itemGridPrefab) as GameObject;
                ItemHighScore itemScript = item.GetComponent<ItemHighScore>();
                itemScript.setHighscoreItem(i, "---", -1, string.Empty);
                itemScript.transform.parent = grid.transform;
                itemScript.transform.localScale = new Vector3(1, 1, 1);
                itemScript.name = "itmHighScore" + Common.int2String0000(i);
                items.Add(item);
            }
        }
        grid.repositionNow = true;
	}
}
