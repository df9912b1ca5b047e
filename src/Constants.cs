// 定数ってのはこんな感じで管理するんやで
public static class Constants {
    /// <summary>
    /// Must match the object tag set in the editor exactly.
    /// </summary>
    public const string TAG_KNOWLEDGE = "Knowledge";
}
