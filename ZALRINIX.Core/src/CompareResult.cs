namespace ZALRINIX
{
    /// <summary>
    /// Result of Norm.batchCompare for two result files: equal, different by 0-20 %, 20-40 %,
    /// 40-60 %, 60-80 %, 80-100 %, or not comparable (BatchDialog lists them).
    /// </summary>
    public enum CompareResult
    {
        ERROR, EQUAL, DIFF01, DIFF23, DIFF45, DIFF67, DIFF
    }
}
