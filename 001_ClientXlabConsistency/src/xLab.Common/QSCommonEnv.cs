using System.Configuration;

namespace xLab.Common
{
	/// <summary>
	/// Settings from App.config.
	/// </summary>
	public static class QSCommonEnv
	{
		public static string DateTimeFormat
		{
			get { return ConfigurationManager.AppSettings[ "DateTimeFormat" ]; }
		}

		/// <summary>
		/// The passphrase that xLab user passwords are encrypted with.
		/// </summary>
		public static string PasswordPhrase2
		{
			get { return ConfigurationManager.AppSettings[ "PasswordPhrase2" ]; }
		}
	}
}
