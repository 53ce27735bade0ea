/// <summary>
/// 单一游戏内玩家自我估计信息
/// </summary>
public class PlayerLevelData
{
    /// <summary>
    /// 例如：
    /// 1001
    /// </summary>
    public int id;
    /// <summary>
    /// 总得分
    /// </summary>
    public long sum_score;
   
    /// <summary>
    /// 累计游戏次数
    /// </summary>
    public int sum_time;
    /// <summary>
    /// 历史最高
    /// </summary>
    public int high_score;
   
    /// <summary>
    /// 累计星数
    /// </summary>
    public int sum_star;
    /// <summary>
    /// 挑战失败次数
    /// </summary>
    public int fail_time;
    /// <summary>
    /// 累计时间
    /// </summary>
    public long sum_game_time;
    /// <summary>
    /// 历史最高用时
    /// </summary>
    public int high_game_time;

    /// <summary>
    /// Leaves every field at 0, for code that fills the fields directly.
    /// </summary>
    public PlayerLevelData()
    {       
    }

    /// <summary>
    /// Records a first result: the id is set, then Add counts it as one play.
    /// </summary>
    public PlayerLevelData(int score, int star, int gameTime, int id)
    {
        this.id = id;
        Add(score, star, gameTime);
    }
    public void Init()
    {
        sum_score = 0;        
        sum_time = 0;
        sum_star = 0;
        fail_time = 0;
        high_score = 0;
        sum_game_time = 0;
        high_game_time = 0;
    }

    /// <summary>
    /// A star count above 0 counts as a pass and adds score, stars and time; otherwise only
    /// fail_time rises. sum_time rises either way. Example: on fresh data, Add(500, 3, 40) then
    /// Add(300, 0, 20) gives sum_score 500, high_score 500, sum_star 3, sum_game_time 40, fail_time
    /// 1 and sum_time 2.
    /// </summary>
    public void Add(int score, int star, int gameTime)
    {
        if(star>0)
        {
            //通关后加分
            this.sum_score += score;
            this.sum_star += star;
            this.sum_game_time += gameTime;

            //历史最高得分
            if(score>high_score)
            {
                high_score = score;
            }
            //历史最高用时
            if(gameTime>high_game_time)
            {
                high_game_time = gameTime;
            }
        }
        else
        {
            fail_time++;
        }
        sum_time++;
    }

    /// <summary>
    /// 返回给数据库数组
    /// </summary>
    /// <returns></returns>
    public string[] GetStringArray()
    {
        // The order is id, sum_score, sum_time, sum_star, fail_time, high_score, sum_game_time,
        // high_game_time. This differs from the field order and is the value order
        // UpdataPlayerLevelData writes.
        return new string[] { id.ToString(), sum_score.ToString(), sum_time.ToString(), sum_star.ToString(), fail_time.ToString(), high_score.ToString(), sum_game_time.ToString(),high_game_time.ToString()};
    }
}
