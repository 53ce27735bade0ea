/*
 * One row of a ranking list. initData fills in the name and a value taken from either a star or an
 * achievement ranking entry, then styles the row by rank. Ranks 1 to 3 get a medal sprite, the
 * top-three value label and their own name colour. Any other rank, including 0 or negative ranks,
 * shows the number as text with the normal value label. Clicking the button asks the RankHandler
 * four parents up to select this row, and unSelect switches its two line sprites back.
 */
using UnityEngine;

/// <summary>
/// 排行列表的处理类
/// </summary>
public class RankItemHandler:MonoBehaviour {
	/// <summary>
	/// 排行榜的信息
	/// </summary>
	private RankInfo info;
	public GameObject showBtn;
	public UISprite rankIcon;
	public UILabel rankLabel;
	public UILabel playerName;
	public GameObject value;
	public GameObject valueTop3;
	
	void Awake(){
		UIEventListener.Get(showBtn).onClick = showPlayer;
	}
	
	public void initData(RankInfo info){
		this.info = info;
		playerName.text = info.name;
		// The exact runtime type is compared, so any other type, including a subclass of
		// StarRankInfo, takes the achievement branch and must be an AchieveRankInfo or the cast
		// throws.
		if(info.GetType().Equals(typeof(StarRankInfo))){
			value.GetComponent<UILabel>().text = "" + ((StarRankInfo)info).starNum;
			valueTop3.GetComponent<UILabel>().text = "" + ((StarRankInfo)info).starNum;
			transform.FindChild("StarIcon").gameObject.SetActive(true);
			transform.FindChild("AchieveIcon").gameObject.SetActive(false);
		}else{
			value.GetComponent<UILabel>().text = "" + ((AchieveRankInfo)info).achieveNum;
			valueTop3.GetComponent<UILabel>().text = "" + ((AchieveRankInfo)info).achieveNum;
			transform.FindChild("StarIcon").gameObject.SetActive(false);
			transform.FindChild("AchieveIcon").gameObject.SetActive(true);
		}
		makeLogicForRank(info.rank);
	}
	
	private void makeLogicForRank(int rank){
		switch(rank){
		case 1:
			rankIcon.spriteName = "Number01Icon";
			rankIcon.gameObject.SetActive(true);
			rankLabel.gameObject.SetActive(false);
			value.SetActive(false);
			valueTop3.SetActive(true);
			playerName.color = new Color(0.643f,0.235f,0.118f);
			break;
		case 2:
			rankIcon.spriteName = "Number02Icon";
			rankIcon.gameObject.SetActive(true);
			rankLabel.gameObject.SetActive(false);
			value.SetActive(false);
			valueTop3.SetActive(true);
			playerName.color = new Color(0.804f,0.4f,0.184f);
			break;
		case 3:
			rankIcon.spriteName = "Number03Icon";
			rankIcon.gameObject.SetActive(true);
			rankLabel.gameObject.SetActive(false);
			value.SetActive(false);
			valueTop3.SetActive(true);
			playerName.color = new Color(0.353f,0.675f,0.608f);
			break;
		default:	
			rankLabel.text = "" + rank;
			rankIcon.gameObject.SetActive(false);
			rankLabel.gameObject.SetActive(true);
			value.SetActive(true);
			valueTop3.SetActive(false);
			playerName.color = new Color(0.247f,0.329f,0.376f);
			break;
		}
	}
	
	private void showPlayer(GameObject o){
		select();
	}
	
	public void select(){
		transform.parent.parent.parent.parent.GetComponent<RankHandler>().selectPlayer(this);
	}
	
	public void unSelect(){
		UITool.setUnSelectedPngName(transform.FindChild("RankLineDown"));	
		UITool.setUnSelectedPngName(transform.FindChild("RankLineUp"));	
	}
	
	public RankInfo getInfo(){
		return info;
	}
}
