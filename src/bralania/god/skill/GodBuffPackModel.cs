/*
 * GodBuffPackModel holds a release point and a list of buff aliases in serialized form. On the
 * first read of BuffPackModel.BuffList it resolves each alias to its BuffModel through DomainUtil
 * and caches the result.
 */
using bralania.core;
using bralania.god.main;
using System;
using System.Collections.Generic;

namespace bralania.god.skill
{
    [ProtoExContract(GodProtoExIDs.BUFF_PACK_MODEL)]
    public sealed class GodBuffPackModel : BuffPackModel
    {
        private static readonly Random RANDOM = new Random();
        private BuffReleasePoint releasePoint;
        private List<string> buffAliasList;
        private List<BuffModel> buffList;

        BuffReleasePoint BuffPackModel.ReleasePoint
        {
            get { return this.releasePoint; }
        }

        ICollection<BuffModel> BuffPackModel.BuffList
        {
            get
            {
                // Resolved only once, so later changes to the alias list are not reflected;
                // buffAliasList must be set before this first read.
                if (this.buffList == null)
                {
                    this.buffList = new List<BuffModel>();
                    foreach (var alias in this.buffAliasList)
                    {
                        this.buffList.Add(DomainUtil.GetModel<BuffModel>(alias));
                    }
                }
                return this.buffList;
            }
        }

        [ProtoExField(1)]
        public string ReleasePoint
        {
            get
            {
                return releasePoint.GetName();
            }
            set
            {
                releasePoint = Enums.ToEnum<BuffReleasePoint>(value);
            }
        }

        [ProtoExField(2)]
        public List<string> BuffList
        {
            get
            {
                // Returns the alias strings, not the resolved models.
                return this.buffAliasList;
            }
            set
            {
                this.buffAliasList = value;
            }
        }

    }
}
