/*
 * Settable criteria info: the public Type and Param fill it, and the explicit DramaCriteriaInfo
 * members expose it and build the criteria.
 */
using System;

namespace bralania.god.drama
{
    internal class GodDramaCriteriaInfo : DramaCriteriaInfo
    {
        private DramaCriteriaType type;

        DramaCriteriaType DramaCriteriaInfo.Type
        {
            get { return type; }
        }

        private DramaCriteriaParam param;

        DramaCriteriaParam DramaCriteriaInfo.Param
        {
            get { return param; }
        }

        DramaCriteria DramaCriteriaInfo.CreateCriteria()
        {
            return type.CreateCriteria(param);
        }

        public string Type
        {
            get { return type.GetName(); }
            // Stores the name as a DramaCriteriaType via Enums.ToEnum; reading before setting
            // throws NullReferenceException.
            set { type = Enums.ToEnum<DramaCriteriaType>(value); }
        }

        public DramaCriteriaParam Param
        {
            get { return param; }
            set { param = value; }
        }
    }
}
