/*
 * An empty class whose instances carry no state or behavior.
 */
namespace Welvenor
{
    public class Marker
    {
        public Marker()
        {
        }
    }
}
