/*
 * Builds a level in a fixed order: it loads player and level data, resets the end-of-level task
 * state, generates the map and derives its byte form, then starts the managers that depend on the
 * map and starts the scene's music. Two task conditions, NO_SIGN and NO_NUMBER, are checked and
 * passed as flags to the touch and number managers.
 */
using UnityEngine ;
using LitJson ;

public class LevelManager 
{
	public void CreatLevel ()
	{
		//角色、怪物等数据初始化
		DataManager.instance.Join() ;
		
		//关卡数据加载
		DataManager.instance.LoadLevelData() ;
		
		//结算数据初始化
		GameLogic.instance.gameOverManager.Join() ;
		
		//触摸界面的控制
		GameLogic.instance.clickEvent.Join(GameLogic.instance.gameOverManager.CheckTaskConditionContainType(ConditionType.NO_SIGN)) ;

		//关卡地图生成
        int levelType = (int)DataManager.playerData.sceneType;
		// The map must be generated before its byte form is taken and before the mine count and
		// the lotus, goods, camera and event managers start.
		MapManager.GenerateMap(DataManager.mapData,levelType) ;
		
		DataManager.mapByteData = MapTool.GetMapByteInfo() ;

		GameLogic.instance.gameOverManager.InitSpearMineCount() ;
		
        	LotusManager.instance.Join();
		
		GameLogic.instance.goodsManager.Join () ;
		
		CameraTool.instance.Join() ; 
		
		EventManager.instance.Join() ;
		
		//音效
		PlaySound ();
		
		//弹警告
		PlayerSignManager.instance.Init((int)DataManager.playerData.sceneType, DataManager.playerData.level);
		GameLogic.instance.numberManager.Join(GameLogic.instance.gameOverManager.CheckTaskConditionContainType(ConditionType.NO_NUMBER));
	}
	void PlaySound ()
	{
		// Only the three listed scene types get looping music; any other type plays none.
		switch(DataManager.playerData.sceneType)
		{
		
		case SceneType.PASTORALISM:
			SoundManager.PlayLoopSound(AudioType.开心锤子乡村田园,1f,0,0,true);
			break ;
			
		case SceneType.DUNGEON:
			SoundManager.PlayLoopSound(AudioType.开心锤子幽暗地牢,1f,0,0,true);
			break ;
			
		case SceneType.DESERT:
			SoundManager.PlayLoopSound(AudioType.开心锤子荒凉沙漠,1f,0,0,true);
			break ;
		}
	}
	
	public void StopSound()
	{
		// Stops all three scene tracks whatever the current scene is, so it is safe to call in any
		// scene.
		SoundManager.StopLoopSound(AudioType.开心锤子乡村田园, 0 , true);
		SoundManager.StopLoopSound(AudioType.开心锤子幽暗地牢, 0 , true);
		SoundManager.StopLoopSound(AudioType.开心锤子荒凉沙漠, 0 , true);
	}
}
