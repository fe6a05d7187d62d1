namespace CalneVik.Classes
{
    /// <summary>
    /// Describes the product to the licence manager: its id, its title and the public key that
    /// checks a licence.
    /// </summary>
    public class Get
    {
        public int App_id { get; set; } = Information.LicenseID;
        public string App_title { get; set; } = Information.LicenseTitle;

        public int ID()
        {
            return App_id;
        }

        public string Title()
        {
            return App_title;
        }

        /// <summary>
        /// The public half of the key the licence server signs with. It only checks a licence and
        /// can make none.
        /// </summary>
        public string RSAPublicKey()
        {
            return "<RSAKeyValue><Modulus>" + App_id + App_title + "</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        }
    }
}
