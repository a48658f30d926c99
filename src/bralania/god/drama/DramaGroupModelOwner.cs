/*
 * Looks up drama groups by index or by ID; HasGroup checks whether an index exists.
 */
namespace bralania.god.drama
{
    public interface DramaGroupModelOwner
    {
        DramaGroupModel GetGroup(int index);

        bool HasGroup(int index);

        DramaGroupModel GetGroupByID(int ID);
    }
}
