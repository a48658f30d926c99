/*
 * Static battlefield data: description, music names, background, width and height, mirroring, and
 * waves read as a list or by index.
 */
using System.Collections.Generic;

namespace bralania.god.battle
{
	public interface BattlefieldModel
	{
        int ID { get; }

        string Desc { get; }

        IList<string> BGMNameList { get; }

        string BgID { get; }

        int Width { get; }

        int Height { get; }

        bool Mirror { get; }

        IList<WaveModel> WaveList { get; }

        WaveModel GetWave(int index);
	}
}
