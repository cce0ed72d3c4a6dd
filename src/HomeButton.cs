using UnityEngine;

public class HomeButton : MonoBehaviour
{

    public enum enumButtonType {None, Play, MoreGames, Player1, Player2, Player3, Player4,
                                 StartGame, SelectBallDone, SelectBallNextPlayer, QuitGameYes, QuitGameNo, Back, 
                                 HighScores, Facebook, NewsMMUSIA, GameCenter, HomeShare, OtherGames, Bowling3D, GameServices};
    public enumButtonType buttonType;

    private string googlStr = "http://goo.gl/U27k51"; //Bowling 3D - Western
    private string miniSite = "http://m.renrivan.com/BowlingWestern/";//Bowling 3D

    
    void Start()
    {
    }

    void Update()
    {
    }

    void OnClick()
    {
        switch (buttonType)
        {

            case enumButtonType.Play:
                HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.PlayersAmount);
                #if MM_ANALYTICS
                PluginScript.Instance.track("home/Play");
                #endif
                break;
            case enumButtonType.Player1:
                if(TextManager.GetLang() == "ja" || TextManager.GetLang() == "ko" || TextManager.GetLang() == "zhcn" || TextManager.GetLang() == "ru"){
                    HomeManager.instance.setMaxPlayers(1);
                    GlobalVariables.Instance().PlayerNames = new string[] {"P1"};
                    GlobalVariables.Instance().currentLoadingScene = ("BallSelection");
                    HomeManager.instance.panelInputPlayers.displayError(false);
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("NameSetted");
                    #endif
                    Application.LoadLevel("Loading");
                }
                else{
                    HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.SetPlayerNames);
                    HomeManager.instance.setMaxPlayers(1);
                }
                #if MM_ANALYTICS
                PluginScript.Instance.track("PlayerAmount1");
                #endif
                break;
            case enumButtonType.Player2:
                if(TextManager.GetLang() == "ja" || TextManager.GetLang() == "ko" || TextManager.GetLang() == "zhcn" || TextManager.GetLang() == "ru"){
                    HomeManager.instance.setMaxPlayers(2);
                    GlobalVariables.Instance().PlayerNames = new string[] {"P1", "P2"};
                    GlobalVariables.Instance().currentLoadingScene = ("BallSelection");
                    HomeManager.instance.panelInputPlayers.displayError(false);
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("NameSetted");
                    #endif
                    Application.LoadLevel("Loading");
                }
                else{
                    HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.SetPlayerNames);
                    HomeManager.instance.setMaxPlayers(2);
                }
                #if MM_ANALYTICS
                PluginScript.Instance.track("PlayerAmount2");
                #endif
                break;
            case enumButtonType.Player3:
                if(TextManager.GetLang() == "ja" || TextManager.GetLang() == "ko" || TextManager.GetLang() == "zhcn" || TextManager.GetLang() == "ru"){
                    HomeManager.instance.setMaxPlayers(3);
                    GlobalVariables.Instance().PlayerNames = new string[] {"P1", "P2", "P3"};
                    GlobalVariables.Instance().currentLoadingScene = ("BallSelection");
                    HomeManager.instance.panelInputPlayers.displayError(false);
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("NameSetted");
                    #endif
                    Application.LoadLevel("Loading");
                }
                else{
                    HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.SetPlayerNames);
                    HomeManager.instance.setMaxPlayers(3);
                }
                #if MM_ANALYTICS
                PluginScript.Instance.track("PlayerAmount3");
                #endif
                break;
            case enumButtonType.Player4:
                if(TextManager.GetLang() == "ja" || TextManager.GetLang() == "ko" || TextManager.GetLang() == "zhcn" || TextManager.GetLang() == "ru"){
                    HomeManager.instance.setMaxPlayers(4);
                    GlobalVariables.Instance().PlayerNames = new string[] {"P1", "P2", "P3", "P4"};
                    GlobalVariables.Instance().currentLoadingScene = ("BallSelection");
                    HomeManager.instance.panelInputPlayers.displayError(false);
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("NameSetted");
                    #endif
                    Application.LoadLevel("Loading");
                }
                else{
                    HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.SetPlayerNames);
                    HomeManager.instance.setMaxPlayers(4);
                }
                #if MM_ANALYTICS
                PluginScript.Instance.track("PlayerAmount4");
                #endif
                break;
            case enumButtonType.StartGame:
                if (HomeManager.instance.panelInputPlayers.isAllPlayerNamesSet())
                {
                    GlobalVariables.Instance().PlayerNames = HomeManager.instance.panelInputPlayers.getPlayerNames();
                    GlobalVariables.Instance().currentLoadingScene = ("BallSelection");
                    HomeManager.instance.panelInputPlayers.displayError(false);
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("NameSetted");
                    #endif
                    Application.LoadLevel("Loading");
                }
                else
                {
                    HomeManager.instance.panelInputPlayers.displayError(true);
                }
                break;
            case enumButtonType.SelectBallNextPlayer:
                GameObject.Find("GroupBallSelection").GetComponent<BallSelectionManager>().nextPlayerSelection();
                break;
            case enumButtonType.SelectBallDone:
                for(int i = 0; i < GlobalVariables.Instance().PlayerNames.Length; i++){
                    #if MM_ANALYTICS
                    PluginScript.Instance.track("Player"+(i+1)+"/BallMaterial/"+GlobalVariables.Instance().PlayerMaterials[i].name);
                    #endif
                }
                GlobalVariables.Instance().currentLoadingScene = ("Bowling003");
                Application.LoadLevel("Loading");
                break;
            case enumButtonType.MoreGames:
                PluginScript.Instance.showMoreGames();
                #if MM_ANALYTICS
                PluginScript.Instance.track("ShowMoreGame");
                #endif
                Common.submitAchievement("com.renrivan.game.Bowling3D.Western.MoreGames", 100);
                break;
            case enumButtonType.OtherGames:
                PluginScript.Instance.showOtherGames();
                #if MM_ANALYTICS
                PluginScript.Instance.track("ShowMoreGame");
                #endif
                break;
            case enumButtonType.QuitGameNo:
                HomeManager.instance.hideQuit();
                break;
            case enumButtonType.QuitGameYes:
                #if MM_ANALYTICS
                PluginScript.Instance.track("QuitGameYes");
                #endif
                Application.Quit();
                break;
            case enumButtonType.Back:
                HomeManager.instance.Back();
                break;
            case enumButtonType.HighScores:
                HomeManager.instance.displayHighScore();
                #if MM_ANALYTICS
                PluginScript.Instance.track("HighScores");
                #endif
                break;
            case enumButtonType.Facebook:
                Application.OpenURL("https://m.facebook.com/RenriVan?v=feed");
                Common.submitAchievement("com.renrivan.game.Bowling3D.Western.Social", 100);
                #if MM_ANALYTICS
                PluginScript.Instance.track("FacebookButton");
                #endif
                break;
            case enumButtonType.NewsMMUSIA:
                Common.submitAchievement("com.renrivan.game.Bowling3D.Western.News", 100);
                PluginScript.Instance.showNews();
                break;
            case enumButtonType.GameCenter:
                PluginScript.Instance.showLeaderboardAchievements();
                break;
            case enumButtonType.HomeShare:
                string share = TextManager.GetText("Share");
                share = share.Replace("%1s", TextManager.GetText("app_name"));
                share = share.Replace("%2s", googlStr);
                PluginScript.Instance.share(share, TextManager.GetText("app_name"), TextManager.GetText("app_name"), miniSite);
                #if MM_ANALYTICS
                PluginScript.Instance.track("Home/Share");
                #endif
                Common.submitAchievement("com.renrivan.game.Bowling3D.Western.Share", 100);
                break;
            case enumButtonType.Bowling3D:
                Application.OpenURL("market://details?id=com.renrivan.game.Bowling3D&referrer=utm_source%3DBowlingWestern%26utm_medium%3DBowlingWesternHome%26utm_campaign%3DBowlingWesternHomeButton");
                break;
            case enumButtonType.GameServices:
                HomeManager.instance.switchToCameraRoot(HomeManager.enumCameraRoot.GameServices);
                PluginScript.Instance.track("Home/GameServices");
                break;
        }
    }

}
