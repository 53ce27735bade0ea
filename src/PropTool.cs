/*
 * Static helpers for the player's items, which are identified by integer ids whose category comes
 * from integer division: id/100 gives the category and id/1000 the broader goods group. Read
 * helpers work from DataManager.playerData and from the PropConstants and ComposeConstants tables.
 * They build image names, counts and sorted or stacked item lists, and stacking goes through the
 * private Add. Write helpers never change player data locally: they pack a JSON request and
 * broadcast it through HMessage as "buy_shop", "add_prop" or "oper_prop". Buying first runs the
 * coin check, which reports any shortfall through UITool before refusing.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using GameModel;

public class PropTool {

    /// <summary>
    /// Prefix of every image name built in getPngUrl.
    /// </summary>
    private const string PROP = "prop";

    /// <summary>
    /// 衣服标号类型
    /// </summary>
    public const int CLOTH = 44;

    /// <summary>
    /// 石头标号类型
    /// </summary>
    public const int STONE = 45;

    /// <summary>
    ///材料类型
    /// </summary>
    public const int MATERIAL = 47;

    /// <summary>
    /// 道具类型
    /// </summary>
    public const int COLLECT = 48;

    public PropTool() {
    }

    /// <summary>
    /// 获取道具的png地址
    /// </summary>
    public static string getPngUrl(int type) {
        // Example: type 4401 gives 4401/100 = 44 = CLOTH. If 4401 is not PROP_CLOTH, the name gets
        // "_b" for a ROLE_BOY main role or "_g" for any other role, so it becomes "prop4401_b" or
        // "prop4401_g". All other types just give "prop" plus the id.
        string pngUrl = PROP + type;
        if (getPropSameType(type) == CLOTH && type != (int)GoodsType.PROP_CLOTH)
        {
            if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
            {
                pngUrl += "_b";
            }
            else
            {
                pngUrl += "_g";
            }
            
        }
        return pngUrl;
    }

    public static string getCoinUrl(int type) {
        // Only HAPPY_COIN maps to the gold image; every other id, including ids that are not
        // coins, gets the silver one.
        if (type == (int)GoodsType.HAPPY_COIN) {
            return "GoldCoin";
        }
        else {
            return "SilverCoin";
        }
    }

    public static string getGoodName(GoodsType type) {
        return getGoodName((int)type);
    }

    public static string getGoodName(int type) {
        // Unlike getOperType, there is no ContainsKey check here, so the id must be present in
        // PropConstants.MAP.
        return PropConstants.MAP[type].name;
    }

    public static string getGoodDesc(int type) {
        return PropConstants.MAP[type].desc;
    }

    /// <summary>
    /// 填充道具内容 for shop
    /// </summary>
    public static void initPropInfo(PropInfo propInfo, Transform item) {
        // The item transform must carry a PropItemHandler; the handler fills itself from propInfo.
        item.GetComponent<PropItemHandler>().initData(propInfo);
    }

    /// <summary>
    /// Fills the first children of item in order, then hides the rest up to child 2. Example: 2
    /// infos fill children 0 and 1 and hide child 2. With 3 or more infos the hiding loop does
    /// nothing, and item needs at least as many children as there are infos.
    /// </summary>
    public static void initPropInfo(PropInfo[] propInfos, Transform item) {
        int length = propInfos.Length;
        for (int i = 0; i < length; i++) {
            initPropInfo(propInfos[i], item.GetChild(i));
        }
        for (int i = length; i < 3; i++) {
            item.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 购买
    /// </summary>
    public static bool buy(ShopPackageInfo info) {
        // Nothing is sent when coins are short; the check has already shown the error.
        if (checkCoinIsEnough(info.price, info.resourceType))
        {
            PropInfo[] props = info.props;
            // Makes room at index 0 for the coin deduction and shifts the package items to indexes
            // 1 to n. Example: 2 items at price 100 give 3 entries, with entry 0 holding
            // (resourceType, -100).
            PropInfo[] _props = new PropInfo[props.Length + 1];
            for (int i = 0; i < props.Length; i++)
            {
                _props[i + 1] = props[i];
            }
            _props[0] = new PropInfo((int)info.resourceType, -info.price);
            JsonData json = new JsonData();
            // The array is serialized to a JSON string first, so "props" carries a string nested
            // inside the outer JSON object.
            json["props"] = JsonMapper.ToJson(_props);
            json["id"] = info.id;
            json["count"] = 1;
            HMessage.BroadcastMessage("buy_shop", json);
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool buy(ShopPropInfo info, int num) {
        // Example: price 50, num 3 and count 2 check for 150 coins. The request then deducts 150
        // and grants 6 of info.type, reported with count 3.
        if (checkCoinIsEnough(info.price * num, info.resourceType))
        {
            PropInfo[] role = new PropInfo[2];
            // 扣除的金币数量
            role[0] = new PropInfo((int)info.resourceType, -num * info.price);
            // 购买的次数
            role[1] = new PropInfo(info.type, num * info.count);
            JsonData json = new JsonData();
            json["props"] = JsonMapper.ToJson(role);
            json["id"] = info.id;
            json["count"] = num;
            HMessage.BroadcastMessage("buy_shop", json);
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool checkCoinIsEnough(int num, GoodsType resourceType)
    {
        // A balance exactly equal to num passes. Only silver and happy coins are checked; any
        // other resourceType returns true without a check.
        if (resourceType == GoodsType.SILVER_COIN && DataManager.playerData.silverCoinCount < num)
        {
            // Each coin type has its own error code, passed to UITool.handlerError before the
            // method refuses.
            UITool.handlerError(new BussinessException(1056, null));
            return false;
        }
        if (resourceType == GoodsType.HAPPY_COIN && DataManager.playerData.goldCoinCount < num)
        {
            UITool.handlerError(new BussinessException(1057, null));
            return false;
        }
        return true;
    }

    /// <summary>
    /// 添加道具
    /// </summary>
    public static void AddProp(PropInfo prop, PropGetChannel channel) {
        // Wraps the single item so the same "add_prop" path is used.
        AddProps(new PropInfo[] { prop }, channel);
    }

    /// <summary>
    /// 添加道具
    /// </summary>
    public static void AddProps(PropInfo[] props, PropGetChannel channel) {
        JsonData json = new JsonData();
        // With null props the "props" key is left out and only the channel is broadcast.
        if (props != null) {
            json["props"] = JsonMapper.ToJson(props);
        }
        json["channel"] = (int)channel;
        HMessage.BroadcastMessage("add_prop", json);
    }

    #region 锤子相关

	/// <summary>
    /// 获取当前携带的宠物信息
	/// </summary>
	public static int getCurrentPet() {
		return (int)DataManager.playerData.petType;
	}

	/// <summary>
    /// 获取当前携带的衣服及装备信息
	/// </summary>
	public static ClothInfo getCurrentCloth() {
		return DataManager.playerData.clothesType;
	}

	/// <summary>
	/// 如果已有该物品则返回true
	/// </summary>
    public static bool hasPet(int petId) {
        // Matches any owned id, not only pets. Only the existence of an entry counts; its count is
        // not read.
        foreach (ownPropInfo type in DataManager.playerData.ownProp)
        {
            int propId = (int)type.type;
            if (propId == petId)
            {
                return true;
            }
        }
        return false;
	}

	/// <summary>
    /// 设置宠物
	/// </summary>
	public static void setCurrentPetId(int petId) {
        JsonData json = new JsonData();
        // Equipping sends one unit of the pet id with the EQUIP operation and leaves it to the
        // receiver of "oper_prop" to update playerData.
        json["propOperType"] = (int)PropOperType.EQUIP;
        PropInfo petInfo = new PropInfo(petId, 1);
        json["props"] = JsonMapper.ToJson(new PropInfo[]{petInfo});
        HMessage.BroadcastMessage("oper_prop", json);
	}

	/// <summary>
	/// 获得操作属性
	/// </summary>
	public static PropOperType getOperType(int propId) {
		// Ids missing from the table give PropOperType.NULL instead of failing.
		if (PropConstants.MAP.ContainsKey(propId)) {
			return PropConstants.MAP[propId].type;
		} else {
			return PropOperType.NULL;
		}
	}

	/// <summary>
    /// 获取消耗金币商品当日被购买次数
	/// </summary>
	public static int getTodayBuyTime(ShopPropInfo info) {
		return DataManagerTool.GetCurrentDayGoodsBuyTimes(info.id);
	}
	
	/// <summary>
	/// 获得普通道具列表
	/// 
	/// 拷贝玩家消耗品列表，进行排序
	/// 
	/// </summary>
	public static List<PropInfo> getMyNormalProp() {
        List<PropInfo> list = new List<PropInfo>();
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp)
        {
            int typeId = (int)gameProp.type;
            // Example: 4101 gives 4101/1000 = 4 and 4101/100 = 41, so it is kept; 4401 is in goods
            // group 4 but is clothing, so it is skipped.
            if (getGoodSameType(typeId) == 4 && getPropSameType(typeId) != CLOTH)
            {
                Add(list, new PropInfo((int)gameProp.type, gameProp.FixCount));
            }
        }
		// Sorting uses PropInfo's default ordering; the stone and material lists below are
		// returned unsorted.
		list.Sort();
		return list;
	}
	
	/// <summary>
	/// 获得宝石列表
	/// 
	/// 拷贝玩家消耗品列表
	/// 
	/// </summary>
    /// 
    public static List<PropInfo> getMyStone() {
        List<PropInfo> list = new List<PropInfo>();
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp) {
            int typeId = (int)gameProp.type;
            // Only category 45 passes, and counts come from FixCount like the other list builders.
            if (getPropSameType(typeId) == STONE) {
                Add(list, new PropInfo((int)gameProp.type, gameProp.FixCount));
            }
        }
        return list;
    }

    /// <summary>
    /// 获得材料列表
    /// 
    /// 拷贝玩家消耗品列表
    /// 
    /// </summary>
    /// 
    public static List<PropInfo> getMyMaterial() {
        List<PropInfo> list = new List<PropInfo>();
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp)
        {
            int typeId = (int)gameProp.type;
            if (getPropSameType(typeId) == MATERIAL)
            {
                Add(list, new PropInfo((int)gameProp.type, gameProp.FixCount));
            }
        }
        return list;
    }


    /// <summary>
	/// 获得衣服列表
	/// </summary>
	public static List<PropInfo> getMyCloth() {
        List<PropInfo> list = new List<PropInfo>();
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp)
        {
            int typeId = (int)gameProp.type;
            if (getPropSameType(typeId) == CLOTH)
            {
                // The plain PROP_CLOTH id stays a PropInfo; every other piece of clothing becomes
                // a ClothInfo carrying its stored property data.
                if (typeId == (int)GoodsType.PROP_CLOTH)
                {
                Add(list, new PropInfo((int)gameProp.type, gameProp.FixCount));
                }
                else
                {
                    Add(list, new ClothInfo((int)gameProp.type, gameProp.FixCount, gameProp.property));
                } 
            }
        }
		list.Sort();
		return list;
	}
	
	/// <summary>
	/// 获得可镶嵌衣服列表
	/// </summary>
	public static List<PropInfo> getCanMountCloth() {
        List<PropInfo> list = new List<PropInfo>();
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp)
        {
            int typeId = (int)gameProp.type;
            // PROP_CLOTH is left out because it is never built as a ClothInfo, and canMount casts
            // to ClothInfo.
            if (getPropSameType(typeId) == CLOTH && (typeId != (int)GoodsType.PROP_CLOTH))
            {
                ClothInfo info = new ClothInfo((int)gameProp.type, gameProp.FixCount, gameProp.property);
				
                if (canMount(info))
                {
                    Add(list, info);
                }
            }
        }
		list.Sort();
		return list;
	}
	
	/// <summary>
	/// 判断当前衣服是否可镶嵌
	/// </summary>
	private static bool canMount(PropInfo prop) {
		// The cast holds because the only caller passes a ClothInfo.
		ClothInfo result = (ClothInfo) prop;
		return result.getStoneHoleSize() > 0;
	}
	
	/// <summary>
	/// 获得道具数量
	/// </summary>
	public static int getPropNum(int propId) {
		int num = 0;
		// Coins are not in ownProp, so they are read straight from the player's balance fields.
		if (propId == (int)GoodsType.SILVER_COIN) {
			return DataManager.playerData.silverCoinCount;
		}
		else if (propId == (int)GoodsType.HAPPY_COIN) {
			return DataManager.playerData.goldCoinCount;
		}
        foreach (ownPropInfo gameProp in DataManager.playerData.ownProp)
        {
            if (propId == (int)gameProp.type)
            {
                // Sums AllCount over every entry with this id, so duplicate entries add up; an id
                // with no entry gives 0.
                num += gameProp.AllCount;
            }
        }
		
		return num;
	}
	
	/// <summary>
	/// 道具前俩位
	/// </summary>
	public static int getPropSameType(int propId) {
        // Integer division drops the last two digits: 4503/100 = 45 (STONE).
        return propId / 100;
	}

	/// <summary>
	/// 消费品类型
	/// </summary>
	public static int getGoodSameType(int propId) {
        // Drops the last three digits: 4503/1000 = 4.
        return propId / 1000;
	}

	private static void Add(List<PropInfo> list, PropInfo prop) {
		// numOfGroup is the stack size; -1 means the item is never split.
		PropLanguageInfo info = PropConstants.MAP[prop.type];
		int num = prop.count;
		if (info.numOfGroup == -1) {
			// Non-positive counts add nothing, whether or not the item stacks.
			if (num > 0) {
				list.Add(prop);
			}
			return;
		}
        // Example: stack size 10 and count 25 add clones of 10 and 10, then the original with 5. A
        // count of 20 adds one clone of 10 and the original with 10, because the loop stops once
        // num equals the stack size.
        for (; num > info.numOfGroup; )
        {
			PropInfo t = prop.clone();
			t.count = info.numOfGroup;
			list.Add(t);
            num -= info.numOfGroup;
		}
		// The passed-in object itself is changed and reused as the last, partial stack.
		prop.count = num;
        if (num > 0)
        {
			list.Add(prop);
		}
	}
	
	/// <summary>
	/// 获取当前武器ID
	/// </summary>
	public static int getCurrentWeapon() {
		return (int)DataManager.playerData.weaponType;
	}
	
	/// <summary>
	/// 获取对应Cloth的属性描述
	/// 
	/// </summary>
    
    public static string getClothProperty(ClothInfo clothInfo) {
        List<PropertyType> keys = new List<PropertyType>(clothInfo.properties.Keys);
        string str = string.Empty;
        if (keys.Count > 0) {
            // Each line reads as localized property name, "+", then value; silver-coin bonuses get
            // a trailing "%". Example with two keys: "A+5\nB+10%". Order follows the dictionary's
            // key enumeration, and no properties give an empty string.
            str = LanguageResources.getEnumLanguage(keys[0]) + "+" + clothInfo.properties[keys[0]];
            if (keys[0] == PropertyType.SILVER_COIN_PLUS) {
                str += "%";
            }
            for (int i = 1; i < clothInfo.properties.Keys.Count; i++) {
                str += "\n";
                str += LanguageResources.getEnumLanguage(keys[i]) + "+" + clothInfo.properties[keys[i]];
                if (keys[i] == PropertyType.SILVER_COIN_PLUS) {
                    str += "%";
                }
            }
        }
        return str;
    }

	/// <summary>
	/// 获取对应Pet的属性描述（分行）
	/// 
	/// </summary>
	public static string getPetProperty(int petType, string gap = "\n") {
		// Same format as getClothProperty, but built from the pet table and joined with gap, for
		// example ", " to keep it on one line.
		Dictionary<PropertyType, int> temp = PropConstants.getPetProperty(petType);
		List<PropertyType> keys = new List<PropertyType>(temp.Keys);
        string str = string.Empty;
        if (keys.Count > 0) {
            str = LanguageResources.getEnumLanguage(keys[0]) + "+" + temp[keys[0]];
            if (keys[0] == PropertyType.SILVER_COIN_PLUS) {
                str += "%";
            }
            for (int i = 1; i < temp.Keys.Count; i++) {
                str += gap;
                str += LanguageResources.getEnumLanguage(keys[i]) + "+" + temp[keys[i]];
                if (keys[i] == PropertyType.SILVER_COIN_PLUS) {
                    str += "%";
                }
            }
        }
        return str;
    }


    /// <summary>
    /// 换材料
    /// </summary>
    public static PropInfo changeMaterail(PropInfo prop) {
        if (getPropSameType(prop.type) == PropTool.MATERIAL)
        {
            // Only material ids (category 47) are replaced; the same object is changed in place
            // and returned.
            prop.type = getCurrentMaterialId();
        }
        return prop;
    }

    public static PropInfo[] changeMaterail(PropInfo[] props) {
        // Changes the array's elements in place and returns the same array.
        for (int i = 0; i < props.Length; i++)
        {
            changeMaterail(props[i]);
        }
        return props;
    }

    public static int getCurrentMaterialId() {
        int type = getCurrentWeapon();
        // Looks up the entry for weapon id + 1 first, which gives the material for the next
        // weapon. If that key is missing it uses the current weapon's entry, and if neither exists
        // the MAP lookup fails.
        if (ComposeConstants.MAP.ContainsKey(type + 1))
        {
            ComposeInfo composeInfo = ComposeConstants.MAP[type + 1];
            return composeInfo.materialId;
        }
        else
        {
            ComposeInfo composeInfo = ComposeConstants.MAP[type];
            return composeInfo.materialId;
        }
    }

    public static bool canComposeWeapon() {
        int preType = getCurrentWeapon();
        if (ComposeConstants.MAP.ContainsKey(preType + 1))
        {
            ComposeInfo composeInfo = ComposeConstants.MAP[preType + 1];
            int materialId = composeInfo.materialId;
            // Both needs must be met: the material count must reach needNum and the resource count
            // must reach price. getPropNum resolves coin ids to the player's balances.
            if ((getPropNum(materialId) >= composeInfo.needNum) && (getPropNum((int)composeInfo.resourceType) >= composeInfo.price))
            {
                return true;
            }
        }
        // Also reached when no entry exists for weapon id + 1.
        return false;

    }


    #endregion

}
