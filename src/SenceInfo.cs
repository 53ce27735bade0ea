/*
 * Per-scene summary that combines static scene data with the player's progress; the earned star
 * total is recomputed from the level list on each call.
 */
using System.Collections.Generic;

public class SenceInfo
{
		public int senceType;
		public int totalStarCount;
		public int levelCount;
		public int openNeedStar;
		
		public SenceInfo (int senceType)
		{
				this.senceType = senceType;
				SceneData info = DataManager.sceneLevelData.sceneData [senceType];
				levelCount = info.levelCount;
				// Three stars per level, so 12 levels give 36.
				totalStarCount = levelCount * 3;
				openNeedStar = info.openNeedStar;
		}

		public int getStarCount ()
		{
				List<GameModel.LevelModel> levels = DataManager.uiModel.sceneLevelModel [(SceneType)senceType];
				int count = 0;
				foreach (GameModel.LevelModel item in levels) {
						count += item.startCount;
				}
				return count;
		}
		
		public bool isOpen ()
		{
				// Reads the static scene table, not the player's level list.
				return DataManager.sceneLevelData.sceneData [senceType].isOpen;
		}
}
