/*
 * Holds the program-wide state of a test run as static members and nested types. These are the two
 * serial links, the flags for which checks are enabled, the device identity read over HART, and
 * the per-run progress in RunData.
 */
namespace FenvoVel
{
    public class PubData
    {
        /// <summary>
        /// Progress of the current run; fields not set in the constructor start at zero, false or
        /// null.
        /// </summary>
        public class RunData
        {
            public bool bTesting;
            public DevType testDevType;
            public TestStep testStep;
            public int ammeterType;
            public bool bMinCurrentSet;
            public float fMinCurrent;
            public int PAD, TAD;
            public uint timestamp;
            public bool bWaitUserConfirm, bUserConfirmed;

            public int sendCmdCnt;
            public int cmdSuccessCnt;

            public RunData()
            {
                bTesting = false;
                testStep = TestStep.TEST_STEP_NONE;
            }
        }

        public enum TestStep
        {
            /// <summary>
            /// Steps count upward from zero in the listed order; TEST_STEP_NONE comes before the
            /// first check and TEST_STEP_END after the last.
            /// </summary>
            TEST_STEP_NONE = 0,
            TEST_STEP_LCD,
            TEST_STEP_LIGHT,
            TEST_STEP_KEY,
            TEST_STEP_HART,
            TEST_STEP_MIN_CURRENT,
            TEST_STEP_PAD,
            TEST_STEP_TAD,
            TEST_STEP_TEMP_CHIP,
            TEST_STEP_FLASH,

            TEST_STEP_END,
        }

        public enum DevType
        {
            DEVICE_TYPE_VL3051 = 0,
            DEVICE_TYPE_VL2051,
        }

        public static class DevUart
        {
            /// <summary>
            /// Separate Uart objects for the ammeter and the device under test, so each keeps its
            /// own port and timing.
            /// </summary>
            public static Uart ammeter;
            public static Uart hart;
        }

        public static class Option
        {
            /// <summary>
            /// One enable flag per check, matching the TestStep members from LCD to flash.
            /// </summary>
            public static bool bLcd;
            public static bool bLight;
            public static bool bKey;
            public static bool bHart;
            public static bool bMinCurrent;
            public static bool bPAD;
            public static bool bTAD;
            public static bool bTempChip;
            public static bool bFlash;
        }

        public static class HartParam
        {
            public static byte mfrID;
            public static byte devTypeID;
            public static byte hartVer;
            public static byte devVer;
            public static byte hwVer;
            public static byte swVer;
            public static int subVer;
            public static byte pollAddr;
            public static int devID;
            public static string devSN;
            public static int buildVer;
            public static string boardSN;
            public static string sensorSN;

            public static byte[] cmdBuf = new byte[512];
            /// <summary>
            /// Five-byte address buffer, the size that the long form of HART_BuildRequest reads.
            /// </summary>
            public static byte[] longAddr = new byte[5];

        }
    }
}
