/*
 * Tests that ReadWriteFile writes a game list to a file under saves and reads it back, that
 * deleting removes the file so a later read returns null, and that reading saved framework
 * collections back throws SerializationException.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void ReadWriteFileSavesReadsBackAndDeletes()
    {
        ReadWriteFile.SaveList(new List<LevelInfor> { new LevelInfor { NumStar = 2 }, new LevelInfor() }, "score");
        List<LevelInfor> read = ReadWriteFile.ReadList<List<LevelInfor>>("score");
        // The default-built second entry reads back as NumStar 0, so both order and values survive
        // the round trip.
        Assert.Equal(new[] { 2, 0 }, read.ConvertAll(l => l.NumStar));
        ReadWriteFile.DeleteFile("score");
        Assert.False(File.Exists(Path.Combine(saves, "score.sk")));
        Assert.Null(ReadWriteFile.ReadList<List<LevelInfor>>("score"));
    }

    [Fact]
    public void TheBinderRefusesTypesFromOutsideTheGame()
    {
        // Saving these collections succeeds; only the read below is expected to fail.
        ReadWriteFile.SaveList(new ArrayList { 1 }, "foreign");
        Assert.Throws<SerializationException>(() => ReadWriteFile.ReadList<ArrayList>("foreign"));
        ReadWriteFile.SaveList(new Dictionary<string, int> { ["a"] = 1 }, "generic");
        Assert.Throws<SerializationException>(() => ReadWriteFile.ReadList<Dictionary<string, int>>("generic"));
    }
}
