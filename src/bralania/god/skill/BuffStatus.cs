/*
 * BuffStatus bundles one buff's context (owner buff, target battler, firing skill, bout and
 * parameters) so that its BuffStatusType can compute a value from it, and Dispose drops those
 * references. GodBuffStatusInfo is the serialized description of a status. It keeps the type as a
 * name string for ProtoEx while exposing the enum through BuffStatusInfo.
 */
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.main;
using System;
using bralania.core;

namespace bralania.god.skill
{
    /// <summary>
    /// 对引擎的一个操作点(operation or activity)
    /// </summary>
    public class BuffStatus: IDisposable
    {

        private Buff owner;
        private BuffStatusType type;
        private Battler buffTarget;
        private SkillFirer firer;
        private FireBout bout;
        private BuffStatusParam param;

        /// <summary>
        /// Private, so instances come only from Create.
        /// </summary>
        private BuffStatus() { }

        /// <summary>
        /// bout is optional and defaults to null; the other arguments are stored as passed.
        /// </summary>
        public static BuffStatus Create(BuffStatusType type, Buff owner, Battler buffTarget, BuffStatusParam param, SkillFirer firer, FireBout bout = null)
        {
            return new BuffStatus() { type = type, owner = owner, buffTarget = buffTarget, firer = firer, bout = bout, param = param };
        }

        public  BuffStatusValue GetValue()
        {
            // The status type does the computing and receives this object as its context.
            return this.type.GetValue(this);
        }


        public BuffStatusType Type
        {
            get { return this.type; }
        }


        public Battler BuffTarget
        {
            get { return this.buffTarget; }
        }

        public SkillFirer Firer
        {
            get { return this.firer; }
        }

        public FireBout Bout
        {
            get { return this.bout; }
        }

        public BuffStatusParam Param
        {
            get { return this.param; }
        }

        public void Dispose()
        {
            // Only references are dropped, so type stays readable after disposal.
            this.owner = null;
            this.buffTarget = null;
            this.firer = null;
            this.bout = null;
            this.param = null;
        }
    }

    [ProtoExContract(GodProtoExIDs.BUFF_STATUS_INFO)]
    public class GodBuffStatusInfo : BuffStatusInfo
    {
        private BuffStatusType type;
        private BuffStatusParam param;

        /// <summary>
        /// These interface members return the enum and the parameter, while the public members of
        /// the same name below are what ProtoEx reads and writes.
        /// </summary>
        BuffStatusType BuffStatusInfo.Type
        {
            get { return type; }
        }

        BuffStatusParam BuffStatusInfo.Param
        {
            get { return param; }
        }

        [ProtoExField(1)]
        public string Type
        {
            get
            {
                return this.type.GetName();
            }
            set
            {
                // Converts the serialized name back to the enum through Enums.ToEnum.
                this.type = Enums.ToEnum<BuffStatusType>(value);
            }
        }

        [ProtoExField(2)]
        public BuffStatusParam Param
        {
            get
            {
                return this.param;
            }
            set
            {
                this.param = value;
            }
        }

    }
}
