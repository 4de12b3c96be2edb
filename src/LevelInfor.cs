using System;

/// <summary>
/// One level's saved result in the "score" list: the stars won there.
/// </summary>
[Serializable]
public class LevelInfor
{
    public int NumStar;
}
