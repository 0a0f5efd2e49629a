/*
 * Lists bus states: invalid, error, closed, idle and busy testing a DUT.
 */
namespace Global.GUIHelp
{
    public enum BusState
    {
        INVALID,
        ERR,
        CLOSE,      //标识为关闭
        IDLE,       //标识为空闲
        DUT_TEST_BUSY,//测试中
    }

}
