/*
 * Declares an empty public class in the drawing namespace with no members.
 */
namespace DRASATOR.KIPSS.Drawing
{
    public class CommonDwgTasks
    {
    }
}
