/*
 * Keeps personal-best frames, attempt counts and completion counts for the stages in rtaLevels,
 * stored as a tab-separated text table. Construction loads the table from il-stats.txt. If any
 * part of reading fails, it copies any existing file aside and starts an empty table. Either way
 * it writes the table back at once. Each record call updates one ILStat and rewrites the whole
 * file, while the string methods format the same data for display. ILStat holds one row and
 * converts itself to and from the file's row format.
 */
using System.Collections.Generic;
using System.IO;
using System;
using MyGame;

public class ILStatsManager : SingletonMonoBehaviour<ILStatsManager>
{
    /// <summary>
    /// Keyed by stage; after construction it holds one entry per rtaLevels stage, which
    /// ILTableString and SumOfILsString index without checking.
    /// </summary>
    private Dictionary<DefineEnum.GAMEINFO_MIS, ILStat> stats;

    // No Messing With These 
    public static DefineEnum.GAMEINFO_MIS[] rtaLevels = {
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_02,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_03,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_05,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_06,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_07,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_08,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_09,
            DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_10
        };

    private string PB_FILE_PATH = "il-stats.txt";
    private string PB_HISTORY_FILE_PATH = "il-history.txt";

    public enum IL_CATEGORY
    {
        ANY,
        NO_BOOST
    }

    public ILStatsManager()
    {
        // A failed read leaves stats to be rebuilt empty; the table is written in both cases, so a
        // fresh or repaired file exists after construction.
        if (!TryReadTableFile())
        {
            InitEmptyTable();
        }
        WriteILTable();
    }

    private void WriteILTable()
    {
        StreamWriter writer = new StreamWriter(PB_FILE_PATH, false);
        writer.Write(ILTableString());
        writer.Close();
    }

    private string ILTableString()
    {
        string[] rows = new string[rtaLevels.Length + 1];
        rows[0] = ILStat.HeaderRowString();

        for (int i = 0; i < rtaLevels.Length; ++i)
        {
            rows[i + 1] = stats[rtaLevels[i]].ToRowString();
        }
        return string.Join("\n", rows);
    }

    // If unable to read or parse save file, it will return false to signal to
    // user that table should be initialised
    private bool TryReadTableFile()
    {
        try
        {
            stats = new Dictionary<DefineEnum.GAMEINFO_MIS, ILStat>();
            string[] file = File.ReadAllLines(PB_FILE_PATH);
            for (int i = 0; i < rtaLevels.Length; ++i)
            {
                DefineEnum.GAMEINFO_MIS id = rtaLevels[i];
                stats[id] = ILStat.FromRowString(file[i + 1]);
            }
            return true;
        }
        catch (Exception)
        {
            // An unreadable file is copied aside first, so the empty table that overwrites it
            // does not take its bests and attempt counts with it.
            if (File.Exists(PB_FILE_PATH))
            {
                File.Copy(PB_FILE_PATH, PB_FILE_PATH + ".bak", true);
            }
            return false;
        }
    }

    private void InitEmptyTable()
    {
        stats = new Dictionary<DefineEnum.GAMEINFO_MIS, ILStat>();
        for (int i = 0; i < rtaLevels.Length; ++i)
        {
            // Each stage starts with no PB (MISSING_PB), zero counts and category ANY.
            stats.Add(rtaLevels[i], ILStat.New(rtaLevels[i]));
        }
    }

    /* Potential api to be called after a retry from quit on
     * an IL */
    public void RecordEarlyExit(DefineEnum.GAMEINFO_MIS id)
    {
        ILStat stat;
        // Ids outside rtaLevels are ignored, with no error and no write.
        if (stats.TryGetValue(id, out stat))
        {
            stat.RecordEarlyExit();
            // The whole file is rewritten on every record, so after a call it matches memory.
            WriteILTable();
        }
    }

    /* Potential api to be called after a successful IL clear to update
     * time-related stats 
     * frames is the frame timing of the clear */
    public void RecordCompletedAttempt(DefineEnum.GAMEINFO_MIS id, int frames)
    {
        ILStat stat;
        if (stats.TryGetValue(id, out stat))
        {
            stat.RecordCompletedAttempt(frames);
            WriteILTable();
        }
    }

    public string EarthDetailString(DefineEnum.GAMEINFO_MIS id)
    {
        ILStat stat;
        if (stats.TryGetValue(id, out stat))
        {
            return stat.EarthDetailString();
        }
        return "";
    }

