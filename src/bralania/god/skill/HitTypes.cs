namespace bralania.god.skill
{
    public static class HitTypes
    {
        /// <summary>
        /// True when any bit of type is set in self. AVOID has no bit, so it never matches here;
        /// test it by equality.
        /// </summary>
        public static bool HasHitType(this HitType self, HitType type)
        {
            return (self & type) != 0;
        }

        /// <summary>
        /// A strike only lands when the judged hit type carries HIT; an avoided strike does
        /// nothing.
        /// </summary>
        public static bool NeedHit(this HitType self)
        {
            return self.HasHitType(HitType.HIT);
        }
    }
}
