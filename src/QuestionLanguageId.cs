/*
 * Resolves question texts by passing their key to the language component with no format arguments.
 */
using ETModel;

namespace ETHotfix
{
    public static class QuestionLanguageId
    {
        //获取服务器文本语言ID
        private static string GetString(string key, params object[] objs)
        {
            return  LanguageComponent.Instance.GetString(key, objs);
        }

        //密保管理-挑战问题语言ID
        public static string GetQuestion(string key)
        {
            return GetString(key);
        }
    }
}
