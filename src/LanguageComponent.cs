using System.Collections.Generic;

namespace ETHotfix
{
	[ObjectSystem]
	public class LanguageComponentAwakeSystem : AwakeSystem<LanguageComponent>
	{
		public override void Awake(LanguageComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The texts in the chosen language: Language rows by Key (GetString), Language_HelpContent rows
	/// by Key (GetHelpString) and LoadingTipConfig rows by Id. Needs ConfigComponent, and
	/// PlayerPrefsComponent for the language Settings saved (English where none is). A key that no
	/// row has is logged and shown as the key itself.
	/// </summary>
	public class LanguageComponent : Component
	{
		public static LanguageComponent Instance;

		public ELanguageType LanguageType;

		private readonly Dictionary<string, Language> texts = new Dictionary<string, Language>();
		private readonly Dictionary<string, Language_HelpContent> helpTexts = new Dictionary<string, Language_HelpContent>();

		public void Awake()
		{
			Instance = this;
			this.LanguageType = (ELanguageType)PlayerPrefsComponent.Instance.Load(PlayerPrefsSaveKey.Language, (int)ELanguageType.EN);
			ConfigComponent configComponent = Game.Scene.GetComponent<ConfigComponent>();
			foreach (IConfig config in configComponent.GetAll(typeof(Language)))
			{
				Language language = (Language)config;
				this.texts[language.Key] = language;
			}
			foreach (IConfig config in configComponent.GetAll(typeof(Language_HelpContent)))
			{
				Language_HelpContent help = (Language_HelpContent)config;
				this.helpTexts[help.Key] = help;
			}
		}

		/// <summary>The text of key, with objs filled into its {0}, {1}… places.</summary>
		public string GetString(string key, params object[] objs)
		{
			if (!this.texts.TryGetValue(key, out Language language))
			{
				Log.Error($"language key not found: {key}");
				return key;
			}
			string text = this.Choose(language.CN, language.EN, language.ID, language.VN);
			return objs.Length == 0 ? text : string.Format(text, objs);
		}

		public string GetHelpString(string key)
		{
			if (!this.helpTexts.TryGetValue(key, out Language_HelpContent help))
			{
				Log.Error($"help language key not found: {key}");
				return key;
			}
			return this.Choose(help.CN, help.EN, help.ID, help.VN);
		}

		public string GetLoadingTipContentString(int id)
		{
			LoadingTipConfig tip = (LoadingTipConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(LoadingTipConfig), id);
			return this.Choose(tip.CN, tip.EN, tip.ID, tip.VN);
		}

		private string Choose(string cn, string en, string id, string vn)
		{
			switch (this.LanguageType)
			{
				case ELanguageType.CN:
					return cn;
				case ELanguageType.ID:
					return id;
				case ELanguageType.VN:
					return vn;
				default:
					return en;
			}
		}
	}
}
