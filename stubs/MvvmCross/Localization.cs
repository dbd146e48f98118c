// Stand-in for MvvmCross 8.x (not served here): MvvmCross.Localization.
namespace MvvmCross.Localization
{
	public interface IMvxTextProvider
	{
		string GetText(string namespaceKey, string typeKey, string name);
		string GetText(string namespaceKey, string typeKey, string name, params object[] formatArgs);
	}

	public interface IMvxLanguageBinder
	{
		string GetText(string entryKey);
		string GetText(string entryKey, params object[] args);
	}

	// Reads through the IMvxTextProvider registered in IoC at the time of the call.
	public class MvxLanguageBinder : IMvxLanguageBinder
	{
		private readonly string namespaceName;
		private readonly string typeName;

		public MvxLanguageBinder(string namespaceName = null, string typeName = null)
		{
			this.namespaceName = namespaceName;
			this.typeName = typeName;
		}

		protected IMvxTextProvider TextProvider => Mvx.IoCProvider.Resolve<IMvxTextProvider>();

		public virtual string GetText(string entryKey)
		{
			return TextProvider.GetText(namespaceName, typeName, entryKey);
		}

		public virtual string GetText(string entryKey, params object[] args)
		{
			return TextProvider.GetText(namespaceName, typeName, entryKey, args);
		}
	}

	public interface IMvxLocalizedTextSourceOwner
	{
		IMvxLanguageBinder LocalizedTextSource { get; }
	}
}
