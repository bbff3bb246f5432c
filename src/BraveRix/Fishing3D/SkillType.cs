namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Skill bits of a turret's skill state. Each value equals the skill's ID in SkillsConfig; ID 0
    /// is the plain mode and sets no bit.
    /// </summary>
    public enum SkillType
    {
        SpeedUp = 1,
        Frenzy = 2,
        Lock = 4,
        Auto = 8,
    }
}
