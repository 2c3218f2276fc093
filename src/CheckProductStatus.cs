namespace BeltaRen_AllinOne
{
    /// <summary>
    /// The licence check. No licence key or activation is written for this program: it always
    /// answers "Demo", so the demo watermark on invoices and reports and the refusal of trial
    /// features stay in force.
    /// </summary>
    public static class CheckProductStatus
    {
        public static string licenseType
        {
            get { return "Demo"; }
        }
    }
}
