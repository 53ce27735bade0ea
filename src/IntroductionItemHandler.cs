/*
 * Shows one prop's icon, name and description. The icon is scaled by the box width over 282, so a
 * box 141 wide draws the icon at half size.
 */
using UnityEngine;
public class IntroductionItemHandler:MonoBehaviour{
	public UILabel desc;
	public UILabel name;
	public UILabel propertyName;
	public UISprite icon;
	public Transform box;
	public void initData(PropLanguageInfo entry){
		float ratio = box.localScale.x / 282;
		PropItemHandler.setItemIcon(icon,entry.id,ratio);
		desc.text = entry.desc;
		name.text = entry.name;
		propertyName.text = LanguageResources.get("PROPERTY_NAME_LABEL");
	}
}
