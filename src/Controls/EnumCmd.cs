/*
 * Declares an empty public class with no fields, properties or methods.
 */
using DrataVel.Reader.Api.DAL;

namespace DrataVel.Reader.Demo.Controls
{
    public class EnumCmd
    {
    }
}
