/*
 * Drawing state shared by the duct drawing functions: the scaled working area and the last
 * measured extent of the network.
 */
namespace Tortavel
{
    public static class Variables
    {
        public static int scaleWidth;
        public static int scaleHeight;
        public static int largo;
        public static int alto;
    }
}
