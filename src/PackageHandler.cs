/*
 * Runs the player's inventory screen. It shows the role model in its current clothes, the equipped
 * weapon and cloth slots, and two scrollable grids of owned props padded with empty cells: tab 0
 * holds normal props and tab 1 holds clothes. It also shows a strip of four pet items, a 3D
 * preview of the current pet and an inline nickname editor. init caches the cloth type and builds
 * the pet strip, and delayInit creates the role model. refresh rebuilds both grids from PropTool
 * and re-dresses the model only when the cloth type has changed. Selection state lives in
 * lastSelectPetItem and lastSelectProp.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class PackageHandler : TablePanelHandler
{
	public const int MIN_ROW = 5;
	/// <summary>
	/// Cells per grid row; each grid is padded to a whole number of rows of this size.
	/// </summary>
	public const int ROW_NUM = 4;

	public GameObject PROP_ITEM;
	public GameObject PET_ITEM;

	public UILabel playerName;
	public UILabel nickNameLabel;
	public UIInput playerNameModifing;
	public EquipItemHandler weapon;
	public EquipItemHandler cloth;
	public GameObject PetSelectIcon;
	public GameObject modifyBtn;
	public Transform rolePanel;
	public Transform petPanel;
	public float petIconRatio = 0.6f;//和大图的比例
	public GameObject PetTable;

	/// <summary>
	/// Pet strip item currently enlarged; hideLastPetItem shrinks it back when another item is
	/// selected.
	/// </summary>
	private Transform lastSelectPetItem;
	private Transform lastSelectProp;
	private GameObject role;
	private GameObject pet;
	private int lastCloth;//处理缓存问题
	/// <summary>
	/// Target scale of the selected pet item, 10% larger than normal in x and y.
	/// </summary>
	private static Vector3 maxSize = new Vector3(1.1f, 1.1f, 1);


	protected override void init()
	{
		// Captured up front so refresh can compare against it and skip re-dressing the model when
		// the cloth type is unchanged.
		lastCloth = DataManager.playerData.clothesType.type;
		playerName.text = DataManager.playerData.userInfo.nickName;
		nickNameLabel.text = LanguageResources.get("NICK_NAME");
		UIEventListener.Get(modifyBtn).onClick = modifyName;

		base.init();
		initPetPanel();
	}

	protected override void delayInit()
	{
		// The two role models use different scales (360 vs 240), so each branch sets its own size
		// after parenting under rolePanel.
		if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
		{
			role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_BOY);
			role.transform.parent = rolePanel;
			role.transform.localScale = new Vector3(360, 360, 360);
		}
		else
		{
			role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_GIRL);
			role.transform.parent = rolePanel;
			role.transform.localScale = new Vector3(240, 240, 240);
		}
		GameObjectTool.PlayGameObjectAnimation(role, RoleAnimationType.Stand01, true, 1);
		role.transform.localPosition = new Vector3(0, 0, -20);
		role.transform.localRotation = new Quaternion(0, 180, 0, 0);

		GameObjectTool.SetClothes(role, PropTool.getCurrentCloth().type);
	}

	public override void refresh()
	{
		base.refresh();

		weapon.initData(new PropInfo(PropTool.getCurrentWeapon(), 1));

		cloth.initData(PropTool.getCurrentCloth());

		// role stays null until delayInit has run, so an earlier refresh only updates the slots
		// and grids.
		if (role != null)
		{
			if (lastCloth != DataManager.playerData.clothesType.type)
			{
				lastCloth = DataManager.playerData.clothesType.type;
				GameObjectTool.SetClothes(role, lastCloth);
			}
		}
		refreshPackage();
	}

	public override void customRefresh()
	{
		if (lastSelectPetItem != null)
		{
			refreshPetIcon(lastSelectPetItem.GetComponent<PetItemHandler>());
		}
	}

	public void refreshPackage()
	{
		// Clears the cells of both grids so initPackage can rebuild them from current data.
		UITool.clearTable(tablePanel.transform.GetChild(0).GetChild(0).GetComponent<UITable>());
		UITool.clearTable(tablePanel.transform.GetChild(1).GetChild(0).GetComponent<UITable>());
		initPackage();
	}

	private void initPackage()
	{

		List<PropInfo> infos = PropTool.getMyNormalProp();
		foreach (PropInfo info in infos)
		{
			createItem(info, 0);
		}

		int normalPropNum = infos.Count;
		// The cell count is the item count plus one spare row, rounded up to a whole row, with a
		// floor of 20. With 7 props, 11 rounds to 12 and is raised to 20, giving 13 empty cells.
		// With 18 props, 22 rounds to 24, giving 6 empty cells. At least ROW_NUM empty cells
		// always follow the items.
		int tmpRowNum = normalPropNum + ROW_NUM;
		if (tmpRowNum % ROW_NUM != 0)
		{
			tmpRowNum = tmpRowNum / ROW_NUM * ROW_NUM + ROW_NUM;
		}

		if (tmpRowNum < 20)
		{
			tmpRowNum = 20;
		}

		for (int i = 0; i < tmpRowNum - normalPropNum; i++)
		{
			createItem(null, 0);
		}
		// Lays out the cells only after every real and empty cell has been added.
		tablePanel.transform.GetChild(0).GetChild(0).GetComponent<UITable>().Reposition();

		// The same padding is applied to the clothes grid in tab 1, reusing both counters.
		infos = PropTool.getMyCloth();
		foreach (PropInfo info in infos)
		{
			createItem(info, 1);
		}

		normalPropNum = infos.Count;
		tmpRowNum = normalPropNum + ROW_NUM;
		if (tmpRowNum % ROW_NUM != 0)
		{
			tmpRowNum = tmpRowNum / ROW_NUM * ROW_NUM + ROW_NUM;
		}

		if (tmpRowNum < 20)
		{
			tmpRowNum = 20;
		}

		for (int i = 0; i < tmpRowNum - normalPropNum; i++)
		{
			createItem(null, 1);
		}
		tablePanel.transform.GetChild(1).GetChild(0).GetComponent<UITable>().Reposition();
	}

	private void initPetPanel()
	{
		Transform tmpSelect = null;
		int i = 0;
		// Ids 7001 to 7004 go in order to the first four existing children of PetTable. The child
		// matching the current pet is selected afterwards; if none matches, nothing is selected.
		for (int j = 7001; j <= 7004; j++)
		{
			Transform tmpTrans = (createPetItem(j, i++));

			if (j == PropTool.getCurrentPet())
			{
				tmpSelect = tmpTrans;
			}
		}

		if (tmpSelect != null)
		{
			selectPetItem(tmpSelect.GetComponent<PetItemHandler>());
		}

		refreshCurrentPetIcon();
	}

	private Transform createItem(PropInfo prop, int index)
	{
		Transform tmpNewInstance = ((GameObject)Instantiate(PROP_ITEM)).transform;
		tmpNewInstance.GetComponent<PropItemHandler>().initData(prop);
		// Empty cells get a null prop. Setting parent keeps the world transform, so the local
		// scale and position are reset afterwards to fit the grid.
		tmpNewInstance.parent = tablePanel.transform.GetChild(index).GetChild(0);
		// Hooks the cell background into the shared drag handling of tablePanel.
		tmpNewInstance.FindChild("BackGroud").GetComponent<MultiDraggablePanel>().init(tablePanel);
		tmpNewInstance.localScale = Vector3.one;
		// Removes a UIPanel carried by the prefab, so the cell's widgets fall under the grid's
		// panel.
		if (tmpNewInstance.GetComponent<UIPanel>() != null)
		{
			Destroy(tmpNewInstance.GetComponent<UIPanel>());
		}
		tmpNewInstance.localPosition = new Vector3(0, 0, 0);
		return tmpNewInstance;
	}

	private Transform createPetItem(int id, int index)
	{
		// Reuses an existing child instead of instantiating one, so PetTable must already hold at
		// least four children.
		Transform tmpNewInstance = PetTable.transform.GetChild(index);
		tmpNewInstance.GetComponent<PetItemHandler>().initData(new PropInfo(id, 0));
		return tmpNewInstance;
	}

	private void closePanel(GameObject o)
	{
		transform.gameObject.SetActive(false);
	}

	public void selectPetItem(PetItemHandler petItem)
	{
		petItem.setNeedBtn(true);
		// The previous item is shrunk before lastSelectPetItem is overwritten; in the other order,
		// the old item would never be scaled back.
		hideLastPetItem();
		showItem(petItem.transform);

		lastSelectPetItem = petItem.transform;
	}

	public void refreshPetIcon(PetItemHandler petItem)
	{
		petItem.refreshIcon();
		refreshCurrentPetIcon();
	}
	
	public void refreshCurrentPetIcon()
	{
		// -1 means there is no current pet, and the preview panel is hidden. Any earlier preview
		// model is destroyed first, so only one exists.
		int tmpType = PropTool.getCurrentPet();
		if (pet != null)
		{
			Destroy(pet);
		}

		if (tmpType != -1)
		{
			petPanel.gameObject.SetActive(true);
			pet = GameObjectTool.CreatMapElement((GoodsType)tmpType);
			pet.transform.parent = petPanel;
			pet.transform.localScale = new Vector3(256, 256, 256);
			pet.transform.localPosition = new Vector3(0, 0, -20);
			pet.transform.localRotation = new Quaternion(0, 180, 0, 0);
			GameObjectTool.PlayGameObjectAnimation(pet, RoleAnimationType.Stand01, true, 1);
		}
		else
		{
			petPanel.gameObject.SetActive(false);
		}
	}

	private void hideLastPetItem()
	{
		if (lastSelectPetItem == null)
		{
			return;
		}

		ScaleAnimation lastPetAnimation = lastSelectPetItem.GetComponent<ScaleAnimation>();
		lastPetAnimation.from = lastSelectPetItem.localScale;
		lastPetAnimation.to = Vector3.one;
		lastPetAnimation.Play();
	}
	
	private void showItem(Transform petItem)
	{
		// Started on WindowManager's instance, so the animation keeps running even if this panel's
		// object is deactivated.
		WindowManager.instance.StartCoroutine(ShowScaleAniamtion(petItem, Vector3.one, maxSize));
	}

	IEnumerator ShowScaleAniamtion(Transform petItem, Vector3 from, Vector3 to)
	{
		ScaleAnimation scaleAnimation = petItem.GetComponent<ScaleAnimation>();
		scaleAnimation.from = from;
		scaleAnimation.to = to;
		// Waits for the grow animation to finish before placing the selection marker at the item's
		// x, keeping the marker's own y and z.
		yield return WindowManager.instance.StartCoroutine(scaleAnimation.YieldPlay());
		PetSelectIcon.gameObject.SetActive(true);
		Vector3 oldPosition = PetSelectIcon.transform.position;
		PetSelectIcon.transform.position = new Vector3(petItem.position.x, oldPosition.y, oldPosition.z);
	}

	public void select(Transform propItem)
	{
		// Reselecting the same prop does nothing. Otherwise the previous prop is unselected, and
		// the new one is only recorded here.
		if (propItem == lastSelectProp)
		{
			return;
		}

		if (lastSelectProp != null)
		{
			lastSelectProp.GetComponent<PropItemHandler>().setUnSelected();
		}

		lastSelectProp = propItem;
	}

	private void modifyName(GameObject o)
	{
		// Seeds the input with the current name, swaps the label for the input field and hides the
		// edit button until submit.
		playerNameModifing.GetComponent<UILabel>().text = playerName.text;
		playerName.gameObject.SetActive(false);
		nickNameLabel.gameObject.SetActive(true);
		playerNameModifing.gameObject.SetActive(true);
		playerNameModifing.selected = true;
		modifyBtn.SetActive(false);
	}

	private void OnSubmit(string name)
	{
		// The display state is restored before validation, so a rejected name simply returns to
		// the old label.
		playerName.gameObject.SetActive(true);
		nickNameLabel.gameObject.SetActive(false);
		playerNameModifing.gameObject.SetActive(false);
		modifyBtn.SetActive(true);
		if (UITool.checkName(playerName.transform, name))
		{
			JsonData changeName = new JsonData();
			changeName["name"] = name;
			HMessage.BroadcastMessage("change_nick_name", changeName);
			// The label is reloaded from player data rather than set to the typed name.
			playerName.text = DataManager.playerData.userInfo.nickName;
		}
	}
}
