namespace sellezo
{
    /// <summary>
    /// Values shared across the form's parts: the tab pages in view, the pane-area sizes kept for
    /// the splitters, the company name for the report, the server command names and the sequence
    /// step keywords. Steps are upper-cased before the keywords are looked for.
    /// </summary>
    static class constGlobal
    {
        public static string TabPageNameSelected = string.Empty;
        public static string TabSubPageNameSelected = string.Empty;

        public static int TxSplitterWidth;
        public static int TxSplitterHeight;
        public static int TxBlkSplitterWidth;
        public static int TxBlkSplitterHeight;
        public static int TrapSplitterWidth;
        public static int TrapSplitterHeight;
        public static int SummarySplitterWidth;
        public static int SummarySplitterHeight;

        public static string CompanyName = string.Empty;

        // ARINC 429 commands
        public const string TX_429 = "TX_429";
        public const string RX_429 = "RX_429";
        public const string TX_429_BLK = "TX_429_BLK";
        public const string RX_429_BUFFER = "RX_429_BUFFER";

        // test executive commands
        public const string TestStatus = "TEST_STATUS";
        public const string TestPN = "TEST_PN";
        public const string TestSuite = "TEST_SUITE";
        public const string TestSN = "TEST_SN";
        public const string TestCase = "TEST_CASE";
        public const string TestPass = "TEST_PASS";
        public const string TestFail = "TEST_FAIL";
        public const string TestSuiteFails = "TEST_SUITE_FAILS";
        public const string TestCaseFails = "TEST_CASE_FAILS";

        // sequence step keywords
        public const string CommandKeyWord = "CMD:";
        public const string CommentKeyWord = "REM:";
        public const string TestKeyWord = "TEST:";
        public const string MessageKeyWord = "MSG:";
        public const string DelayKeyWord = "DELAY:";
        public const string IncludeKeyWord = "CALL:";
        public const string Tx429KeyWord = "TX429";
        public const string Rx429KeyWord = "RX429";
    }
}
