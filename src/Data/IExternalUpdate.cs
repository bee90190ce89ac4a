namespace Valtanix.Data {
	public interface IExternalUpdateNotifier {
		/// <summary>
		/// Called when the object [internally] responsible for updating an object is alerted about an updated provided resource
		/// </summary>
		void UpdatedExternally();
	}
	
	/// <summary>
	/// Pairs with IExternalUpdateNotifier. WantsExternalUpdates reports whether this object accepts
	/// external updates.
	/// </summary>
	public interface IExternalUpdateController {
		bool WantsExternalUpdates { get; }
	}
}
