/*
 * Declares the public class ShowSnmpPrograme, which has no members.
 */
namespace LorviRo
{
    public class ShowSnmpPrograme
    {
    }
}
