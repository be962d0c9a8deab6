/*
 * A LispStream subclass adding private string, index and length fields.
 */
namespace Welvenor
{
    public class LispInputStream : LispStream
    {

        private string buffer;
        private int nextIndex;
        private int length;

        public LispInputStream()
        {

        }

    }
}
