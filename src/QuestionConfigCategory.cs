using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Question rows, each holding one string in value.
    /// </summary>
    [Config((int)AppType.ClientH)]
    public class QuestionConfigCategory : ACategory<QuestionConfig>
    {
    }

    public class QuestionConfig: IConfig
    {
        public long Id { get; set; }
		public string value;
    }
}
