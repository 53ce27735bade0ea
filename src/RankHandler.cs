/*
 * Drives a ranking panel. init wires a single tab button, fills four fixed pet slots, selects tab
 * 0 and then builds one row per ranking entry before showing the local player's role, pet, weapon
 * and cloth. selectPlayer swaps in a chosen row's data, showMySelf shows the player's own.
 * lastRankItem and lastSelectPetItem hold the current selections so the previous one is reset
 * before a new one is shown.
 */
using UnityEngine;
using System.Collections;

public class RankHandler : TablePanelHandler
{
    /// <summary>
    /// 星星的按钮
    /// </summary>
    private const int STAR_RANK = 0;
    /// <summary>
    /// 成就的按钮
    /// </summary>
    private const int ACHIEVE_RANK = 1;

    /// <summary>
    /// CHILD_ITEM is the prefab copied for each ranking row in createStarItem.
    /// </summary>
    public GameObject CHILD_ITEM;

    
    AchieveInfo achieveInfo;

    /// <summary>
    /// 右边宠物详情的面板
    /// </summary>
    public Transform DetailPanel;
    /// <summary>
    /// 角色的位置
    /// </summary>
    public Transform rolePanel;
    /// <summary>
    /// 宠物的贴图的位置
    /// </summary>
    public Transform petPanel;
    /// <summary>
    /// 我的排名的显示
    /// </summary>
    public UILabel MyRank;
    public UILabel RankWarning;
    
    public UILabel playerName;

    /// <summary>
    /// The row currently highlighted; selectPlayer unselects it before highlighting the next one.
    /// </summary>
    RankItemHandler lastRankItem;
    public PropItemHandler weapon;
    public PropItemHandler cloth;
    public GameObject PetSelectIcon;
    /// <summary>
    /// 佩戴的宠物
    /// </summary>
    public GameObject PetTable;
    /// <summary>
    /// The pet slot last scaled up; hideLastPetItem scales it back down.
    /// </summary>
    Transform lastSelectPetItem;

    RankPetItemHandler[] pets;
    /// <summary>
    /// 角色
    /// </summary>
    GameObject role;
    /// <summary>
    /// 宠物
    /// </summary>
    GameObject pet;

    /// <summary>
    /// 宠物的贴图与角色贴图比
    /// </summary>
    public float petIconRatio = 0.6f;
    /// <summary>
    /// 人物类型
    /// </summary>
    int lastRoleType = -1;


    /// <summary>
    /// 选中后缩放的倍数
    /// </summary>
    static Vector3 maxSize =new Vector3(1.1f,1.1f,1);


    protected override void init() {
        // Only one tab button is set up. btns[i] is btnsPanel's i-th child, and its BTN child gets
        // the click handler.
        btnNum = 1;
        btns = new Transform[btnNum];
        for (int i = 0; i < btnNum; i++)
        {
            btns[i] = btnsPanel.GetChild(i);
            UIEventListener.Get(btns[i].FindChild(BTN).gameObject).onClick=clickSelectBtn;
        }
       


        //先创建全部的宠物
        
        pets = new RankPetItemHandler[4];//四个宠物

        int index=0;

        //初始化宠物的tipe
        for (int petId = 7001; petId <= 7004; petId++)
        {
            // Pet IDs 7001 to 7004 go to PetTable's first four children in order, filling every
            // slot of pets; the existing children are reused, not instantiated.
            Transform petItem = createPetItem(petId,index);
            pets[index] = petItem.GetComponent<RankPetItemHandler>();
            
            index++;
        }
        
        

        // Tab 0 is selected before the rows are built, so the MyRank text is already set when the
        // list appears.
        setSelectIndex(0);


        initData();

        RankWarning.text = "(" + LanguageResources.get("RANK_WARNING") + ")";
        
    }

