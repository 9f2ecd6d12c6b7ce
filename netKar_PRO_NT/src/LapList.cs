using System.Collections.Generic;
using System.IO;

namespace netKar_PRO_NT
{
    /// <summary>
    /// One lap as the lap grid shows it.
    /// </summary>
    public class LapData
    {
        public string Driver { get; set; }
        public string Car { get; set; }
        public int LapNumber { get; set; }
        public string Time { get; set; }
        public string Diff { get; set; }
        public int TimeMillis { get; set; }
    }

    /// <summary>
    /// The laps driven in this session. The simulator writes its lap file with one lap time in
    /// milliseconds a line.
    /// </summary>
    public class LapList
    {
        public List<LapData> laps = new List<LapData>();

        /// <summary>
        /// The fastest lap time, 0 while there is no lap.
        /// </summary>
        public int BestLapMillis
        {
            get
            {
                int best = 0;
                foreach (LapData ld in laps)
                {
                    if (best == 0 || ld.TimeMillis < best)
                        best = ld.TimeMillis;
                }
                return best;
            }
        }

        /// <summary>
        /// Appends the laps of the file, numbered on from the laps already listed, then gives
        /// every lap its difference to the best one. A missing file adds nothing.
        /// </summary>
        public void addLapsFromFile(string file, string driver, string car)
        {
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0)
                    continue;
                LapData ld = new LapData();
                ld.Driver = driver;
                ld.Car = car;
                ld.LapNumber = laps.Count + 1;
                ld.TimeMillis = int.Parse(line.Trim());
                ld.Time = RaceTime.millisToString(ld.TimeMillis, 3);
                laps.Add(ld);
            }
            int best = BestLapMillis;
            foreach (LapData ld in laps)
                ld.Diff = RaceTime.millisToDiff(ld.TimeMillis - best, 3);
        }
    }
}
