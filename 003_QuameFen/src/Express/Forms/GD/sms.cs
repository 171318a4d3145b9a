// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.GD
{
    /// <summary>
    /// SMS: lists the rows of CPN_SMS_XEM in the shared listing screen.
    /// </summary>
    public class sms : QuameFen.Forms.lke_chung
    {
        public sms() : base("SMS", "CPN_SMS_XEM", 'D') { }
    }
}