    public string SumOfILsString(bool truncated)
    {
        int frames = 0;
        string sumTimeStr = null;

        for (int i = 0; i < rtaLevels.Length; ++i)
        {
            ILStat curr = stats[rtaLevels[i]];
            // One stage without a PB makes the whole sum unknown; breaking here also keeps
            // MISSING_PB (int.MaxValue) out of the total.
            if (!curr.HasPB())
            {
                sumTimeStr = ILStat.MISSING_PB_STR;
                break;
            }
            // In truncated mode each PB loses its remainder modulo FRAMES_PER_SECOND, so only
            // whole seconds are summed.
            frames += truncated ? curr.pbFrames - curr.pbFrames % StringHelper.FRAMES_PER_SECOND : curr.pbFrames;
        }

        if (sumTimeStr == null)
        {
            sumTimeStr = StringHelper.ConvertFramesToString(frames);
            // Truncated output also drops the last three characters of the formatted time.
            sumTimeStr = truncated ? sumTimeStr.Substring(0, sumTimeStr.Length - 3) : sumTimeStr;
        }
        return string.Format("Sum of ILs = {0}", sumTimeStr);
    }

    public class ILStat
    {
        /// <summary>
        /// int.MaxValue marks a stage with no PB, so any real clear time is smaller and replaces it
        /// in RecordCompletedAttempt.
        /// </summary>
        public static int MISSING_PB = int.MaxValue;
        /// <summary>
        /// Fetched once when ILStat is first used; ToRowString reads its localised text and current
        /// language.
        /// </summary>
        public static GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        public static string MISSING_PB_STR = "?:??";

        public DefineEnum.GAMEINFO_MIS id;
        public IL_CATEGORY category;
        public int pbFrames;
        public int attempts;
        public int completions;

        public static ILStat New(DefineEnum.GAMEINFO_MIS _id)
        {
            return new ILStat()
            {
                id = _id,
                category = IL_CATEGORY.ANY,
                pbFrames = MISSING_PB,
                attempts = 0,
                completions = 0
            };
        }

        public string ToRowString()
        {
            string name = StringHelper.levelNameStringIDs[id];
            // Columns are id, localised name, PB time, PB frames, attempts and completions;
            // FromRowString reads them back by position and ignores the name.
            string[] fields = {
                    id.ToString(),
                    gWork.localKingText.GetLocaliseText(name, (int)gWork.language),
                    null,
                    null,
                    attempts.ToString(),
                    completions.ToString()
                    };
            if (pbFrames == MISSING_PB)
            {
                fields[2] = MISSING_PB_STR;
                fields[3] = MISSING_PB_STR;
            }
            else
            {
                fields[2] = StringHelper.ConvertFramesToString(pbFrames);
                fields[3] = pbFrames.ToString();
            }
            return string.Join("\t", fields);
        }

        public static string HeaderRowString()
        {
            string[] fields = {
                "Stage_ID", 
                "Stage_Name" ,
                "PB_Time" ,
                "PB_Frames" ,
                "Attempts" ,
                "Completions"
            };
            return string.Join("\t", fields);
        }

        public void RecordEarlyExit()
        {
            attempts++;
        }

        public void RecordCompletedAttempt(int frames)
        {
            attempts++;
            completions++;
            // Strictly smaller, so a tie keeps the earlier PB; the first clear replaces MISSING_PB
            // unless it equals int.MaxValue.
            if (frames < pbFrames)
            {
                pbFrames = frames;
            }
        }

        public static ILStat FromRowString(string row)
        {
            // Category is not in the row, so parsed stats keep its default, ANY.
            ILStat stat = new ILStat();
            // Parse errors and rows with fewer than six fields throw, which TryReadTableFile
            // catches.
            string[] fields = row.Split('\t');
            stat.id = (DefineEnum.GAMEINFO_MIS)Enum.Parse(typeof(DefineEnum.GAMEINFO_MIS), fields[0]);
            stat.pbFrames = fields[3] == MISSING_PB_STR ? MISSING_PB : Int32.Parse(fields[3]);
            stat.attempts = Int32.Parse(fields[4]);
            stat.completions = Int32.Parse(fields[5]);

            // A time in the time column overrides the frames column, so editing only the time
            // changes the PB: frames 5000 with a time converting to 4980 loads as 4980.
            if (fields[2] != MISSING_PB_STR)
            {
                int stringFrame = StringHelper.ConvertStringToFrames(fields[2]);
                if (stringFrame != stat.pbFrames)
                {
                    stat.pbFrames = stringFrame;
                }
            }
            return stat;
        }

        public string EarthDetailString()
        {
            string pbStr = pbFrames == MISSING_PB ? MISSING_PB_STR : StringHelper.ConvertFramesToString(pbFrames);
            return string.Format("PB: {0}\n{1} attempts", pbStr, attempts);
        }

        public bool HasPB()
        {
            return pbFrames != MISSING_PB;
        }
    }
}
