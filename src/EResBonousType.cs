/// <summary>
/// Two values in declaration order: Gems is 0 and SkillPoints is 1.
/// </summary>
public enum EResBonousType
{
    Gems,
    SkillPoints,
}
