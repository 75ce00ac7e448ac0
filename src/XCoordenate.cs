/*
 * A row and column pair whose setters are protected, so outside code can only read it.
 */
namespace Tortavel
{
    public class XCoordenate
    {
        public XCoordenate() { }
        public XCoordenate(int row, int column) 
        {
            Row = row;
            Column = column;
        }

        public int Row { get; protected set; }
        public int Column { get; protected set; }
    }
}
