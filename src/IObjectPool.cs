/*
 * Contract for a pool that hands out elements of type T and takes them back.
 */
namespace Valtanix
{
	public interface IObjectPool<T>
	{
		int Count { get; }
		int Active { get; }
		int Inactive { get; }
		uint MaximumInactiveElements { get; set; }

		T Get();
		void Release(T element);
		void Clear();
		void Populate(uint size);
	}
}
