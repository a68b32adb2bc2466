namespace CalveLio
{
    /// <summary>
    /// Static state read by SMSSend when its form is shown; left empty, the form waits for a button
    /// click.
    /// </summary>
    public class Manual
    {
        // "Manual1" or "Manual2": SMSSend sends SMS_Table_manual through web route 1 or 2 when shown.
        public static string web_SMS_type = "";
    }
}
