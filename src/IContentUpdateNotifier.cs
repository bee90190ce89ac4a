using System;

namespace Valtanix
{
	/// <summary>
	/// Contract to be implemented by data componets (usually <see cref="Data.PropertyTree"/>) that allows other componets viewing the data to be updated when the data changes.
	/// </summary>
	/// <seealso cref="Data.PropertyTree"/>
	public interface IContentUpdateNotifier<T>
	{
		/// <summary>
		/// Called when the content data has been changed.
		/// </summary>
		event Action<T> ValueChanged;
	}
}
