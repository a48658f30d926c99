/*
 * Wraps one fighter for the formation view; each getter reads the wrapped fighter's ID, level or
 * star at the moment it is called.
 */
using bralania.god.fighter;

namespace bralania.god.formation
{
    /// <summary>
    /// A fighter as the formation view lists it.
    /// </summary>
    public class Formationer
    {
        /// <summary>
        /// Set only by the constructor; a null fighter makes every getter except GetFighter throw.
        /// </summary>
        private Fighter fighter;

        public Formationer(Fighter fighter)
        {
            this.fighter = fighter;
        }

        public Fighter GetFighter()
        {
            return this.fighter;
        }

        public long GetID()
        {
            return this.fighter.ID;
        }

        public int GetLevel()
        {
            return this.fighter.Level;
        }

        public int GetStar()
        {
            return this.fighter.Star;
        }
    }
}
