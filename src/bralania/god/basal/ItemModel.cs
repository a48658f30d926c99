/*
 * Read-only description of an item kind, keyed by ItemID, with alias, type, name and description
 * text.
 */
namespace bralania.god.basal
{
	public interface ItemModel
	{
        int ItemID { get; }

        string Alias { get; }

        GodItemType ItemType { get; }

        string Name { get; }

        string Desc { get; }
	}
}
