/*
 * Declares TURN_TYPE, whose five members carry explicit integer values 0 through 4.
 */
namespace AI_data
{
    public enum TURN_TYPE
    {
        noturn = 0,
        flyby = 1,
        overshoot = 2,
        slewturn = 3,
        donotloop = 4
    }
}