    void initData()
    {
        // Ranks are 1-based: the entry at index 0 becomes rank 1.
        GameModel.RankingInfo[] ranks = DataManager.uiModel.rankingModel.list;
        for (int i = 0; i < ranks.Length; i++)
        {
            createStarItem(ranks[i], i + 1);
        }
        // The table is repositioned once after every row is parented, and the panel then shows the
        // local player by default.
        tablePanel.transform.GetChild(0).GetChild(0).GetComponent<UITable>().Reposition();
        showMySelf();
    }
    /// <summary>
    /// 创建Item
    /// </summary>
    /// <returns>The star item.</returns>
    Transform createStarItem(GameModel.RankingInfo rankingModel,int rank)
    {
        // Bundles the entry's fields into a StarRankInfo for the row handler, with rank as the
        // displayed position.
        RankInfo info = new StarRankInfo(rank,rankingModel.role_type, rankingModel.nick_name, rankingModel.pet_id, rankingModel.weapon_id, rankingModel.GetCloth(), rankingModel.pets,rankingModel.star_count); 
        Transform item = (Instantiate(CHILD_ITEM) as GameObject).transform;
        item.parent=tablePanel.transform.GetChild(0).GetChild(0);
        item.GetComponent<RankItemHandler>().initData(info);

        //让每个排行榜项可以滑动
        item.FindChild("BackGroud").GetComponent<MultiDraggablePanel>().init(tablePanel);

        // The scale is reset to one after reparenting, and any UIPanel on the copied prefab is
        // destroyed so the row sits under the table's own panel.
        item.localScale = Vector3.one;
        if (item.GetComponent<UIPanel>() != null)
        {
            Destroy(item.GetComponent<UIPanel>());
        }

        return item;

    }
    public override void setSelectIndex(int index) {
        for (int i = 0; i < btnNum; i++)
        {
            if (i == index)
            {
                UITool.setSelectedPngName(btns[i].FindChild("name"));
                UITool.setSelectedPngName(btns[i].FindChild(BTN));
            }
            else
            {
                UITool.setUnSelectedPngName(btns[i].FindChild("name"));
                UITool.setUnSelectedPngName(btns[i].FindChild(BTN));
            }
        }
        if (index == 0)
        {
            //设置星星排名的显示的名称
            transform.FindChild("ColumnTitle").FindChild("StarWord").gameObject.SetActive(true);
            //设置我的排名的显示
            int myRank = DataManager.uiModel.rankingModel.my_rank;
            // A my_rank of -1 shows the no-rank text, and values above 10000 are capped. For
            // example, 12345 displays MY_RANK:10000+.
            if (myRank == -1)
            {
                MyRank.text = LanguageResources.get("NO_RANK");
            }
            else if (myRank > 10000)
            {
                MyRank.text = LanguageResources.get("MY_RANK") + ":10000+";
            }
            else
            {
                MyRank.text = LanguageResources.get("MY_RANK") + ":" + DataManager.uiModel.rankingModel.my_rank;
            }
        }
        
    }
    void clickSelectBtn(GameObject o)
    {
        string index = o.transform.parent.name;
        // The tab index is parsed from the parent's name after the BTN prefix: a parent named BTN
        // followed by 2 gives 2.
        int selectIndex=int.Parse(index.Substring(BTN.Length,index.Length-BTN.Length));

        tablePanel.setSelectIndex(selectIndex);
    }
    /// <summary>
    /// 选中一个选手
    /// </summary>
    public void selectPlayer(RankItemHandler item)
    {
        //取消选中上一个角色
        if (lastRankItem != null)
        {
            // Only one row stays highlighted: the previous row is unselected before this one is
            // marked and its RankLineUp shown.
            lastRankItem.unSelect();
        }
        lastRankItem = item;

        //选中此角色
        UITool.setSelectedPngName(item.transform.FindChild("RankLineDown"));
        UITool.setSelectedPngName(item.transform.FindChild("RankLineUp"));
        item.transform.FindChild("RankLineUp").gameObject.SetActive(true);

        RankInfo info = item.getInfo();
        
        //设置玩家名称
        playerName.text = info.name;

        //如果要改变的人物和上次选中的人物不一致，需要更换
        if (info.roleType != lastRoleType)
        {
            // The role model is replaced whenever the row's role type differs from lastRoleType;
            // the old model is destroyed first.
            if (role != null)
            {
                Destroy(role);
            }
            // A roleType of 8001 loads the boy model at scale 360, and any other value loads the
            // girl model at 240.
            if (info.roleType == 8001)
            {
                role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_BOY);
                role.transform.parent = rolePanel;
                role.transform.localScale = new Vector3(360, 360, 360);
            }
            else{
                role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_GIRL);
                role.transform.parent = rolePanel;
                role.transform.localScale = new Vector3(240, 240, 240);
            }
			GameObjectTool.PlayGameObjectAnimation(role,RoleAnimationType.Stand01,true,1);
			role.transform.localPosition=new Vector3(0,0,-20);
			role.transform.localRotation=new Quaternion(0,180,0,0);

           
        }
		// Clothes are applied on every call, whether or not the model was rebuilt.
		GameObjectTool.SetClothes(role,info.cloth.type);

        //宠物复现
         refreshCurrentPetIcon(info.pet);

         // The previously scaled pet slot is shrunk, then each of the four slots is marked by
         // whether this player has that pet.
         hideLastPetItem();
          //表示某宠物佩带与否
        for (int i = 0; i < pets.Length; i++)
          {
              RankPetItemHandler petItem = pets[i];
              petItem.setState(info.hasPet(petItem.info.type));
          }

          // The weapon ID is shown as a PropInfo with a count of 1, and the cloth uses the row's
          // own cloth info.
          weapon.initData(new PropInfo(info.weapon, 1));
          cloth.initData(info.cloth);
      
    }

    /// <summary>
    /// 展现角色自己的信息
    /// </summary>
    void showMySelf()
    {
        //设置玩家名称
        GameModel.PlayerModel player = DataManager.playerData;
        playerName.text = player.userInfo.nickName;

        //如果要改变的人物和上次选中的人物不一致，需要更换
        if ((int)player.mainRoleType != lastRoleType)
        {
            if (role != null)
            {
                Destroy(role);
            }
            // Same flow as selectPlayer, but with the local player's data; the girl model here is
            // scaled to 256.
            if (player.mainRoleType == GoodsType.ROLE_BOY)
            {
                role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_BOY);
                role.transform.parent = rolePanel;
                role.transform.localScale = new Vector3(360, 360, 360);
            }
            else
            {
                role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_GIRL);
                role.transform.parent = rolePanel;
                role.transform.localScale = new Vector3(256, 256, 256);
            }
            GameObjectTool.PlayGameObjectAnimation(role, RoleAnimationType.Stand01, true, 1);
            role.transform.localPosition = new Vector3(0, 0, -20);
            role.transform.localRotation = new Quaternion(0, 180, 0, 0);

           
        }
        GameObjectTool.SetClothes(role, player.clothesType.type);

        //宠物复现
        refreshCurrentPetIcon((int)player.petType);

        hideLastPetItem();

        //表示某宠物佩带与否
        for (int i = 0; i < pets.Length; i++)
        {
            RankPetItemHandler petItem = pets[i];
            // Slot ownership comes from PropTool.hasPet for the local player, not from a row's
            // info.
            petItem.setState(PropTool.hasPet(petItem.info.type));
        }

       
        weapon.initData(new PropInfo(PropTool.getCurrentWeapon(), 1));
        cloth.initData(player.clothesType);
    }


    /// <summary>
    /// 刷新当前选中的宠物的图形
    /// </summary>
    /// <param name="petId">Pet identifier.</param>
    void refreshCurrentPetIcon(int petId)
    {
        //显示宠物图形
        if (pet != null)
        {
            Destroy(pet);
        }
        // Any existing pet model is destroyed first. A pet ID of -1 hides the pet panel; any other
        // ID is built as a GoodsType map element at scale 256.
        if (petId != -1)//如果佩戴了宠物的话
        {
            petPanel.gameObject.SetActive(true);
            pet = GameObjectTool.CreatMapElement((GoodsType)petId);
            pet.transform.parent = petPanel;
            pet.transform.localScale = new Vector3(256, 256, 256);
			pet.transform.localPosition=new Vector3(0,0,-20);
			pet.transform.localRotation=new Quaternion(0,180,0,0);

            GameObjectTool.PlayGameObjectAnimation(pet, RoleAnimationType.Stand01, true, 1);

        }
        else//如果没有佩戴的话
        {
            petPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 改变选中的item的动画
    /// </summary>
    /// <param name="petItem">Pet item.</param>
    public void selectPetItem(RankPetItemHandler petItem)
    {
        // The old slot is shrunk before the new one grows, and the new slot is recorded so the
        // next selection can reset it.
        hideLastPetItem();
        showItem(petItem.transform);
        lastSelectPetItem = petItem.transform;
    }

    /// <summary>
    /// 重置上一个petItem的大小
    /// </summary>
    void hideLastPetItem()
    {
        if (lastSelectPetItem == null)
        {
            return;
        }
        // Animates the stored slot from this handler's own localScale back to one.
        ScaleAnimation sa=lastSelectPetItem.GetComponent<ScaleAnimation>();
        sa.from = transform.localScale;
        sa.to = Vector3.one;
        sa.Play();
    }

    void showItem(Transform petItem) {
        // Runs on WindowManager's coroutine host, scaling the slot from 1 to maxSize (1.1).
        WindowManager.instance.StartCoroutine(ShowScaleAniamtion(petItem,Vector3.one,maxSize));
    }

    IEnumerator ShowScaleAniamtion(Transform petItem,Vector3 from, Vector3 to)
    {
        ScaleAnimation scaleAnimation = petItem.GetComponent<ScaleAnimation>();
        scaleAnimation.from = from;
        scaleAnimation.to = to;
        yield return WindowManager.instance.StartCoroutine(scaleAnimation.YieldPlay());
        // After the scale-up finishes, the selection icon is shown and moved to the pet slot's
        // world x, keeping its own y and z.
        PetSelectIcon.gameObject.SetActive(true);

        Vector3 oldPosition=PetSelectIcon.transform.position;
        PetSelectIcon.transform.position = new Vector3(petItem.position.x, oldPosition.y, oldPosition.z);
    }

    /// <summary>
    /// 初始化宠物Item
    /// </summary>
    /// <returns>The pet item.</returns>
    /// <param name="id">宠物的ID.</param>
    /// <param name="index">在PetTable中的位置.</param>
    Transform createPetItem(int id,int index){
        Transform item = PetTable.transform.GetChild(index);
        // The slot is filled with a PropInfo of the pet ID and a count of 0, and the existing
        // child is returned.
        item.GetComponent<RankPetItemHandler>().initData(new PropInfo(id,0));
        
        
		return item;
    }
   
}
