/// <summary>
/// On click, an open level opens through the CheckPointHandler five ancestors up. Otherwise, if the
/// entry at index level - 2 (index 3 for level 5) is open, the checkpoint-unlock recharge panel is
/// shown; if not, the scene-unlock one is.
/// </summary>
public class CheckPointItemClick : ButtonClick
{
		public CheckPointItemClick ()
		{
		}

		public override void onClick ()
		{
				CheckPointItemHandler item = transform.parent.GetComponent<CheckPointItemHandler> ();
				if (item.levelModel.isOpen) {
						transform.parent.parent.parent.parent.parent.GetComponent<CheckPointHandler> ().openCheckPoint (item.levelModel.level, item.senceType);
				} else if (DataManager.uiModel.sceneLevelModel [(SceneType)item.senceType][item.levelModel.level - 2].isOpen) {
						TORVORIXTool.showRechargePanel (RechargeType.UNLOCK_CHECKPOINT, new int[2]{ item.senceType, item.levelModel.level }); 
				} else {
						TORVORIXTool.showRechargePanel (RechargeType.UNLOCK_SCENE, new int[1]{ item.senceType }); 
				}


		}
}
