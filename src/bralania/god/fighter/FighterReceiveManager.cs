namespace bralania.god.fighter
{
    /// <summary>
    /// Holds the fighter gained last, which the receive view and the treasure box reveal show.
    /// </summary>
    public class FighterReceiveManager
    {
        private static FighterReceiveManager ins;

        public static FighterReceiveManager Create()
        {
            if (ins == null)
            {
                ins = new FighterReceiveManager();
            }
            return ins;
        }

        public FighterReceiveInfo CurFighterReceiveInfo { get; private set; }

        public void AddInfo(FighterReceiveInfo info)
        {
            this.CurFighterReceiveInfo = info;
        }
    }
}
