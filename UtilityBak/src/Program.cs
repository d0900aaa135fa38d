namespace UtilityBak
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point of the restore utility: it shows the form, which restores the
        /// databases when it is shown and then closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new RestoreSQLDatabase());
        }
    }
}
