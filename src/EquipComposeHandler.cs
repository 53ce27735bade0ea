/*
 * Runs a window with three modes: weapon compose, clothes compose and clothes mount.
 * setCurrentIndex switches between them by storing the previous mode, showing the right panels and
 * tab sprites, and rebuilding the item grid through refreshPackage. The grid under tablePanel
 * holds ComposeItemHandler cells: real items first, then padding cells whose info is null, and
 * every scan loop stops at the first null info. Picking or dropping cells fills or clears the
 * three clothesComposeItems slots, or clothesMountInfo in mount mode, and then refilters the grid
 * and recomputes the confirm button. compose later reads the state cached by setMakeSureBtnEnable
 * and either buys materials, shows a tip or broadcasts a request, whose results return through the
 * "compose_finish" and "mount_finish" listeners.
 */
using LitJson;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EquipComposeHandler : UIHandler {
	
	/// <summary>
	/// Number of grid cells per row; refreshPackage rounds the cell count up to a multiple of this.
	/// </summary>
	public const int ROW_NUM = 4;
	public const int MIN_ROW = 5;

	/// <summary>
	/// Child object names used with FindChild. MATERIAL is also the prefix of the compose slot
	/// objects "Material0" to "Material2", whose last character removeProp reads as the slot index.
	/// </summary>
	private const string MATERIAL = "Material";
	private const string RESULT = "Result";
	private const string BTN = "btn";
	private const string NUM = "Num";
	private const string PROP_ICON = "PropIcon";
	private const string QUESTION_MARK_ICON = "Question-mark";

	/// <summary>
	/// Mode values stored in currentIndex. Its starting value -1 matches none of them, so the first
	/// setCurrentIndex call with any mode gets past the early return.
	/// </summary>
	public const int WEAPON_COMPOSE = 1;
	public const int CLOTHES_COMPOSE = 2;
	public const int CLOTHES_MOUNT = 3;

	public GameObject CHILD_ITEM;
	public Transform EquipClothesBtnsPanel;
	public Transform ClothesBtnsPanel;
	public Transform ClothesBtnsShade;

	public GameObject HammerComposePanel;
	public GameObject ClothesPanel;
	public GameObject ClothesComposePanel;
	public GameObject ClothesMountPanel;
	public GameObject MakeSureBtn;

	public AtlasImageAnimation weaponComposeEffect;
	public AtlasImageAnimation weaponComposeSuccessEffect;
	public AtlasImageAnimation clothComposeEffect;
	public AtlasImageAnimation clothComposeSuccessEffect;

	public UILabel rule;
	public UILabel ruleTitle;

	public UITable tablePanel;

	private int currentIndex = -1;
	/// <summary>
	/// Previous mode, used by clickClothesBtn to reopen whichever clothes sub-mode was last shown.
	/// </summary>
	private int lastCurrentIndex = WEAPON_COMPOSE;
	/// <summary>
	/// Cloth chosen for mounting, or null when none is chosen; null or not also decides grid order
	/// in refreshPackage and the filter group in refreshClothMountPanel.
	/// </summary>
	private PropInfo clothesMountInfo;
	/// <summary>
	/// Compose slots; index i matches child "Material"+i under ClothesComposePanel/Material. An
	/// entry of null means the slot is empty.
	/// </summary>
	private ComposeItemHandler[] clothesComposeItems = new ComposeItemHandler[3];

	/// <summary>
	/// Copied from setCurrentIndex's isFromSelectLevel; when true, composeFinish broadcasts the
	/// extra guide-finish message.
	/// </summary>
	private bool isNewGuied = false;
	/// <summary>
	/// Horizontal gap between the two clothes tabs; the shade moves by this amount to sit under the
	/// mount tab.
	/// </summary>
	private float clothesBtnDistance;
	private bool btnEnable = false;
	/// <summary>
	/// Starting y of the scroll view, restored by refreshPackage so each rebuilt grid starts
	/// scrolled to the top.
	/// </summary>
	private float tablePanelY 				 ;

	/// <summary>
	/// Cached by setMakeSureBtnEnable; compose reads these three to choose between buying, a tip
	/// and a real compose.
	/// </summary>
	private int remainNeedNum = 0;
	private bool coinIsEnough;
	private int materialId = -1;

	/// <summary>
	/// Wires the tab, slot and confirm clicks and records layout values before anything moves. It
	/// also registers the listeners that receive the results of the requests compose broadcasts.
	/// </summary>
	protected override void init() 
	{
		UIEventListener.Get(EquipClothesBtnsPanel.GetChild(0).FindChild(BTN).gameObject).onClick = clickEquipBtn;
		UIEventListener.Get(EquipClothesBtnsPanel.GetChild(1).FindChild(BTN).gameObject).onClick = clickClothesBtn;
		UIEventListener.Get(ClothesBtnsPanel.GetChild(0).gameObject).onClick = clickClothesComposeBtn;
		UIEventListener.Get(ClothesBtnsPanel.GetChild(1).gameObject).onClick = clickClothesMountBtn;
		UIEventListener.Get(MakeSureBtn.transform.FindChild(BTN).gameObject).onClick = compose;
		clothesBtnDistance = ClothesBtnsPanel.GetChild(1).localPosition.x - ClothesBtnsPanel.GetChild(0).localPosition.x;

		tablePanelY = tablePanel.transform.parent.localPosition.y;
		
		HMessage.AddListenMessage("mount_finish", mountFinish);
		HMessage.AddListenMessage("compose_finish", composeFinish);
		ruleTitle.text = LanguageResources.get("COMPOSE_RULE_TITLE");
		base.init();
	}

	/// <summary>
	/// Creates one grid cell; a null prop gives an empty padding cell. The cell's background is
	/// linked to the scroll view so dragging it scrolls the grid, and any UIPanel on the clone is
	/// removed so its widgets fall under the scroll view's panel.
	/// </summary>
	private Transform createItem(PropInfo prop)
	{
		GameObject obj = (GameObject)Instantiate(CHILD_ITEM);
		Transform child = obj.transform;
		child.GetComponent<ComposeItemHandler>().initData(prop);
		child.FindChild("BackGroud").GetComponent<UIDragPanelContents>().draggablePanel = tablePanel.transform.parent.GetComponent<UIDraggablePanel>();
		child.parent = tablePanel.transform;
		child.localScale = Vector3.one;
		if(child.GetComponent<UIPanel>() != null)
		{
			Destroy(child.GetComponent<UIPanel>());
		}
		child.localPosition = new Vector3(0,0,0);	
		return child;
	}
	/// <summary>
	/// Selects the first cell equal to the current cloth, stopping at the first padding cell.
	/// </summary>
	public void selectCurrentClothItem()
	{
		int count = tablePanel.transform.childCount;
		for(int i = 0 ; i < count ; i ++ )
		{
			ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
			if(item.info == null)
			{
				break;
			}
			else if(item.info.Equals(PropTool.getCurrentCloth()))
			{
				selectItem(item);
				break;
			}
		}
	}


	/// <summary>
	/// Handles a click on a grid cell and returns whether the cell ended up selected. Weapon mode
	/// refuses every click. Clothes compose mode has three cases: type 4400, other types that have
	/// a recipe for type+1, and types without one, which show a max-level tip. Mount mode stores
	/// the cell's info as the mount item.
	/// </summary>
	public bool selectItem(ComposeItemHandler item) 
	{
		if (currentIndex == WEAPON_COMPOSE) 
		{
			return false;
		} 
		else if (currentIndex == CLOTHES_COMPOSE) 
		{
			int id = item.info.type;
			// Type 4400 is split across the slots in portions of needNum/3 from the recipe for
			// 4401, and every slot points at the same cell. Example with needNum 30 and 25 in
			// stock: the portion is 10, slots 0 and 1 get 10 each, the loop stops at 5 < 10, and
			// slot 2 gets the remaining 5. With 40 in stock, all three slots get 10 and the loop
			// ends with i at 3.
			if (id == 4400) 
			{
				int count = PropTool.getPropNum(id);
				int total = ComposeConstants.MAP[id + 1].needNum;
				int composeNum = total / 3;
				this.clothesComposeItems[0] = item;
				int i = 0;
				for (; composeNum < count && i < 3; count -= composeNum, i++) 
				{
					ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<MaterialItemHandler>().initData(new PropInfo(id, composeNum));
					this.clothesComposeItems[i] = item;
				}
				if (i < 3) 
				{
					ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<MaterialItemHandler>().initData(new PropInfo(id, count));
					this.clothesComposeItems[i] = item;
				}
				refreshClothComposePanel();
				refreshMakeSureBtnState();
				UISprite propIcon = ClothesComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).GetComponent<UISprite>();
				propIcon.spriteName = QUESTION_MARK_ICON;
				propIcon.MakePixelPerfect();
				clothComposeSuccessEffect.gameObject.SetActive(false);
				item.setChecked(true);
				return true;
			} 
			else if (ComposeConstants.MAP.ContainsKey(id + 1)) 
			{
				if(((ClothInfo)item.info).hasStone())
				{
					UITool.showTips(LanguageResources.get("CLOTH_HAS_STONE"));
					return false;
				}
				bool isEmpty = isComposeItemEmpty();
				for (int i = 0; i < 3; i++) 
				{
					if (clothesComposeItems[i] == null) 
					{
						ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<MaterialItemHandler>().initData(item.info);
						this.clothesComposeItems[i] = item;
						UISprite propIcon = ClothesComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).GetComponent<UISprite>();
						propIcon.spriteName = QUESTION_MARK_ICON;
						propIcon.MakePixelPerfect();
						clothComposeSuccessEffect.gameObject.SetActive(false);
						item.setChecked(true);
						if(isEmpty)
						{
							refreshClothComposePanel(true);
						}
						refreshMakeSureBtnState();
						return true;
					}
				}
				// All three slots are already filled.
				UITool.showTips(LanguageResources.get("MATERIAL_IS_ENOUGH"));
				return false;
			} 
			else 
			{
				UITool.showTips(LanguageResources.get("EQUIP_IS_MAX_LEVEL"));
				return false;
			}
		}
		else 
		{
			// refreshPackage puts stones first once a cloth is chosen, and refreshClothMountPanel
			// then refilters and redraws the mount panel.
			this.clothesMountInfo = item.info;
			refreshPackage();
			refreshClothMountPanel();
			item.setChecked(true);
			return true;
		}
	}

	/// <summary>
	/// Highlights cells of the clicked item's type, but only while no compose slot is filled; the
	/// loop only checks whether any slot is filled.
	/// </summary>
	public void showItem(ComposeItemHandler item)
	{
		int type = item.info.type;
		bool found = false;
		foreach(PropItemHandler clothItem in clothesComposeItems)
		{
			if(clothItem != null)
			{
				type = item.info.type;
				found = true;
				break;
			}
		}
		if(!found)
		{
			filterPackageJustHighLight(type);
		}
	}

	/// <summary>
	/// Reverses selectItem. Type 4400 fills every slot with the same cell, so all three are cleared
	/// together. Other types clear just the matching slot, and the grid is refiltered only once
	/// every slot is empty, which lifts the type restriction.
	/// </summary>
	public void unSelectItem(ComposeItemHandler item) 
	{
		if (currentIndex == WEAPON_COMPOSE) 
		{
		} 
		else if (currentIndex == CLOTHES_COMPOSE) 
		{
			int id = item.info.type;
			if (id == 4400) 
			{
				for (int i = 0; i < 3; i++) 
				{
					ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<PropItemHandler>().initData(null);
					this.clothesComposeItems[i] = null;
				}
				item.setChecked(false);
				refreshClothComposePanel();
				refreshMakeSureBtnState();
			} 
			else
			{
				for (int i = 0; i < 3; i++) 
				{
					if (item.Equals(this.clothesComposeItems[i])) 
					{
						ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<PropItemHandler>().initData(null);
						this.clothesComposeItems[i] = null;
						item.setChecked(false);
						if(isComposeItemEmpty())
						{
							refreshClothComposePanel();
						}
						refreshMakeSureBtnState();
						break;
					}
				}
			}
		} 
		else 
		{
			// Mount mode drops the chosen cloth and rebuilds with the cloths-first order.
			this.clothesMountInfo = null;
			refreshPackage();
			refreshClothMountPanel();
		}
	}
	private bool isComposeItemEmpty()
	{
		for(int i = 0 ; i < 3 ; i ++)
		{
			if(clothesComposeItems[i] != null)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Handles a click on a slot. In clothes compose the slot index is the last character of the
	/// slot's name, so "Material2" gives 2. Any other mode takes the mount branch and clears the
	/// mount item.
	/// </summary>
	public void removeProp(MaterialItemHandler item)
	{
		if(currentIndex == CLOTHES_COMPOSE)
		{
			string itemName = item.transform.name ;
			int INDEX = int.Parse(itemName.Substring(itemName.Length-1,1));
			unSelectItem(clothesComposeItems[INDEX]);
		}
		else
		{
			clothesMountInfo = null;
			refreshPackage();
			refreshClothMountPanel();
		}
	}

	private void clickEquipBtn(GameObject o) 
	{

		setCurrentIndex(WEAPON_COMPOSE);
	}

	/// <summary>
	/// Does nothing while a clothes sub-mode is already open. Otherwise it reopens the last clothes
	/// sub-mode, or clothes compose if the previous mode was weapon or none.
	/// </summary>
	private void clickClothesBtn(GameObject o) 
	{
		if (currentIndex == CLOTHES_COMPOSE || currentIndex == CLOTHES_MOUNT ) 
		{
			return;
		}
		if (lastCurrentIndex == CLOTHES_COMPOSE || lastCurrentIndex == CLOTHES_MOUNT ) 
		{
			setCurrentIndex(lastCurrentIndex);
		} 
		else 
		{
			setCurrentIndex(CLOTHES_COMPOSE);
		}
	}

	private void clickClothesMountBtn(GameObject o) 
	{
		setCurrentIndex(CLOTHES_MOUNT);
	}

	private void clickClothesComposeBtn(GameObject o) 
	{
		setCurrentIndex(CLOTHES_COMPOSE);
	}

	/// <summary>
	/// Switches mode; asking for the current mode does nothing. The new panel is shown at once and
	/// the old one is hidden a moment later by hideGameObject. In clothes modes the slots are
	/// cleared before refreshPackage rebuilds the grid, so they don't keep cells from the old grid.
	/// </summary>
	public void setCurrentIndex(int selectIndex, bool isFromSelectLevel = false) 
	{
		if (selectIndex == currentIndex)
			return;
		lastCurrentIndex = currentIndex;
		currentIndex = selectIndex;
		isNewGuied = isFromSelectLevel;
		if (currentIndex == WEAPON_COMPOSE) 
		{
			refreshPackage();
			HammerComposePanel.SetActive(true);
			hideGameObject(ClothesPanel);
			UITool.setSelectedPngName(EquipClothesBtnsPanel.GetChild(0).FindChild(BTN));
			UITool.setSelectedPngName(EquipClothesBtnsPanel.GetChild(0).FindChild("name"));
			UITool.setUnSelectedPngName(EquipClothesBtnsPanel.GetChild(1).FindChild(BTN));
			UITool.setUnSelectedPngName(EquipClothesBtnsPanel.GetChild(1).FindChild("name"));

			refreshWeaponPanel();
		} 
		else 
		{
			ClothesPanel.SetActive(true);
			UITool.hideFinger();
			hideGameObject(HammerComposePanel);
			UITool.setSelectedPngName(EquipClothesBtnsPanel.GetChild(1).FindChild(BTN));
			UITool.setSelectedPngName(EquipClothesBtnsPanel.GetChild(1).FindChild("name"));
			UITool.setUnSelectedPngName(EquipClothesBtnsPanel.GetChild(0).FindChild(BTN));
			UITool.setUnSelectedPngName(EquipClothesBtnsPanel.GetChild(0).FindChild("name"));
			clearClothSelectedItems();
			refreshPackage();
			if (currentIndex == CLOTHES_COMPOSE) 
			{
				ClothesBtnsShade.localPosition = new Vector3(0, 0, 0);
				ClothesComposePanel.SetActive(true);
				MakeSureBtn.SetActive(true);
				MakeSureBtn.transform.FindChild("YesBtn").FindChild("BtnName").GetComponent<UISprite>().spriteName = "Compose_off";
				hideGameObject(ClothesMountPanel);
				UITool.setSelectedPngName(ClothesBtnsPanel.GetChild(0));
				UITool.setUnSelectedPngName(ClothesBtnsPanel.GetChild(1));
				// Rule text is filled with the needNum values of recipes 4401 and 4402.
				setRule(LanguageResources.get("CLOTH_COMPOSE_RULE", ComposeConstants.MAP[4401].needNum + "",ComposeConstants.MAP[4402].needNum + ""));
				// When coming from level select, the panel refresh and the guide wait until the
				// window's init has finished.
				if(isFromSelectLevel)
				{
					registerInitFinishMethod(startNewGuied, true);
				}else
				{
					refreshClothComposePanel();
					refreshMakeSureBtnState();
				}
			} 
			else 
			{
				ClothesBtnsShade.localPosition = new Vector3(clothesBtnDistance, 0, 0);
				ClothesMountPanel.SetActive(true);
				hideGameObject(ClothesComposePanel);
				UITool.setSelectedPngName(ClothesBtnsPanel.GetChild(1));
				UITool.setUnSelectedPngName(ClothesBtnsPanel.GetChild(0));
				refreshClothMountPanel();
				setRule(LanguageResources.get("CLOTH_MOUNT_RULE"));
				MakeSureBtn.SetActive(false);
			}
		}
	}

	/// <summary>
	/// First step of the guide chain: point at the first grid cell, then the prop box action button
	/// (showPropBox, then fingerPropBox), then the confirm button (fingerClickComposeBtn).
	/// </summary>
	void startNewGuied()
	{
		
		refreshClothComposePanel();
		refreshMakeSureBtnState();
		UITool.justClickGuiedItem(tablePanel.transform.GetChild(0).FindChild("BackGroud"), showPropBox, true);
	}

	/// <summary>
	/// Continues the guide only if the prop box window is open, after that window finishes its own
	/// init.
	/// </summary>
	private void showPropBox()
	{
		if(WindowManager.instance.currentWindows.ContainsKey(WindowType.propBox))
		{
			UIHandler otherHandler = WindowManager.instance.currentWindows[WindowType.propBox].GetComponent<UIHandler>();
			otherHandler.registerInitFinishMethod(fingerPropBox, true);
		}
	}

	private void fingerPropBox()
	{
		Transform finger = WindowManager.instance.currentWindows[WindowType.propBox].transform.FindChild("Btn").FindChild("Action");
		UITool.justClickGuiedItem(finger, fingerClickComposeBtn, true);
	}

	/// <summary>
	/// Points at the confirm button only when its collider is enabled.
	/// </summary>
	private void fingerClickComposeBtn()
	{
		if(MakeSureBtn.transform.FindChild(BTN).collider.enabled)
		{
			UITool.justClickGuiedItem(MakeSureBtn.transform.FindChild(BTN), null, true);
		}
	}

	/// <summary>
	/// Deactivates the object after 0.01 seconds, using a coroutine run on WindowManager.instance.
	/// </summary>
	private void hideGameObject(GameObject o)
	{
		WindowManager.instance.StartCoroutine(hideGameObjectLater(o));
	}

	private IEnumerator hideGameObjectLater(GameObject o)
	{
		yield return new WaitForSeconds(0.01f);
		o.SetActive(false);
	}

	/// <summary>
	/// Empties all compose slots, resets their slot views, and drops the mount item.
	/// </summary>
	private void clearClothSelectedItems() 
	{
		for (int i = 0; i < clothesComposeItems.Length; i++) 
		{
			clothesComposeItems[i] = null;
			ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + i).GetComponent<PropItemHandler>().initData(null);
		}
		clothesMountInfo = null;
	}

	/// <summary>
	/// Shows the current weapon and the recipe for weapon id+1 if one exists. The material slot
	/// shows the smaller of needNum and stock: with needNum 5 and 3 owned it shows 3, and 5 - 3 = 2
	/// is passed on as the shortfall. With 8 owned it shows 5 and the shortfall is -3, which counts
	/// as enough. Coins count as enough when the stock of resourceType is at least the price.
	/// Without a recipe, the result and confirm button are hidden and an error message is shown as
	/// the rule.
	/// </summary>
	public void refreshWeaponPanel() 
	{
		MakeSureBtn.SetActive(true);
		MakeSureBtn.transform.FindChild("YesBtn").FindChild("BtnName").GetComponent<UISprite>().spriteName = "CastWord_off";
		int currentWeapon = PropTool.getCurrentWeapon();
		HammerComposePanel.transform.FindChild("Weapon").GetComponent<PropItemHandler>().initData(new PropInfo(currentWeapon, 1));
		if (ComposeConstants.MAP.ContainsKey(currentWeapon + 1)) 
		{
			ComposeInfo composeInfo = ComposeConstants.MAP[currentWeapon + 1];
			int materialId = composeInfo.materialId;
			int needNum = composeInfo.needNum;
			int propNum = PropTool.getPropNum(materialId);
			HammerComposePanel.transform.FindChild(MATERIAL).GetChild(0).GetComponent<PropItemHandler>().initData(new PropInfo(ComposeConstants.MAP[currentWeapon + 1].materialId, needNum < propNum?needNum:propNum));
			HammerComposePanel.transform.FindChild(MATERIAL).GetChild(0).FindChild(PROP_ICON).gameObject.SetActive(true);
			HammerComposePanel.transform.FindChild(MATERIAL).GetChild(0).FindChild(NUM).gameObject.SetActive(true);
			MakeSureBtn.transform.FindChild("YesBtn").FindChild("CoinIcon").GetComponent<UISprite>().spriteName = PropTool.getCoinUrl((int)composeInfo.resourceType);
			MakeSureBtn.transform.FindChild("YesBtn").FindChild("Price").GetComponent<UILabel>().text = composeInfo.price + "";
			setRule(LanguageResources.get("WEAPON_COMPOSE_RULE", needNum + "", PropConstants.MAP[materialId].name));
			
			HammerComposePanel.transform.FindChild(RESULT).GetComponent<PropItemHandler>().initData(new PropInfo(currentWeapon + 1, 1));
			UISprite propIcon = HammerComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).GetComponent<UISprite>();
			propIcon.spriteName = QUESTION_MARK_ICON;
			propIcon.MakePixelPerfect();
			propIcon.gameObject.SetActive(true);
			// The guide highlights grid cells, so it is deferred until the window's init has
			// finished.
			registerInitFinishMethod(showWeaponComposeGuied, true);
			setMakeSureBtnEnable(needNum - propNum , (PropTool.getPropNum((int)composeInfo.resourceType) >= composeInfo.price), materialId);
		}
		else
		{
			registerInitFinishMethod(filterAndCheckedWeaponMaterial,true);
			HammerComposePanel.transform.FindChild(MATERIAL).GetChild(0).FindChild(PROP_ICON).gameObject.SetActive(false);
			HammerComposePanel.transform.FindChild(RESULT).GetComponent<PropItemHandler>().initData(null);
			HammerComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).gameObject.SetActive(false);
			setRule(LanguageResources.getErrorMsg(1065));
			MakeSureBtn.SetActive(false);
		}
		weaponComposeSuccessEffect.Stop();
		weaponComposeSuccessEffect.gameObject.SetActive(false);
	}

	/// <summary>
	/// Highlights and checks the material and weapon cells, turns on the result icon effect, and
	/// shows the finger on the confirm button only when PropTool.canComposeWeapon is true.
	/// </summary>
	private void showWeaponComposeGuied()
	{
		filterAndCheckedWeaponMaterial();
		PinBallEffect pinBallEffect = HammerComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).GetComponent<PinBallEffect>();
		pinBallEffect.setEnable(true);
		if(PropTool.canComposeWeapon())
		{
			Vector3 localPosition= UITool.getPosition(MakeSureBtn.transform.FindChild(BTN));
			UITool.showFinger(1, localPosition.x, localPosition.y, false);
		}else
		{
			UITool.hideFinger();
		}
	}

	private void filterAndCheckedWeaponMaterial()
	{
		int currentWeapon = PropTool.getCurrentWeapon();
		if(ComposeConstants.MAP.ContainsKey(currentWeapon + 1))
		{
			ComposeInfo composeInfo = ComposeConstants.MAP[currentWeapon + 1];
			int materialId = composeInfo.materialId;
			filterAndCheckedPackage(materialId);
			filterAndCheckedPackage(currentWeapon);
		}
	}

	/// <summary>
	/// Filters by the type of the first filled slot; -2 means all slots are empty, which
	/// filterPackage handles by making every cell operable and highlighting none.
	/// </summary>
	private void refreshClothComposePanel(bool checkedUtilEnough = false) 
	{
		int id = -2;
		foreach(PropItemHandler item in clothesComposeItems)
		{
			if(item != null)
			{
				id = item.info.type;
				break;
			}
		}
		filterPackage(id, checkedUtilEnough);
	}

	/// <summary>
	/// Chooses the filter group 44 when no cloth is chosen and 45 when one is, compared against
	/// PropTool.getPropSameType of each cell.
	/// </summary>
	private void refreshClothMountPanel() 
	{
		filterPackageByType((clothesMountInfo == null ? 44 : 45));
		refreshMountItemPanel();
	}

	/// <summary>
	/// Recomputes the confirm button from the first filled slot's type, or -1 when all are empty.
	/// Type 4400 passes its shortfall against recipe needNum and materialId 4400, so compose can
	/// buy exactly the missing amount. Other types count as enough only if all three slots are
	/// filled with count of at least 1. Types without a recipe give a shortfall of 3 with no
	/// material, which shows the not-enough sprite.
	/// </summary>
	private void refreshMakeSureBtnState() 
	{
		int id = -1;
		foreach(PropItemHandler item in clothesComposeItems)
		{
			if(item != null)
			{
				id = item.info.type;
				break;
			}
		}
		int composeNum = 1;
		if ( ComposeConstants.MAP.ContainsKey(id + 1)) 
		{
			ComposeInfo composeInfo = ComposeConstants.MAP[id + 1];
			MakeSureBtn.transform.FindChild("YesBtn").FindChild("CoinIcon").GetComponent<UISprite>().spriteName = PropTool.getCoinUrl((int)composeInfo.resourceType);
			MakeSureBtn.transform.FindChild("YesBtn").FindChild("Price").GetComponent<UILabel>().text = composeInfo.price + "";
			if (id == 4400) 
			{
				int needNum = composeInfo.needNum;
				setMakeSureBtnEnable(needNum - PropTool.getPropNum(4400), (PropTool.getPropNum((int)composeInfo.resourceType) >= composeInfo.price) ,id );
			} 
			else 
			{
				bool enoughMaterial = true;
				foreach(PropItemHandler item in clothesComposeItems)
				{
					if(item == null || item.info.count < composeNum)
					{ 
						enoughMaterial = false;
						break;
					}
				}
				setMakeSureBtnEnable(enoughMaterial?0:1 , (PropTool.getPropNum((int)composeInfo.resourceType) >= composeInfo.price) ,-1);
			}
		}
		else
		{
			setMakeSureBtnEnable(3, true);
		}
	}

	/// <summary>
	/// id -1 highlights every cell and makes it operable. id -2 highlights none and makes every
	/// cell operable. Any other id highlights only cells of that type and makes only those
	/// operable. With checkedUtilEnough, unchecked, stoneless cells of that type are also put into
	/// empty slots in grid order until the slots are full.
	/// </summary>
	private void filterPackage(int id, bool checkedUtilEnough = false) 
	{
		int count = tablePanel.transform.childCount;
		for(int i = 0 ; i < count ; i ++)
		{
			ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
			PropInfo info = item.info;
			if(info == null)
			{
				break;
			}
			int type = info.type;
			item.setHighLight(id == type || id == -1);
			if(id == -2)
			{
				item.setCanOper(true);
			}else
			{
				item.setCanOper(id == type || id == -1);
			}

			if(checkedUtilEnough && id == type && !item.isChecked() && !((ClothInfo)item.info).hasStone())
			{
				int index = getEmptyIndex();
				if(getEmptyIndex() != -1)
				{
					item.setChecked(true);
					ClothesComposePanel.transform.FindChild(MATERIAL).FindChild(MATERIAL + index).GetComponent<MaterialItemHandler>().initData(info);
					clothesComposeItems[index] = item;
				}
			}
		}
	}
	/// <summary>
	/// Changes highlight only; whether cells can be used stays as it was.
	/// </summary>
	private void filterPackageJustHighLight(int id)
	{
		int count = tablePanel.transform.childCount;
		for(int i = 0 ; i < count ; i ++)
		{
			ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
			PropInfo info = item.info;
			if(info == null)
			{
				break;
			}
			int type = info.type;
			item.setHighLight(id == type || id == -1);
		}
	}

	/// <summary>
	/// Highlights cells whose group from PropTool.getPropSameType equals sameType, or every cell
	/// when sameType is -1, and makes those cells operable.
	/// </summary>
	private void filterPackageByType(int sameType) 
	{
		int count = tablePanel.transform.childCount;
		for(int i = 0 ; i < count ; i ++)
		{
			ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
			PropInfo info = item.info;
			if(info == null)
			{
				break;
			}
			int type = info.type;
			item.setHighLightAndCanOper(sameType == PropTool.getPropSameType(type) || sameType == -1);
		}
	}

	/// <summary>
	/// Index of the first empty compose slot, or -1 when all three are filled.
	/// </summary>
	private int getEmptyIndex()
	{
		for(int i = 0;i < clothesComposeItems.Length ; i ++)
		{
			if(clothesComposeItems[i] == null)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Highlights, enables and checks cells of the given type, or every cell for -1; other cells
	/// are left untouched.
	/// </summary>
	private void filterAndCheckedPackage(int id) 
	{
		int count = tablePanel.transform.childCount;
		for(int i = 0 ; i < count ; i ++)
		{
			ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
			PropInfo info = item.info;
			if(info == null)
			{
				break;
			}
			int type = info.type;
			if(id == type || id == -1)
			{
				item.setHighLightAndCanOper(true);
				item.setChecked(true);
			}		
		}
	}

	public int getCurrentIndex() 
	{
		return currentIndex;
	}


	/// <summary>
	/// Caches the state for compose and sets one of three looks. A positive shortfall shows the buy
	/// sprite when a material id is given, or the not-enough sprite when it is not. Otherwise too
	/// few coins show the unselected look, and the ready state shows the selected look. The button
	/// is enabled in every case, because compose disables it on click and does not re-enable it
	/// after sending a request.
	/// </summary>
	private void setMakeSureBtnEnable(int remainNeedNum , bool coinIsEnough , int materialId = -1) 
	{
		this.remainNeedNum = remainNeedNum;
		this.coinIsEnough = coinIsEnough;
		this.materialId = materialId;

		if(remainNeedNum > 0)
		{
			MakeSureBtn.transform.FindChild("MaterialNotEnough").gameObject.SetActive(true);
			MakeSureBtn.transform.FindChild("YesBtn").gameObject.SetActive(false);
			if(materialId != -1)
			{
				MakeSureBtn.transform.FindChild("MaterialNotEnough").GetComponent<UISprite>().spriteName = "BuyMaterial";
				UITool.setSelectedPngName(MakeSureBtn.transform.FindChild(BTN));
			}
			else
			{
				MakeSureBtn.transform.FindChild("MaterialNotEnough").GetComponent<UISprite>().spriteName = "MaterialNotEnough";
				UITool.setUnSelectedPngName(MakeSureBtn.transform.FindChild(BTN));
			}
		}
		else if(!coinIsEnough)
		{

			MakeSureBtn.transform.FindChild("MaterialNotEnough").gameObject.SetActive(false);
			MakeSureBtn.transform.FindChild("YesBtn").gameObject.SetActive(true);
			UITool.setUnSelectedPngName(MakeSureBtn.transform.FindChild("YesBtn").FindChild("BtnName"));
			UITool.setUnSelectedPngName(MakeSureBtn.transform.FindChild(BTN));

		}else
		{
			MakeSureBtn.transform.FindChild("MaterialNotEnough").gameObject.SetActive(false);
			MakeSureBtn.transform.FindChild("YesBtn").gameObject.SetActive(true);

			UITool.setSelectedPngName(MakeSureBtn.transform.FindChild("YesBtn").FindChild("BtnName"));
			UITool.setSelectedPngName(MakeSureBtn.transform.FindChild(BTN));
		}
	
		UITool.setEnable(MakeSureBtn.transform.FindChild(BTN), true);

	}
	
	private void setRule(string text) 
	{
		rule.text = text;
	}

	/// <summary>
	/// The button is disabled first so repeated clicks don't send duplicate requests. A shortfall
	/// of 4400 buys the missing amount, and 4700/4701 opens the buy window with whichever of those
	/// two shop entries exists. A weapon compose broadcasts "weapon_compose" and plays the effect
	/// here. A clothes compose sends an "oper_prop" request.
	/// </summary>
	private void compose(GameObject o) 
	{
		UITool.setEnable(MakeSureBtn.transform.FindChild(BTN), false);
		if (remainNeedNum > 0) 
		{
			if(materialId == 4400)
			{
				UITool.buyProp(materialId, remainNeedNum);
			}
			else if(materialId == 4700 || materialId == 4701)
			{
				ShopPropInfo info = ShopConstants.getShopInfo(4700);
				if(info == null)
				{
					info = ShopConstants.getShopInfo(4701);
				}
				if(info != null)
				{
					GameObject obj = WindowManager.instance.CreatWindow(WindowType.buyProp, 0.1f);
					obj.GetComponent<BuyPropHandler>().initData(info, remainNeedNum);
				}
			}
			else{
				UITool.showPropBoxTips(MakeSureBtn.transform, LanguageResources.get("NO_COMPOSE_MATERIAL"));
			}
			UITool.setEnable(MakeSureBtn.transform.FindChild(BTN), true);
		}
		else if(!coinIsEnough)
		{
			UITool.showPropBoxTips(MakeSureBtn.transform, LanguageResources.get("SLIVER_COIN_NOT_ENOUGH_TIPS"));
			UITool.setEnable(MakeSureBtn.transform.FindChild(BTN), true);
		}
		else if (currentIndex == WEAPON_COMPOSE) 
		{
			HMessage.BroadcastMessage("weapon_compose", null);
			WindowManager.instance.StartCoroutine(showWeaponComposeEffect());
			PinBallEffect pinBallEffect = HammerComposePanel.transform.FindChild(RESULT).FindChild(PROP_ICON).GetComponent<PinBallEffect>();
			pinBallEffect.setEnable(false);
			UITool.hideFinger();
			WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().noticeMaterialNumChanged();
		}
		else 
		{
			JsonData data = new JsonData();
			// refreshMakeSureBtnState sets remainNeedNum to 0 or below only when slot 0 holds type
			// 4400 or all three slots are filled, so the slots read here hold cells. For 4400 a
			// single entry is sent with the recipe's needNum as its count, not the amounts shown
			// in the slots.
			data["propOperType"] = 4;
			PropInfo[] info ;
			if(clothesComposeItems[0].info.type == 4400)
			{
				info = new PropInfo[1];
				info[0] = clothesComposeItems[0].info.toPropInfo();
				info[0].count = ComposeConstants.MAP[4401].needNum;
			}
			else
			{
				info = new PropInfo[3];
				for(int i = 0; i < 3 ; i ++)
				{
					info[i] = clothesComposeItems[i].info.toPropInfo();
				}
			}
			data["props"] = JsonMapper.ToJson(info);
			HMessage.BroadcastMessage("oper_prop", data);
		}
	}	

	/// <summary>
	/// Waits for the compose animation, then plays the sound and clears the weapon and material
	/// views. The result shows whatever weapon PropTool reports as current at that moment, and the
	/// grid is rebuilt.
	/// </summary>
	private IEnumerator showWeaponComposeEffect() 
	{
		weaponComposeEffect.gameObject.SetActive(true);
		yield return WindowManager.instance.StartCoroutine(weaponComposeEffect.YieldPlay());
		weaponComposeEffect.gameObject.SetActive(false);
		SoundManager.PlayOneShotSound(AudioType._锻造, 1f);
		HammerComposePanel.transform.FindChild("Weapon").GetComponent<PropItemHandler>().initData(null);
		HammerComposePanel.transform.FindChild(MATERIAL).GetChild(0).GetComponent<PropItemHandler>().initData(null);
		int currentWeaponId = PropTool.getCurrentWeapon();
		HammerComposePanel.transform.FindChild(RESULT).GetComponent<PropItemHandler>().initData(new PropInfo(currentWeaponId, 1));
		weaponComposeSuccessEffect.gameObject.SetActive(true);
		weaponComposeSuccessEffect.Play();
		HammerComposePanel.transform.FindChild(RESULT).GetComponent<WeaponComposeResultItemHandler>().setComposeFinish(true);
		
		refreshPackage();
	}

	/// <summary>
	/// After the animation it plays a sound that depends on the main role type. It then clears the
	/// slots and refilters before showing the new cloth in the result view.
	/// </summary>
	private IEnumerator showClothComposeEffect(PropInfo info) 
	{
		clothComposeEffect.gameObject.SetActive(true);
		yield return WindowManager.instance.StartCoroutine(clothComposeEffect.YieldPlay());
		
		if(DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
		{
			SoundManager.PlayOneShotSound(AudioType._男合成成功, 1f);
		}
		else
		{
			SoundManager.PlayOneShotSound(AudioType._女合成成功, 1f);
		}
		clearClothSelectedItems();
		refreshClothComposePanel();
		ClothesComposePanel.transform.FindChild(RESULT).GetComponent<PropItemHandler>().initData(new ClothInfo(info));
		clothComposeSuccessEffect.gameObject.SetActive(true);
		clothComposeSuccessEffect.Play();
	}

	/// <summary>
	/// Clears the grid, resets the scroll position and the clip y offset, then builds the list for
	/// the mode; weapon mode adds the current weapon to the materials. The list is padded so at
	/// least one empty row follows it, with 20 cells at minimum. Example: 6 items give 10, rounded
	/// up to 12, raised to 20, so 14 empty cells are added; 21 items give 25, rounded to 28, so 7
	/// are added.
	/// </summary>
	private void refreshPackage() 
	{
		UITool.clearTable(tablePanel);
		
		Transform scrollView = tablePanel.transform.parent;
		Vector3 localPosition = scrollView.localPosition;
		scrollView.localPosition = new Vector3(localPosition.x, tablePanelY, localPosition.z);
		
		Vector4 clipRange = scrollView.GetComponent<UIPanel>().clipRange;
		scrollView.GetComponent<UIPanel>().clipRange = new Vector4(clipRange.x, 0, clipRange.z, clipRange.w);


		List<PropInfo> propInfos = null;
		if (currentIndex == WEAPON_COMPOSE) 
		{
			propInfos = PropTool.getMyMaterial();
			propInfos.Add(new PropInfo(PropTool.getCurrentWeapon(), 1));
		}
		else if(currentIndex == CLOTHES_COMPOSE)
		{	
			propInfos = PropTool.getMyCloth();
		}
		else if (clothesMountInfo == null) 
		{
			propInfos = PropTool.getCanMountCloth();
			propInfos.AddRange(PropTool.getMyStone());
		}
		else
		{
			propInfos = PropTool.getMyStone();
			propInfos.AddRange(PropTool.getCanMountCloth());
		}
		foreach (PropInfo prop in propInfos)
		{
			createItem(prop);
		}
		int realChildNum = propInfos.Count;
		int childNum = realChildNum + ROW_NUM;
		if(childNum % ROW_NUM != 0)
		{
			childNum = childNum / ROW_NUM * ROW_NUM + ROW_NUM;
		}
		if(childNum < 20)
		{
			childNum = 20;
		}
		for(int i = 0;i < (childNum - realChildNum);i ++)
			createItem(null);
		tablePanel.Reposition();
	}
	
	public PropInfo getMountItem() 
	{
		return clothesMountInfo;
	}

	/// <summary>
	/// The result message carries the mounted cloth under "propInfo", which becomes the new mount
	/// item before the grid and panel are rebuilt.
	/// </summary>
	private void mountFinish(JsonData jd) 
	{
		clothesMountInfo = JsonMapper.ToObject<PropInfo>(jd["propInfo"].ToString());
		refreshPackage();
		refreshClothMountPanel();
	}
	
	/// <summary>
	/// The grid is rebuilt before the effect starts. The slot clearing and refilter in
	/// showClothComposeEffect run after the animation, so they work on the new grid.
	/// </summary>
	private void composeFinish(JsonData jd) 
	{
		PropInfo propInfo = JsonMapper.ToObject<PropInfo>(jd["propInfo"].ToString());
		refreshPackage();
		WindowManager.instance.StartCoroutine(showClothComposeEffect(propInfo));
		if(isNewGuied )
		{
			HMessage.BroadcastMessage("new_sign_clothes_compose_finish", null);
		}

		WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().noticeMaterialNumChanged();
	}



	/// <summary>
	/// Redraws the mount panel from clothesMountInfo. Up to three gem slots are shown, as many as
	/// the cloth has stone holes. A stones entry of -1 is an empty hole. A filled hole's label
	/// comes from the id parsed from the stone's otherInfo in PropConstants.
	/// </summary>
	private void refreshMountItemPanel() {
		if (clothesMountInfo == null) 
		{
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild(MATERIAL).GetComponent<MaterialItemHandler>().initData(null);
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild("Name").GetComponent<UILabel>().text = string.Empty;
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild("Property").GetComponent<UILabel>().text = string.Empty;
			for (int i = 0; i < 3; i++) 
			{
				Transform gemItem = ClothesMountPanel.transform.FindChild("Gems").FindChild("GemItem" + i);
				gemItem.gameObject.SetActive(false);
			}
		} 
		else 
		{
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild(MATERIAL).GetComponent<MaterialItemHandler>().initData(clothesMountInfo);
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild("Name").GetComponent<UILabel>().text = PropTool.getGoodName(clothesMountInfo.type);
			ClothInfo clothInfo = new ClothInfo(clothesMountInfo);
			ClothesMountPanel.transform.FindChild(MATERIAL).FindChild("Property").GetComponent<UILabel>().text = PropTool.getClothProperty(clothInfo);
			int stoneSize = clothInfo.getStoneHoleSize();
			for (int i = 0; i < 3; i++) 
			{
				Transform gemItem = ClothesMountPanel.transform.FindChild("Gems").FindChild("GemItem" + i);
				gemItem.gameObject.SetActive((stoneSize > i));
				if (stoneSize > i) 
				{
					int stoneId = clothInfo.stones[i];
					if (stoneId == -1) 
					{
						gemItem.FindChild("Item").GetComponent<GemMaterialItemHandler>().initData(null);
						gemItem.FindChild("Name").gameObject.SetActive(false);
					} 
					else 
					{
						gemItem.FindChild("Item").GetComponent<GemMaterialItemHandler>().initData(new PropInfo(stoneId, 1));
						gemItem.FindChild("Name").gameObject.SetActive(true);
						string name = PropTool.getGoodName(int.Parse(PropConstants.MAP[stoneId].otherInfo)); 
						gemItem.FindChild("Name").GetComponent<UILabel>().text = name + " x1";
					}
				}
			}
		}
	}



	/// <summary>
	/// Weapon mode rebuilds the grid and panel. Clothes compose rebuilds the grid, clears the slots
	/// and auto-selects the first type 4400 cell, if there is one.
	/// </summary>
	public override void customRefresh()
	{
		if (currentIndex == WEAPON_COMPOSE) 
		{
			refreshPackage();
			refreshWeaponPanel();
		}
		else if(currentIndex == CLOTHES_COMPOSE)
		{
			refreshPackage();
			clearClothSelectedItems();
			int count = tablePanel.transform.childCount;
			for(int i = 0 ; i < count ; i ++ )
			{
				ComposeItemHandler item = tablePanel.transform.GetChild(i).GetComponent<ComposeItemHandler>();
				if(item.info == null)
				{
					break;
				}
				else if(item.info.type == 4400)
				{
					selectItem(item);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Type of the first filled compose slot, or -1 when all are empty.
	/// </summary>
	public int getHasPutInPropId()
	{
		for(int i = 0 ; i < clothesComposeItems.Length; i ++)
		{
			if(clothesComposeItems[i] != null)
			{
				return clothesComposeItems[i].info.type;
			}
		}
		return -1;
	}

	/// <summary>
	/// The guide finger is hidden before the base close runs.
	/// </summary>
	public override void close ()
	{
		UITool.hideFinger();
		base.close ();
	}
}
