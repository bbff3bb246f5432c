namespace BraveRix.Electric
{
    /// <summary>
    /// Kind of a step in the map code and of a road tile. The code compares these by value, so
    /// the order matters: NORMAL is the default of a new PlayerState; START and END sit below
    /// HALF, since everything from HALF up is a tile the player taps; a tap is taken from UP
    /// up; and everything from LEFTUP up counts as a turn.
    /// </summary>
    public enum MapType
    {
        NORMAL,
        BEGIN,
        START,
        END,
        HALF,
        UP,
        DOWN,
        LEFT,
        RIGHT,
        LEFTUP,
        RIGHTUP,
        JUMP,
        SMALL,
    }
}
