/*
 * Runs the first-time role screen: it pre-selects a random role card, fills in a generated name,
 * and lets the dice roll new names. `setSelectIndex` swaps the shown 3D model and plays a voice
 * line unless it is the first selection. On confirmation with a valid name, `MakeSure` sends the
 * choice, closes, and opens the level-select screen with the main-scene callback registered.
 */
using LitJson;
using UnityEngine;

public class SelectRoleHandler : UIHandler
{
    private const int START_ANIM_COUNT = 2;
    private const float ANIM_LAST_TIME = 5f;
    private const float ANIM_GAP = 1f;
    private const float ALPHA_MIN = 0f;
    private const float ALPHA_ANI_DURATION = 0.8f;

    public GameObject makeSureBtn;
    public Transform MainPanel;
    public UITexture BackGroud;
    public GameObject dice;
    public Transform rolePanel;
    private GameObject role;
    public UILabel nameLabel;
    private int selectRoleId;

    protected override void init()
    {
        UIEventListener.Get(makeSureBtn).onClick = MakeSure;
        UIEventListener.Get(dice).onClick = randomName;
        // Picks a random child of "panel" and selects its card, so a role is chosen before any
        // tap.
        int j = MainPanel.FindChild("panel").childCount;
        MainPanel.FindChild("panel").GetChild(RandomTool.randomInt(0, j - 1)).FindChild("BackGroud")
                .GetComponent<SelectElement4SelectRole>().select(true);
        nameLabel.text = NameCreator.newName();
    }

    public void MakeSure(GameObject button)
    {
        var name = nameLabel.text;
        // Nothing happens when `checkName` rejects the name.
        if (UITool.checkName(nameLabel.transform, name))
        {
            var message = new JsonData();
            message["name"] = name;
            message["role_type"] = selectRoleId;
            HMessage.BroadcastMessage("set_role", message);
            close();
            var handler = WindowManager.instance.CreatWindow(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
            // The level screen holds its init-finish step until its opening slide ends, so this
            // callback runs after that.
            handler.registerInitFinishMethod(LoginHandler.intoMainScene);
        }
    }

    /// <summary>
    /// Keeps exactly one model under `rolePanel`. Id 8001 gets the boy model at scale 360; any
    /// other id gets the girl model at 256.
    /// </summary>
    private void selectRole(int roleId)
    {
        if (role != null)
        {
            Destroy(role);
        }
        if (roleId == 8001)
        {
            role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_BOY);
            role.transform.parent = rolePanel;
            role.transform.localScale = new Vector3(360f, 360f, 360f);
        }
        else
        {
            role = GameObjectTool.CreatGameObject(AllNeedCreatType.ROLE_GIRL);
            role.transform.parent = rolePanel;
            role.transform.localScale = new Vector3(256f, 256f, 256f);
        }
        GameObjectTool.PlayGameObjectAnimation(role, RoleAnimationType.Stand01, true, 1);
        role.transform.localPosition = new Vector3(0f, 0f, -20);
        role.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
    }

    private void randomName(GameObject o)
    {
        nameLabel.text = NameCreator.newName();
    }

    /// <summary>
    /// Acts only when the id changes; `selectRoleId` starts at 0. `isFirstSelect` suppresses the
    /// voice line for the automatic first pick.
    /// </summary>
    public void setSelectIndex(int roleId, bool isFirstSelect = false)
    {
        if (selectRoleId != roleId)
        {
            selectRoleId = roleId;
            selectRole(roleId);
            if (!isFirstSelect)
            {
                if (roleId == 8001)
                {
                    SoundManager.PlayOneShotSound(AudioType._选男角色);
                }
                else
                {
                    SoundManager.PlayOneShotSound(AudioType._选女角色);
                }
            }
        }
    }
}
