/*
 * Checks ILStatsManager through the rows it writes to il-stats.txt and through its detail and sum
 * strings. Making a second manager with Start stands for a restart, so a test can see what the
 * file carries across runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's objects and the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ILStatsManagerTests
{
    private const string FILE = "il-stats.txt";
    private const DefineEnum.GAMEINFO_MIS STAGE_1 = DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01;
    private const DefineEnum.GAMEINFO_MIS STAGE_2 = DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_02;

    public ILStatsManagerTests()
    {
        // xUnit makes a new instance for each test, so each test starts with no il-stats.txt in
        // its working folder.
        DirectoryInfo folder = Directory.CreateTempSubdirectory();
        Directory.SetCurrentDirectory(folder.FullName);
    }

    private static ILStatsManager Start()
    {
        return new GameObject("ILStatsManager").AddComponent<ILStatsManager>();
    }

    // A stage's PB_Time, PB_Frames, Attempts and Completions in the file.
    private static string Row(DefineEnum.GAMEINFO_MIS id)
    {
        string line = Array.Find(File.ReadAllLines(FILE), l => l.StartsWith(id + "\t"));
        // Columns 0 and 1 hold the stage id and its name. Skipping them leaves the four values the
        // tests compare.
        return line == null ? null : string.Join("\t", line.Split('\t')[2..]);
    }

    private static void WriteRow(DefineEnum.GAMEINFO_MIS id, string row)
    {
        string[] lines = File.ReadAllLines(FILE);
        // FindIndex gives -1 for a missing row, which throws here, so a manager must write the
        // file first.
        lines[Array.FindIndex(lines, l => l.StartsWith(id + "\t"))] = row;
        File.WriteAllLines(FILE, lines);
    }

    [Fact]
    public void Start_LoadsTheFileWithEachPBUnchanged()
    {
        Start().RecordCompletedAttempt(STAGE_1, 1234);

        ILStatsManager restarted = Start();

        Assert.Equal("0:41.13\t1234\t1\t1", Row(STAGE_1));
        Assert.Equal("PB: 0:41.13\n1 attempts", restarted.EarthDetailString(STAGE_1));
    }

    [Fact]
    public void Start_TakesATimeTypedIntoPBTimeOverPBFramesAndWritesItBack()
    {
        Start();
        // The typed time and the frames disagree. 10 seconds at 30 frames a second is 300, and the
        // test expects 300 to replace 999.
        WriteRow(STAGE_1, "GAMEINFO_MIS_01\tname\t0:10.00\t999\t2\t1");

        Start();

        Assert.Equal("0:10.00\t300\t2\t1", Row(STAGE_1));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("GAMEINFO_MIS_01\tname\t0:41.13\t1234\tmany\t1")]
    [InlineData("GAMEINFO_MIS_99\tname\t0:41.13\t1234\t2\t1")]
    public void Start_WithAShortOrBadFile_StartsEmptyAndRewritesItWhole(string badRow)
    {
        Start().RecordCompletedAttempt(STAGE_2, 1234);
        if (badRow == null)
        {
            File.WriteAllLines(FILE, File.ReadAllLines(FILE)[..^1]);
        }
        else
        {
            WriteRow(STAGE_1, badRow);
        }
        string[] saved = File.ReadAllLines(FILE);

        Start();

        // Stage 2's recorded clear is expected to be lost, and the file as it stood before this
        // restart is expected to be kept in the .bak copy.
        Assert.Equal(11, File.ReadAllLines(FILE).Length);
        Assert.Equal("?:??\t?:??\t0\t0", Row(STAGE_2));
        Assert.Equal(saved, File.ReadAllLines(FILE + ".bak"));
    }

    [Fact]
    public void RecordEarlyExit_CountsAnAttemptInTheFile()
    {
        Start().RecordEarlyExit(STAGE_1);

        Assert.Equal("?:??\t?:??\t1\t0", Row(STAGE_1));
    }

    [Fact]
    public void RecordCompletedAttempt_ReplacesThePBOnlyWithALowerFrameCount()
    {
        ILStatsManager stats = Start();

        stats.RecordCompletedAttempt(STAGE_1, 1500);
        stats.RecordCompletedAttempt(STAGE_1, 1600);
        // 1600 frames doesn't beat 1500 but still counts as an attempt and a completion. 1500
        // frames is 50 seconds, so 0:50.00.
        Assert.Equal("0:50.00\t1500\t2\t2", Row(STAGE_1));

        stats.RecordCompletedAttempt(STAGE_1, 1234);
        Assert.Equal("0:41.13\t1234\t3\t3", Row(STAGE_1));
    }

    [Fact]
    public void EarthDetailString_ShowsThePBOrItsMissingMarker()
    {
        ILStatsManager stats = Start();
        stats.RecordCompletedAttempt(STAGE_1, 1234);

        Assert.Equal("PB: 0:41.13\n1 attempts", stats.EarthDetailString(STAGE_1));
        Assert.Equal("PB: ?:??\n0 attempts", stats.EarthDetailString(STAGE_2));
        // Mission 0 means no mission and gives an empty string.
        Assert.Equal("", stats.EarthDetailString(0));
    }

    [Fact]
    public void SumOfILsString_SumsOnlyWhenEveryStageHasAPB()
    {
        ILStatsManager stats = Start();
        foreach (DefineEnum.GAMEINFO_MIS id in ILStatsManager.rtaLevels)
        {
            // Until the loop's last record, some stage still has no PB, so the sum shows the
            // missing marker.
            Assert.Equal("Sum of ILs = ?:??", stats.SumOfILsString(true));
            stats.RecordCompletedAttempt(id, 1234);
        }

        // Ten PBs of 1234 frames make 12340 frames, which is 411 seconds and 10 frames, so 6:51
        // and 33 hundredths. The truncated 6:50 matches ten PBs each cut to 41 whole seconds.
        Assert.Equal("Sum of ILs = 6:51.33", stats.SumOfILsString(false));
        Assert.Equal("Sum of ILs = 6:50", stats.SumOfILsString(true));
    }
}
