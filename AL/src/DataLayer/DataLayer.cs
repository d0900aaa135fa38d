namespace AL.DataLayer
{
    /// <summary>
    /// The signed-in user's data that a child form holds (MDIChild.userData).
    /// </summary>
    public class UsersData
    {
    }

    /// <summary>
    /// The application's data that a child form holds (MDIChild.appData).
    /// </summary>
    public class sttApplication
    {
    }

    /// <summary>
    /// Project data access that each child form creates (MDIChild.prjAccess).
    /// </summary>
    public class ProjectDataAccess
    {
    }
}
