// Stand-in for the game server: the accounts' sign-in state. A password-login account (phone or ID)
// takes the password of its first login and then asks for it; a phone's verify code is the last one
// sent to it; an account whose security answers are set asks for two of them when it logs in from
// another device than the last; the accounts of the setting's Banned list are banned for that many days.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		public const int ERR_PasswordWrong = 200103;
		public const int ERR_VerifyCodeWrong = 200104;
		public const int ERR_AccountNotFound = 200105;
		/// <summary>The gate refuses a banned account with this code after it pushed the ban (RG2C_Kick).</summary>
		public const int ERR_AccountBanned = 200128;

		private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
		private readonly Dictionary<string, string> verifyCodes = new Dictionary<string, string>();
		private readonly Dictionary<long, string> lastDevices = new Dictionary<long, string>();
		private readonly Random codes = new Random();

		/// <summary>The account's password, or null where none is set.</summary>
		public string PasswordOf(string account)
		{
			this.passwords.TryGetValue(account, out string password);
			return password;
		}

		public void SetPassword(string account, string password)
		{
			this.passwords[account] = password;
		}

		/// <summary>A new six-digit code for the phone, "sent by SMS": the server prints it.</summary>
		public string NewVerifyCode(string phone)
		{
			string code = this.codes.Next(0, 1000000).ToString("000000");
			this.verifyCodes[phone] = code;
			this.Say($"verify code for {phone}: {code}");
			return code;
		}

		/// <summary>Takes the code if it is the last one sent to the phone.</summary>
		public bool TakeVerifyCode(string phone, string code)
		{
			if (!this.verifyCodes.TryGetValue(phone, out string sent) || sent != code)
			{
				return false;
			}
			this.verifyCodes.Remove(phone);
			return true;
		}

		/// <summary>The days the account is banned for, or 0.</summary>
		public int BannedDays(string account)
		{
			return account != null && this.Settings.Banned != null && this.Settings.Banned.TryGetValue(account, out int days) ? days : 0;
		}

		/// <summary>The account whose player id is the text, or null.</summary>
		public string AccountOfId(string id)
		{
			return long.TryParse(id, out long accountId) ? this.AccountOf(accountId) : null;
		}

		/// <summary>Two of the account's question types where it has answers and the device is not its last one, else none.</summary>
		public int[] QuestionsFor(long accountId, string deviceId)
		{
			SocialPlayer player = this.SocialOf(accountId);
			if (player == null || player.VerifyAnswers.Count == 0 || !this.lastDevices.TryGetValue(accountId, out string last) || last == deviceId)
			{
				return new int[0];
			}
			return player.VerifyAnswers.Keys.OrderBy(type => type).Take(2).ToArray();
		}

		/// <summary>Whether both answers are the account's answers to those questions.</summary>
		public bool AnswersRight(long accountId, int type1, string info1, int type2, string info2)
		{
			SocialPlayer player = this.SocialOf(accountId);
			return player != null && type1 != type2
				&& player.VerifyAnswers.TryGetValue(type1, out string answer1) && answer1 == info1?.Trim()
				&& player.VerifyAnswers.TryGetValue(type2, out string answer2) && answer2 == info2?.Trim();
		}

		public void SetLastDevice(long accountId, string deviceId)
		{
			this.lastDevices[accountId] = deviceId ?? "";
		}
	}
}
