/// <summary>
/// Nine values numbered 0 to 8 in order, with RemoveADs last at 8.
/// </summary>
public enum IAPItemEnum
{
    FewGems,
    SomeGems,
    MoreGems,
    LotsOfGems,
    FewSkillPoints,
    SomeSkillPoints,
    MoreSkillPoints,
    LotsOfSkillPoints,
    RemoveADs,
}
