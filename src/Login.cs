using UnityEngine;
using LitJson;

/// <summary>
/// 游戏已登录
/// </summary>
public class Login : MonoBehaviour {

    /// <summary>
    /// 注册账号
    /// </summary>
    /// <param name="account">Account.</param>
    /// <param name="password">Password.</param>
    public void Register(string account,string password){
      
    }

   
	/// <summary>
	/// Called with the login response; it currently does nothing with the data.
	/// </summary>
	public void HandleLogin(JsonData data){
        
	}
}
