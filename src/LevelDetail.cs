/*
 * Provides a level check that returns false for every level, plus field-only holders for level and
 * plat settings.
 */
using UnityEngine;

public class LevelDetail {

    public static bool isSpecial(int level) {
        return false;
    }
}

[System.Serializable]
public class PlatProperty
{
    public int startIndex;
    public int[] parts;
}

public class LevelProperty
{
    public int level;
    public int colorNums;
    public int platNums;
    public PlatProperty[] plats;
}
