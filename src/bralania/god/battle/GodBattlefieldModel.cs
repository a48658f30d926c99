/*
 * Stores a battlefield's settings and wave list, filled through public setters and read through
 * the explicitly implemented BattlefieldModel members. Assigning WaveList numbers each wave by its
 * position. Reading WaveList builds a new list on every call by casting the stored waves back to
 * GodWaveModel.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.common;
    using System.Collections.Generic;

    public class GodBattlefieldModel : BattlefieldModel {
        private int id;
        private string desc;
        private List<string> bgmNameList;
        private string bgID;
        private int width;
        private int height;
        private bool mirror;
        private List<WaveModel> waveList;

        public GodBattlefieldModel() {}

        int BattlefieldModel.ID { get { return id; } }
        string BattlefieldModel.Desc { get { return desc; } }
        IList<string> BattlefieldModel.BGMNameList { get { return bgmNameList; } }
        string BattlefieldModel.BgID { get { return bgID; } }
        int BattlefieldModel.Width { get { return width; } }
        int BattlefieldModel.Height { get { return height; } }
        bool BattlefieldModel.Mirror { get { return mirror; } }
        IList<WaveModel> BattlefieldModel.WaveList { get { return waveList; } }

        WaveModel BattlefieldModel.GetWave(int index) {
            // The index is clamped into range: with three waves, -2 reads wave 0 and 7 reads wave
            // 2. An empty list clamps the index to -1, and the indexer throws.
            index = System.Math.Max(0, index);
            index = System.Math.Min(index, waveList.Count - 1);
            return waveList[index];
        }

        #region Properties

        public int ID { get { return id; } set { id = value; } }
        public string Desc { get { return desc; } set { desc = value; } }
        public List<string> BGMNameList { get { return bgmNameList; } set { bgmNameList = value; } }
        public string BgID { get { return bgID; } set { bgID = value; } }
        public int Width { get { return width; } set { width = value; } }
        public int Height { get { return height; } set { height = value; } }
        public bool Mirror { get { return mirror; } set { mirror = value; } }

        public List<GodWaveModel> WaveList { 
            get { 
                // A fresh list is built on every read, so adding to it or removing from it leaves
                // the stored waves unchanged. The wave objects themselves are shared.
                var ret = new List<GodWaveModel>();
                foreach (var wm in waveList) {
                    ret.Add((GodWaveModel)wm);
                }
                return ret;
            } 
            set {
                waveList = new List<WaveModel>();
                var index = 0;
                foreach (var wm in value) {
                    // The index is written onto the wave objects that are passed in, so the setter
                    // changes them in place.
                    wm.index = index++;
                    waveList.Add(wm);
                }
            } 
        }

        #endregion
    }
}
