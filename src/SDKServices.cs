/*
 * Bridges the game to a native Android SDK class. Purchase, login, account-switch and exit
 * requests go out as static calls on one Java class. The SDK's answers come back through the
 * public string callbacks. Awake stores the singleton and uses the static platform lists to choose
 * a login mode for the publish platform. On platforms that need a login first, SDKPay reaches Pay
 * only after LoginResulted has set the static login flag. Login results set the player's account
 * and hand control to LoginLogic, while payment results are broadcast as a message.
 */
using UnityEngine;
using System.Collections;

using LitJson;
using System.Collections.Generic;

public class SDKServices : MonoBehaviour
{
    /// <summary>
    /// Name of the Java class that receives every native call; it is assigned once in the static
    /// constructor.
    /// </summary>
    private static readonly string pakagename;

    public static SDKServices instance;

    //可以成功调用Pay的前置条件 LOGIN回调成功  如果为true可以进行Pay （Android 360必须登陆成功后才能调支付）
    private static bool isLoginSuccess = false;    
    /// <summary>
    /// Becomes true only when onInitSdkComplated receives the code "0".
    /// </summary>
    private static bool isInitSuccess = false;

    /// <summary>
    /// Chosen once in Awake from the platform lists below, and read by other code to decide how
    /// login works.
    /// </summary>
    public static LoginState loginState;

    /// <summary>
    /// Platforms on which SDKPay requires isLoginSuccess before it calls Pay.
    /// </summary>
    private static List<Platform> needLoginSuccessCanPay;
    private static List<Platform> onlyAccount;
    /// <summary>
    /// This list is empty, so as it stands InitLoginState can only produce Account or Guester.
    /// </summary>
    private static List<Platform> containGuesterAndAccount;

    /// <summary>
    /// Runs before the first use of the class, so the lists are filled before Awake calls
    /// InitLoginState.
    /// </summary>
    static SDKServices()
    {
        pakagename = "com.QUASATRO.SDK.SDK";
        needLoginSuccessCanPay = new List<Platform>
        {
            Platform.XIAOMI,
            Platform.QIHU360,
        };

        onlyAccount = new List<Platform>
        {
            Platform.XIAOMI,
            Platform.QIHU360,
        };

        containGuesterAndAccount = new List<Platform>
        {
           
        };
    }

    void Awake()
    {
        instance = this;
        InitLoginState(Launcher.PUBLISH_PLATFORM);
    }

    /// <summary>
    /// onlyAccount is checked first, so a platform in both lists would get Account; any platform in
    /// neither list falls back to Guester.
    /// </summary>
    void InitLoginState(Platform platform)
    {
        if (onlyAccount.Contains(platform))
        {
            loginState = LoginState.Account;
        }
        else if (containGuesterAndAccount.Contains(platform))
        {
            loginState = LoginState.GuesterAndAccount;
        }
        else
        {
            loginState = LoginState.Guester;
        }
    }

    /// <summary>
    /// 购物操作
    /// 调用前请先登陆
    /// </summary>
    /// <param name="id">渠道商关联ID</param>
    /// <param name="selfId">屌丝关联ID</param>
    public void SDKPay(string id,string selfId)
    {
        // On a platform in needLoginSuccessCanPay, a call made before a successful login does not
        // pay; on every other platform, Pay is called directly.
        if (needLoginSuccessCanPay.Contains(Launcher.PUBLISH_PLATFORM))
        {
            if (isLoginSuccess)
            {
                Pay(id, selfId);
            }
            else
            {
                
                // id and selfId are not kept, so the caller has to call SDKPay again after
                // LoginResulted reports success.
                SDKLogin();
            }
        }
        else
        {
            Pay(id, selfId);
        }

    }

    void Pay(string id, string selfId)
    {
        // The order is serialized to JSON with LitJson and passed to the native Pay method as a
        // single string.
        Order order = new Order(id, selfId);
        AndroidJavaClass jc = new AndroidJavaClass(pakagename);//组件中的Activity   

        jc.CallStatic("Pay", JsonMapper.ToJson(order));
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void SDKLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass(pakagename);//组件中的Activity   

        jc.CallStatic("Login");
    }
    /// <summary>
    /// 切换账号
    /// </summary>
    public void SDKAccountSwitch()
    {

        AndroidJavaClass jc = new AndroidJavaClass(pakagename);//组件中的Activity   

        jc.CallStatic("AccountSwitch");
    }


    /// <summary>
    /// Only the platforms listed in the case labels react; for any other platform the result is
    /// ignored. The string "-1" means failure, and any other value is taken as the account, so
    /// "12345" sets isLoginSuccess and is stored as userInfo.account.
    /// </summary>
    public void LoginResulted(string result)
    {
        switch (Launcher.PUBLISH_PLATFORM)
        {
            case Platform.QIHU360:
            case Platform.XIAOMI:
                isLoginSuccess = !result.Equals("-1");
                if (isLoginSuccess)
                {
                    LoginSuccess(result);
                }
                else
                {
                    LoginLogic.instance.LoginAnyFail();
                }
                break;
        }
    }

    void LoginSuccess(string account)
    {
        JsonData playerInfoData = new JsonData();
        DataManager.playerData.userInfo.account = account;

        LoginLogic.instance.LoginAnySucess();
    }

    /// <summary>
    /// 退出游戏
    /// 会触发SDK协议（每个SDK不一样）
    /// </summary>
    public void SDKExitGame()
    {
        // When IS_EXIST_SELF is 1 the app quits at once and no SDK exit is made.
        if (Launcher.IS_EXIST_SELF == 1)
        {
            Application.Quit();
        }
        else
        {
            switch (Launcher.PUBLISH_PLATFORM)
            {
                //进入具体游戏
                case Platform.QIHU360:
                case Platform.CHINATELECOM:
                case Platform.CHINAMOBILE:
                case Platform.OPPO:
                case Platform.BAIDU:
                case Platform.UC:
                    SDKExit();
                    break;
                //进入游戏后退出游戏
                case Platform.CHINAUNICOM:
                    // The delayed quit is started first, so the SDK exit call runs at the same
                    // time as the 0.2 second wait.
                    instance.StartCoroutine(instance.IExitGame());
                    SDKExit();
                    break;
                default:
                    Application.Quit();
                    break;
            }
        }
    }

    /// <summary>
    /// Waits 0.2 seconds, stops the main-screen loop sound, then quits.
    /// </summary>
    IEnumerator IExitGame()
    {
        yield return new WaitForSeconds(0.2f);
        SoundManager.StopLoopSound(AudioType._开心锤子主界面, 0, true);
        Application.Quit();
    }

    static void SDKExit()
    {
        AndroidJavaClass jc = new AndroidJavaClass(pakagename);//组件中的Activity   

        jc.CallStatic("ExitGame");
    }

    //支付成功的时候会调用Java 带java里的所有数据
    public void onPayComplated(string code)
    {
        JsonData data = new JsonData();
        data["state"] = code;
        HMessage.BroadcastMessage("sdk_pay_done", data);
    }

    public void onInitSdkComplated(string code)
    {
        //0是成功
        isInitSuccess = code.Equals("0");
    }
}
