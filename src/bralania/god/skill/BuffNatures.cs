/*
 * Tests BuffNature flags and returns true when any bit of type is also set in self.
 */
namespace bralania.god.skill
{
    public static class BuffNatures
    {
        public static bool HasType(this BuffNature self, BuffNature type)
        {
            return (self & type) != 0;
        }
    }
}
