/// <summary>
/// 图鉴中英雄的状态。None 是默认值，表示还没有英雄；图鉴按名称排序，可操作的状态排在前面
/// </summary>
public enum HeroPreviewState
{
    None = 0,
    Advanced,       //可进阶
    Compose,        //可合成
    Possess,        //已拥有
    Collect,        //收集碎片中
    UnKnown,        //未收集
}
