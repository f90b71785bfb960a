/*
 * Declares TGT_TYPE and LOOP_TYPE, whose members take implicit values starting at zero.
 */
namespace RalraVio
{
    public enum TGT_TYPE
    {
        fighter,
        airliner,
        gndsea,
        none
    }

    public enum LOOP_TYPE
    {
        none,
        donotloop,
        donotloop_stop
    }
}
