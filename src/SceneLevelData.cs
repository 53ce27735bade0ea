/// <summary>
/// 场景关卡信息 (scene_level_data 配置)
/// </summary>
public class SceneLevelData
{
    public int sceneCount;
    public SceneData[] sceneData;
}
