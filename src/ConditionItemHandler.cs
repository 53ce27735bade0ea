/*
 * Renders one task condition row in stages. initData sets the row up with an off icon and a zero
 * counter, firstRefresh fills in the real progress or time, and autoRefresh and refresh update it
 * later while playing scale animations. Behaviour is keyed on conditionType: 7 and 8 are left
 * alone after setup, 6 shows a countdown from TaskLimitTime, 3 and 4 show a current-of-target
 * counter, and other types show only an icon that lights once progress starts. initData must run
 * first, because the other methods read condition without checking it for null.
 */
using UnityEngine;

/// <summary>
/// 显示单行任务条件的处理类
/// </summary>
public class ConditionItemHandler:MonoBehaviour{

	public TaskCondition condition;
	public void initData(TaskCondition condition){
		this.condition = condition;
		if(null != condition){
			gameObject.SetActive(true);
			// Types 6, 7 and 8 keep the prefab's own sprite. For the other types the off icon is
			// named from the type, e.g. type 3 with goodsType 12 gives "condition3_12_off".
			if(condition.conditionType != 6 && condition.conditionType != 7 && condition.conditionType != 8){
				UISprite icon = transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>();
				if(condition.conditionType == 4 || condition.conditionType == 3){
					transform.FindChild("ScaleGroup2").gameObject.SetActive(true);
					transform.FindChild("ScaleGroup2").FindChild("Label1").GetComponent<UILabel>().text = "0";
					// Label3 holds the target count and Label1 the progress, which starts at zero
					// until firstRefresh writes the real value.
					transform.FindChild("Label3").GetComponent<UILabel>().text = "" + condition.count;
					icon.spriteName = "condition" + condition.conditionType + "_" + condition.goodsType + "_off";
				}else{
					transform.FindChild("ScaleGroup2").gameObject.SetActive(false);
					icon.spriteName = "condition" + condition.conditionType + "_off";
				}
				icon.MakePixelPerfect();
			}
		}else{
			gameObject.SetActive(false);
		}
	}
	
	public void firstRefresh(){
		if(condition.conditionType == 8 || condition.conditionType == 7){
			//寻路这里不做处理，月卡也不做处理
			return;
		}else if(condition.conditionType == 6){
			// When prop 4004 is among the bought temporary props, the shown limit is reduced by
			// the number parsed from that prop's otherInfo. For example, limitTime 600 with
			// otherInfo "120" shows the time for 480.
			if(DataManager.BuyTempProp.Contains(4004)){//购买了5倍经验药,减免掉经验药的时间
				transform.FindChild("ScaleGroup2").FindChild("Time").GetComponent<UILabel>().text = 
				UITool.ConvertTime(((TaskLimitTime)condition).limitTime - int.Parse(PropConstants.MAP[4004].otherInfo));//将5倍药品的限定时间减去	
			}else{
				transform.FindChild("ScaleGroup2").FindChild("Time").GetComponent<UILabel>().text = UITool.ConvertTime(((TaskLimitTime)condition).limitTime);	
			}
			transform.FindChild("ScaleGroup2").FindChild("Time").gameObject.SetActive(true);
		}else{
			if(condition.conditionType == 4 || condition.conditionType == 3){
				transform.FindChild("ScaleGroup2").gameObject.SetActive(true);
				UILabel num = transform.FindChild("ScaleGroup2").FindChild("Label1").GetComponent<UILabel>();
				num.text = "" + condition.currentCount;
				if(condition.isFinish){
					// Green (49/255, 1, 0) marks a finished counter; nothing here sets the colour
					// back.
					num.color = new Color(49f/255,1,0);
				}
				transform.FindChild("ScaleGroup2").FindChild("Label1").gameObject.SetActive(true);
				transform.FindChild("Label2").gameObject.SetActive(true);
				transform.FindChild("Label3").gameObject.SetActive(true);
			}else{
				transform.FindChild("ScaleGroup2").FindChild("Label1").gameObject.SetActive(false);
				transform.FindChild("Label2").gameObject.SetActive(false);
				transform.FindChild("Label3").gameObject.SetActive(false);
			}
			// One unit of progress is enough to light the icon, even before the condition is
			// finished.
			if(condition.currentCount >= 1 || condition.isFinish){
				UITool.setSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}else{
				UITool.setUnSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}
		}
		
	}
	
	/// <summary>
	/// 自动刷新(数据加载完成后)
	/// </summary>
	public void autoRefresh(){
		if(condition.conditionType == 7 || condition.conditionType == 8){//寻路状态，月卡状态不支持自动刷新
			return;	
		}
		
		
		if(condition.conditionType == 6){
			transform.FindChild("ScaleGroup2").FindChild("Time").GetComponent<UILabel>().text = UITool.ConvertTime(((TaskLimitTime)condition).limitTime);
		}else if(condition.conditionType != 4){
			transform.FindChild("ScaleGroup1").GetComponent<ScaleAnimation>().Play();
			if(condition.conditionType == 3){
				UILabel num = transform.FindChild("ScaleGroup2").FindChild("Label1").GetComponent<UILabel>();
				num.text = "" + condition.currentCount;
				transform.FindChild("ScaleGroup2").GetComponent<ScaleAnimation>().Play();
				if(condition.isFinish){
					num.color = new Color(49f/255,1,0);
				}
			}
			if(condition.currentCount >= 1 || condition.isFinish){
				UITool.setSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}else{
				UITool.setUnSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}
		}
		
	}
	
	/// <summary>
	/// Updates only types 6 and 4, each with a scale animation on ScaleGroup2; rows of any other
	/// type are left unchanged.
	/// </summary>
	public void refresh(){
		if(condition.conditionType == 6){
			transform.FindChild("ScaleGroup2").FindChild("Time").GetComponent<UILabel>().text = UITool.ConvertTime(((TaskLimitTime)condition).limitTime);
			transform.FindChild("ScaleGroup2").GetComponent<ScaleAnimation>().Play();
		}else if(condition.conditionType == 4){
			UILabel num = transform.FindChild("ScaleGroup2").FindChild("Label1").GetComponent<UILabel>();
			num.text = "" + condition.currentCount;
			transform.FindChild("ScaleGroup2").GetComponent<ScaleAnimation>().Play();
			if(condition.isFinish){
				num.color = new Color(49f/255,1,0);
			}
	
			if(condition.currentCount >= 1 || condition.isFinish){
				UITool.setSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}else{
				UITool.setUnSelectedPngName(transform.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>());
			}
		}
	}
}
