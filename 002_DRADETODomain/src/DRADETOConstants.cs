namespace DRADETO.Domain
{
    /// <summary>
    /// Error codes that the use cases report; 800 and 600 are the ones the presenters compare.
    /// </summary>
    public static class DRADETOConstants
    {
        public static class ErrorCodes
        {
            public const int GENERIC_ERROR = 600;

            public static class CO7
            {
                public const int NO_INTERNET = 800;
            }

            public static class CA8
            {
                public const int DIGITAL_CERTIFICATE_ALREADY_EXIST = 801;
            }
        }
    }
}
