// Stand-in for SPLPDFMerger.Project: a named list of PDF files to merge.
using System.Collections.Generic;

namespace SPLPDFMerger
{
    /// <summary>
    /// A merge job: the parts (PDF files and their chosen pages) in the order they are merged.
    /// </summary>
    public class Project
    {
        #region Constructor
        /// <summary>
        /// Starts an empty job of the given name.
        /// </summary>
        public Project(string name)
        {
            Name = name;
            Parts = new List<ProjectPart>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Name of the job.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parts of the job, in merge order.
        /// </summary>
        public List<ProjectPart> Parts { get; private set; }
        #endregion
    }
}
