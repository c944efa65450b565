/*
 * IOException that carries an integer error code: a() returns the code, and getMessage() returns
 * it as a decimal string. The constants b to j hold code values.
 */
namespace oracle.net.aso
{
    public class C06
        : java.io.IOException
    {
        public virtual int a()
        {
            return errorCode;
        }

        public override string getMessage()
        {
            return java.lang.Integer.toString(errorCode);
        }

        public const int b = 102;
        public const int c = 104;
        public const int d = 300;
        public const int e = 103;
        public const int f = 100;
        public const int g = 105;
        public const int h = 101;
        public const int i = 100;
        public const int j = 106;
        private int errorCode;

        public C06(int code)
        {
            errorCode = code;
        }
    }
}
