/*
 * Last step of each builder chain: Build returns the built object.
 */
namespace bralania.god.common
{
	public interface Builder<T>
    {
        T Build();
    }
}
