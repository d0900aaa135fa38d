/*
 * Declares a list of ISpecOption that adds one parameterless void method, dumymethod, to IList.
 */
using System.Collections.Generic;

namespace Shared
{
    public interface ISpecOptionSet : IList<ISpecOption>
    {
        void dumymethod();
    }
}
